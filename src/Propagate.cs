using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Step 3: propagation distance and step, turbulence strength, Monte Carlo averages and
    /// coherence.
    /// </summary>
    public class Propagate : Form
    {
        /// <summary>
        /// Shows the current propagation settings. The registered and SPGD flags are taken as the
        /// main window passes them; the rules that depend on them are applied by the main window
        /// after OK.
        /// </summary>
        public Propagate(double z, double delta_z, double cn2, int averages, bool registered, bool spgd, bool coherent)
        {
            // Must run before the assignments below, which rely on the controls and on the 1 to
            // 1000 range it gives numericUpDown_MCA.
            InitializeComponent();
            textBox_Prop_Distance.Text = z.ToString();
            textBox_Prop_Step_Size.Text = delta_z.ToString();
            textBox_Cn2.Text = cn2.ToString();
            // Setting Value outside Minimum and Maximum throws ArgumentOutOfRangeException, so
            // averages must lie in 1 to 1000.
            numericUpDown_MCA.Value = averages;
            // The pair sits in groupBox1, so checking one unchecks the other.
            if (coherent) radioButton_Coherent_Yes.Checked = true;
            else radioButton_Coherent_No.Checked = true;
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
            this.textBox_Prop_Distance = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Prop_Step_Size = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Cn2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_MCA = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_Coherent_Yes = new System.Windows.Forms.RadioButton();
            this.radioButton_Coherent_No = new System.Windows.Forms.RadioButton();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MCA)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Propagation distance (m):";
            // 
            // textBox_Prop_Distance
            // 
            this.textBox_Prop_Distance.Location = new System.Drawing.Point(300, 12);
            this.textBox_Prop_Distance.Name = "textBox_Prop_Distance";
            this.textBox_Prop_Distance.Size = new System.Drawing.Size(120, 26);
            this.textBox_Prop_Distance.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Propagation step size (m):";
            // 
            // textBox_Prop_Step_Size
            // 
            this.textBox_Prop_Step_Size.Location = new System.Drawing.Point(300, 46);
            this.textBox_Prop_Step_Size.Name = "textBox_Prop_Step_Size";
            this.textBox_Prop_Step_Size.Size = new System.Drawing.Size(120, 26);
            this.textBox_Prop_Step_Size.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 83);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Turbulence Cn2 (m^-2/3):";
            // 
            // textBox_Cn2
            // 
            this.textBox_Cn2.Location = new System.Drawing.Point(300, 80);
            this.textBox_Cn2.Name = "textBox_Cn2";
            this.textBox_Cn2.Size = new System.Drawing.Size(120, 26);
            this.textBox_Cn2.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 117);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Monte Carlo averages:";
            // 
            // numericUpDown_MCA
            // 
            this.numericUpDown_MCA.Location = new System.Drawing.Point(300, 114);
            this.numericUpDown_MCA.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.numericUpDown_MCA.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numericUpDown_MCA.Name = "numericUpDown_MCA";
            this.numericUpDown_MCA.Size = new System.Drawing.Size(120, 26);
            this.numericUpDown_MCA.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_Coherent_Yes);
            this.groupBox1.Controls.Add(this.radioButton_Coherent_No);
            this.groupBox1.Location = new System.Drawing.Point(12, 148);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(190, 86);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Coherent beamlets?";
            // 
            // radioButton_Coherent_Yes
            // 
            this.radioButton_Coherent_Yes.AutoSize = true;
            this.radioButton_Coherent_Yes.Location = new System.Drawing.Point(8, 24);
            this.radioButton_Coherent_Yes.Name = "radioButton_Coherent_Yes";
            this.radioButton_Coherent_Yes.TabIndex = 0;
            this.radioButton_Coherent_Yes.Text = "Yes";
            this.radioButton_Coherent_Yes.UseVisualStyleBackColor = true;
            // 
            // radioButton_Coherent_No
            // 
            this.radioButton_Coherent_No.AutoSize = true;
            this.radioButton_Coherent_No.Location = new System.Drawing.Point(8, 52);
            this.radioButton_Coherent_No.Name = "radioButton_Coherent_No";
            this.radioButton_Coherent_No.TabIndex = 1;
            this.radioButton_Coherent_No.Text = "No";
            this.radioButton_Coherent_No.UseVisualStyleBackColor = true;
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(12, 244);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(80, 37);
            this.button_Done.TabIndex = 9;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(348, 244);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 37);
            this.button_Cancel.TabIndex = 10;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Propagate
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(440, 293);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.numericUpDown_MCA);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_Cn2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_Prop_Step_Size);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Prop_Distance);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Propagate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Step 3: Propagation Setup";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MCA)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox_Prop_Distance;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox_Prop_Step_Size;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox_Cn2;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The caller reads Value as a decimal within the 1 to 1000 range.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDown_MCA;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Only Yes is public; No being checked is read as Yes unchecked.
        /// </summary>
        public System.Windows.Forms.RadioButton radioButton_Coherent_Yes;
        private System.Windows.Forms.RadioButton radioButton_Coherent_No;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Cancel;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
