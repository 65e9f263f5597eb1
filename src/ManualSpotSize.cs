/*
 * Edits the manual bucket: a yes/no choice, two diameters and an x offset. Each is shown as text
 * and read back by the caller from the public controls, and the dialog converts nothing itself and
 * accepts any text on OK.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Lets the user choose the size and offset of the target bucket instead of the expected spot
    /// size.
    /// </summary>
    public class ManualSpotSize : Form
    {
        /// <summary>
        /// Shows the current bucket diameters (x, y) and x offset.
        /// </summary>
        public ManualSpotSize(bool manSpotSize, double[] manualSpotSize, double bucketXOffset)
        {
            InitializeComponent();
            // The two buttons sit in one group box, so checking one clears the other and Yes alone
            // tells the caller the choice.
            if (manSpotSize) radioButton_ManSpotSize_Y.Checked = true;
            else radioButton_ManSpotSize_N.Checked = true;
            // manualSpotSize must hold at least two values, index 0 for x and 1 for y; they are
            // written with the current culture's ToString.
            textBox_SpotDiameter0.Text = manualSpotSize[0].ToString();
            textBox_SpotDiameter1.Text = manualSpotSize[1].ToString();
            textBox_Offset.Text = bucketXOffset.ToString();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_ManSpotSize_Y = new System.Windows.Forms.RadioButton();
            this.radioButton_ManSpotSize_N = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_SpotDiameter0 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_SpotDiameter1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Offset = new System.Windows.Forms.TextBox();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_ManSpotSize_Y);
            this.groupBox1.Controls.Add(this.radioButton_ManSpotSize_N);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 86);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Use a manual bucket size?";
            // 
            // radioButton_ManSpotSize_Y
            // 
            this.radioButton_ManSpotSize_Y.AutoSize = true;
            this.radioButton_ManSpotSize_Y.Location = new System.Drawing.Point(8, 24);
            this.radioButton_ManSpotSize_Y.Name = "radioButton_ManSpotSize_Y";
            this.radioButton_ManSpotSize_Y.TabIndex = 0;
            this.radioButton_ManSpotSize_Y.Text = "Yes";
            this.radioButton_ManSpotSize_Y.UseVisualStyleBackColor = true;
            // 
            // radioButton_ManSpotSize_N
            // 
            this.radioButton_ManSpotSize_N.AutoSize = true;
            this.radioButton_ManSpotSize_N.Location = new System.Drawing.Point(8, 52);
            this.radioButton_ManSpotSize_N.Name = "radioButton_ManSpotSize_N";
            this.radioButton_ManSpotSize_N.TabIndex = 1;
            this.radioButton_ManSpotSize_N.Text = "No";
            this.radioButton_ManSpotSize_N.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 111);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Bucket diameter in x (m):";
            // 
            // textBox_SpotDiameter0
            // 
            this.textBox_SpotDiameter0.Location = new System.Drawing.Point(300, 108);
            this.textBox_SpotDiameter0.Name = "textBox_SpotDiameter0";
            this.textBox_SpotDiameter0.Size = new System.Drawing.Size(120, 26);
            this.textBox_SpotDiameter0.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 145);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Bucket diameter in y (m):";
            // 
            // textBox_SpotDiameter1
            // 
            this.textBox_SpotDiameter1.Location = new System.Drawing.Point(300, 142);
            this.textBox_SpotDiameter1.Name = "textBox_SpotDiameter1";
            this.textBox_SpotDiameter1.Size = new System.Drawing.Size(120, 26);
            this.textBox_SpotDiameter1.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 179);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Bucket offset in x (m):";
            // 
            // textBox_Offset
            // 
            this.textBox_Offset.Location = new System.Drawing.Point(300, 176);
            this.textBox_Offset.Name = "textBox_Offset";
            this.textBox_Offset.Size = new System.Drawing.Size(120, 26);
            this.textBox_Offset.TabIndex = 6;
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(12, 210);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(80, 37);
            this.button_Done.TabIndex = 7;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(348, 210);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 37);
            this.button_Cancel.TabIndex = 8;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // ManualSpotSize
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(440, 259);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.textBox_Offset);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_SpotDiameter1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_SpotDiameter0);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualSpotSize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Target Bucket Size";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Only Yes and the three text boxes are public; No is read as the opposite of Yes.
        /// </summary>
        public System.Windows.Forms.RadioButton radioButton_ManSpotSize_Y;
        private System.Windows.Forms.RadioButton radioButton_ManSpotSize_N;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox_SpotDiameter0;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox_SpotDiameter1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox_Offset;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Cancel;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
