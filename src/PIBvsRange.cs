/*
 * Dialog for the range study: the user turns the study on or off and edits both ends of the range
 * sweep. The constructor loads the caller's values. OK and Cancel close the form with
 * DialogResult.OK or DialogResult.Cancel, and Enter and Esc press the same buttons. The form never
 * parses the two bounds; they stay plain text.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Set-up of the power in the bucket versus range study: the range is stepped from the minimum
    /// to the maximum.
    /// </summary>
    public class PIBvsRange : Form
    {
        /// <summary>
        /// Fills the dialog from the current settings; the caller reads the result back through the
        /// public controls. Only the exact name "PIB vs Range" shows the study as enabled.
        /// </summary>
        public PIBvsRange(string studyType, double minRange, double maxRange)
        {
            // Creates the controls, which are null until this call, so it must come before any
            // line that sets them.
            InitializeComponent();
            // The match is exact and case-sensitive. A null or any other name checks No, so one
            // radio button is always selected.
            if (studyType == "PIB vs Range")
                radioButton_PIBvsRange_Yes.Checked = true;
            else
                radioButton_PIBvsRange_No.Checked = true;
            // Both bounds use the current culture's number format.
            textBox_Min_Range.Text = minRange.ToString();
            textBox_Max_Range.Text = maxRange.ToString();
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
            this.textBox_Min_Range = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Max_Range = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_PIBvsRange_Yes = new System.Windows.Forms.RadioButton();
            this.radioButton_PIBvsRange_No = new System.Windows.Forms.RadioButton();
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
            this.label1.Text = "Min range (m):";
            // 
            // textBox_Min_Range
            // 
            this.textBox_Min_Range.Location = new System.Drawing.Point(300, 12);
            this.textBox_Min_Range.Name = "textBox_Min_Range";
            this.textBox_Min_Range.Size = new System.Drawing.Size(130, 26);
            this.textBox_Min_Range.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Max range (m):";
            // 
            // textBox_Max_Range
            // 
            this.textBox_Max_Range.Location = new System.Drawing.Point(300, 46);
            this.textBox_Max_Range.Name = "textBox_Max_Range";
            this.textBox_Max_Range.Size = new System.Drawing.Size(130, 26);
            this.textBox_Max_Range.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_PIBvsRange_Yes);
            this.groupBox1.Controls.Add(this.radioButton_PIBvsRange_No);
            this.groupBox1.Location = new System.Drawing.Point(12, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(190, 86);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enable this study?";
            // 
            // radioButton_PIBvsRange_Yes
            // 
            this.radioButton_PIBvsRange_Yes.AutoSize = true;
            this.radioButton_PIBvsRange_Yes.Location = new System.Drawing.Point(8, 24);
            this.radioButton_PIBvsRange_Yes.Name = "radioButton_PIBvsRange_Yes";
            this.radioButton_PIBvsRange_Yes.TabIndex = 0;
            this.radioButton_PIBvsRange_Yes.Text = "Yes";
            this.radioButton_PIBvsRange_Yes.UseVisualStyleBackColor = true;
            // 
            // radioButton_PIBvsRange_No
            // 
            this.radioButton_PIBvsRange_No.AutoSize = true;
            this.radioButton_PIBvsRange_No.Location = new System.Drawing.Point(8, 52);
            this.radioButton_PIBvsRange_No.Name = "radioButton_PIBvsRange_No";
            this.radioButton_PIBvsRange_No.TabIndex = 1;
            this.radioButton_PIBvsRange_No.Text = "No";
            this.radioButton_PIBvsRange_No.UseVisualStyleBackColor = true;
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(12, 176);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(80, 37);
            this.button_Done.TabIndex = 5;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(368, 176);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 37);
            this.button_Cancel.TabIndex = 6;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // PIBvsRange
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(460, 225);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox_Max_Range);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Min_Range);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PIBvsRange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PIB vs Range";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Public, with the maximum box and the Yes button, so both bounds and the choice can be
        /// read from outside the form.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_Min_Range;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox_Max_Range;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButton_PIBvsRange_Yes;
        private System.Windows.Forms.RadioButton radioButton_PIBvsRange_No;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Cancel;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
