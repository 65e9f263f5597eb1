using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Set-up of the number of data points each parametric study computes.
    /// </summary>
    public class StudyDataPoints : Form
    {
        /// <summary>
        /// Checks the button of the current count; any count other than 21, 51 or 101 shows 201, as
        /// the caller reads no button checked as 201.
        /// </summary>
        public StudyDataPoints(int paramStudyDataPoints)
        {
            // Must run before the checks below, because the buttons are created there and are null
            // until then.
            InitializeComponent();
            if (paramStudyDataPoints == 21) radioButton_21.Checked = true;
            else if (paramStudyDataPoints == 51) radioButton_51.Checked = true;
            else if (paramStudyDataPoints == 101) radioButton_101.Checked = true;
            else radioButton_201.Checked = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this check
            // prevents a null dereference.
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_21 = new System.Windows.Forms.RadioButton();
            this.radioButton_51 = new System.Windows.Forms.RadioButton();
            this.radioButton_101 = new System.Windows.Forms.RadioButton();
            this.radioButton_201 = new System.Windows.Forms.RadioButton();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_21);
            this.groupBox1.Controls.Add(this.radioButton_51);
            this.groupBox1.Controls.Add(this.radioButton_101);
            this.groupBox1.Controls.Add(this.radioButton_201);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 142);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Number of data points";
            // 
            // radioButton_21
            // 
            this.radioButton_21.AutoSize = true;
            this.radioButton_21.Location = new System.Drawing.Point(8, 24);
            this.radioButton_21.Name = "radioButton_21";
            this.radioButton_21.TabIndex = 0;
            this.radioButton_21.Text = "21";
            this.radioButton_21.UseVisualStyleBackColor = true;
            // 
            // radioButton_51
            // 
            this.radioButton_51.AutoSize = true;
            this.radioButton_51.Location = new System.Drawing.Point(8, 52);
            this.radioButton_51.Name = "radioButton_51";
            this.radioButton_51.TabIndex = 1;
            this.radioButton_51.Text = "51";
            this.radioButton_51.UseVisualStyleBackColor = true;
            // 
            // radioButton_101
            // 
            this.radioButton_101.AutoSize = true;
            this.radioButton_101.Location = new System.Drawing.Point(8, 80);
            this.radioButton_101.Name = "radioButton_101";
            this.radioButton_101.TabIndex = 2;
            this.radioButton_101.Text = "101";
            this.radioButton_101.UseVisualStyleBackColor = true;
            // 
            // radioButton_201
            // 
            this.radioButton_201.AutoSize = true;
            this.radioButton_201.Location = new System.Drawing.Point(8, 108);
            this.radioButton_201.Name = "radioButton_201";
            this.radioButton_201.TabIndex = 3;
            this.radioButton_201.Text = "201";
            this.radioButton_201.UseVisualStyleBackColor = true;
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(12, 164);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(80, 37);
            this.button_Done.TabIndex = 1;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(208, 164);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 37);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // StudyDataPoints
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(300, 213);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StudyDataPoints";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametric Study Data Points";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButton_21;
        public System.Windows.Forms.RadioButton radioButton_51;
        public System.Windows.Forms.RadioButton radioButton_101;
        /// <summary>
        /// Private unlike the other three, so outside code can only test 21, 51 and 101, and 201 is
        /// whatever remains.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_201;
        /// <summary>
        /// Its DialogResult of OK closes the dialog without a click handler.
        /// </summary>
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Cancel;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
