/*
 * Collects the step 1 inputs as text. The constructor writes each current value into its box, and
 * the caller reads the public boxes back once the dialog closes. A single handler keeps the target
 * window label equal to the source window radius while that radius is edited. OK and Cancel only
 * set DialogResult, and no value is validated on OK.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Step 1: wavelength, calculation window, impedance, power and air loss.
    /// </summary>
    public class Initial_Values : Form
    {
        /// <summary>
        /// Shows the current values. The target window radius is shown as it stands and follows
        /// the source window as the user types it; the main window sets the target grid from the
        /// two. The imported-field flag is taken as the main window passes it; the main window
        /// itself handles an imported field after OK.
        /// </summary>
        public Initial_Values(double wavelength, double max_Radius, double max_RadiusAtTarget, double impedance, double power, double airLoss, bool usingImportedField)
        {
            InitializeComponent();
            // Written with ToString in the current culture, so the decimal separator shown follows
            // that culture.
            textBox_wavelength.Text = wavelength.ToString();
            textBox_r_max.Text = max_Radius.ToString();
            label_WindowAtTarget.Text = max_RadiusAtTarget.ToString();
            textBox_impedance.Text = impedance.ToString();
            textBox_Power.Text = power.ToString();
            textBox_Air_Loss.Text = airLoss.ToString();
            // Hooked up after the boxes are filled, so setting the source radius above does not
            // overwrite the target value passed in. Only text that parses as a double is copied,
            // and it is copied as typed: while 1e is being typed the label keeps the last valid
            // entry, and 0.050 stays 0.050.
            textBox_r_max.TextChanged += (sender, e) => { double r; if (double.TryParse(textBox_r_max.Text, out r)) label_WindowAtTarget.Text = textBox_r_max.Text; };
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_wavelength = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_r_max = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_WindowAtTarget = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_impedance = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_Power = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Air_Loss = new System.Windows.Forms.TextBox();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Wavelength (m):";
            // 
            // textBox_wavelength
            // 
            this.textBox_wavelength.Location = new System.Drawing.Point(360, 12);
            this.textBox_wavelength.Name = "textBox_wavelength";
            this.textBox_wavelength.Size = new System.Drawing.Size(120, 26);
            this.textBox_wavelength.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Calculation window radius at source (m):";
            // 
            // textBox_r_max
            // 
            this.textBox_r_max.Location = new System.Drawing.Point(360, 46);
            this.textBox_r_max.Name = "textBox_r_max";
            this.textBox_r_max.Size = new System.Drawing.Size(120, 26);
            this.textBox_r_max.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 83);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Calculation window radius at target (m):";
            // 
            // label_WindowAtTarget
            // 
            this.label_WindowAtTarget.AutoSize = true;
            this.label_WindowAtTarget.Location = new System.Drawing.Point(360, 83);
            this.label_WindowAtTarget.Name = "label_WindowAtTarget";
            this.label_WindowAtTarget.TabIndex = 5;
            this.label_WindowAtTarget.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 117);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Impedance (ohms):";
            // 
            // textBox_impedance
            // 
            this.textBox_impedance.Location = new System.Drawing.Point(360, 114);
            this.textBox_impedance.Name = "textBox_impedance";
            this.textBox_impedance.Size = new System.Drawing.Size(120, 26);
            this.textBox_impedance.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 151);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Power (W):";
            // 
            // textBox_Power
            // 
            this.textBox_Power.Location = new System.Drawing.Point(360, 148);
            this.textBox_Power.Name = "textBox_Power";
            this.textBox_Power.Size = new System.Drawing.Size(120, 26);
            this.textBox_Power.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 185);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Air loss (1/m):";
            // 
            // textBox_Air_Loss
            // 
            this.textBox_Air_Loss.Location = new System.Drawing.Point(360, 182);
            this.textBox_Air_Loss.Name = "textBox_Air_Loss";
            this.textBox_Air_Loss.Size = new System.Drawing.Size(120, 26);
            this.textBox_Air_Loss.TabIndex = 11;
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(12, 216);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(80, 37);
            this.button_Done.TabIndex = 12;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(408, 216);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 37);
            this.button_Cancel.TabIndex = 13;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Initial_Values
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(500, 265);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.textBox_Air_Loss);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox_Power);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_impedance);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_WindowAtTarget);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_r_max);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_wavelength);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Initial_Values";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Step 1: Initial Values";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox_wavelength;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox_r_max;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label_WindowAtTarget;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textBox_impedance;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox textBox_Power;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textBox_Air_Loss;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Cancel;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
