/*
 * Shows a modal set-up dialog. The constructor pre-fills a Yes/No choice and a maximum-jitter box.
 * OK and Cancel, also bound to Enter and Esc, close it with DialogResult.OK or Cancel, and the
 * caller then reads the public controls; nothing here parses or checks the typed text.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Set-up of the power in the bucket versus beamlet (subaperture) jitter study: the jitter
    /// standard deviation is stepped from 0 to the maximum.
    /// </summary>
    public class PIBvsBeamletJitter : Form
    {
        /// <summary>
        /// Fills the dialog from the current settings; the caller reads the result back through the
        /// public controls. Only the exact name "PIB vs Beamlet Jitter" shows the study as enabled.
        /// </summary>
        public PIBvsBeamletJitter(string studyType, double maxSubapertureJitter)
        {
            // Runs first, since the controls it creates are null until then.
            InitializeComponent();
            // Case-sensitive exact match. Both buttons sit in one group box, so checking one
            // clears the other and exactly one stays checked.
            if (studyType == "PIB vs Beamlet Jitter")
                radioButton_PIBvsBeamletJitter_Yes.Checked = true;
            else
                radioButton_PIBvsBeamletJitter_No.Checked = true;
            // Uses the current culture, so 0.5 shows as "0,5" where the comma is the decimal
            // separator.
            textBox_Max_Beamlet_Jitter.Text = maxSubapertureJitter.ToString();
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
            this.textBox_Max_Beamlet_Jitter = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_PIBvsBeamletJitter_Yes = new System.Windows.Forms.RadioButton();
            this.radioButton_PIBvsBeamletJitter_No = new System.Windows.Forms.RadioButton();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Max beamlet jitter SD (radians):";
            // 
            // textBox_Max_Beamlet_Jitter
            // 
            this.textBox_Max_Beamlet_Jitter.Location = new System.Drawing.Point(300, 12);
            this.textBox_Max_Beamlet_Jitter.Name = "textBox_Max_Beamlet_Jitter";
            this.textBox_Max_Beamlet_Jitter.Size = new System.Drawing.Size(130, 26);
            this.textBox_Max_Beamlet_Jitter.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_PIBvsBeamletJitter_Yes);
            this.groupBox1.Controls.Add(this.radioButton_PIBvsBeamletJitter_No);
            this.groupBox1.Location = new System.Drawing.Point(12, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(190, 86);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enable this study?";
            // 
            // radioButton_PIBvsBeamletJitter_Yes
            // 
            this.radioButton_PIBvsBeamletJitter_Yes.AutoSize = true;
            this.radioButton_PIBvsBeamletJitter_Yes.Location = new System.Drawing.Point(8, 24);
            this.radioButton_PIBvsBeamletJitter_Yes.Name = "radioButton_PIBvsBeamletJitter_Yes";
            this.radioButton_PIBvsBeamletJitter_Yes.TabIndex = 0;
            this.radioButton_PIBvsBeamletJitter_Yes.Text = "Yes";
            this.radioButton_PIBvsBeamletJitter_Yes.UseVisualStyleBackColor = true;
            // 
            // radioButton_PIBvsBeamletJitter_No
            // 
            this.radioButton_PIBvsBeamletJitter_No.AutoSize = true;
            this.radioButton_PIBvsBeamletJitter_No.Location = new System.Drawing.Point(8, 52);
            this.radioButton_PIBvsBeamletJitter_No.Name = "radioButton_PIBvsBeamletJitter_No";
            this.radioButton_PIBvsBeamletJitter_No.TabIndex = 1;
            this.radioButton_PIBvsBeamletJitter_No.Text = "No";
            this.radioButton_PIBvsBeamletJitter_No.UseVisualStyleBackColor = true;
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(12, 142);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(80, 37);
            this.button_Done.TabIndex = 3;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(368, 142);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 37);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // PIBvsBeamletJitter
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(460, 191);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox_Max_Beamlet_Jitter);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PIBvsBeamletJitter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PIB vs Beamlet Jitter";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox_Max_Beamlet_Jitter;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The enabled state can only be read from this button's Checked, since the No button is
        /// private.
        /// </summary>
        public System.Windows.Forms.RadioButton radioButton_PIBvsBeamletJitter_Yes;
        private System.Windows.Forms.RadioButton radioButton_PIBvsBeamletJitter_No;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Cancel;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
