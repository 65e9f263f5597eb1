/*
 * Asks for Q and whether it is chosen by hand; the caller reads the public up-down and Yes button
 * after the dialog closes with OK or Cancel.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Lets the user set Q, the number of angular harmonics of the HE-BPM solution, by hand.
    /// </summary>
    public class ManualQ : Form
    {
        /// <summary>
        /// Shows the current Q, up to maxQ, and whether it was chosen by hand.
        /// </summary>
        public ManualQ(int q, bool manual_Q, int maxQ)
        {
            InitializeComponent();
            // Maximum is set before Value because NumericUpDown throws when Value lies outside
            // Minimum to Maximum. With the designer's maximum of 100, a q of 150 under a maxQ of
            // 200 would fail in the other order, and a q above maxQ or below 0 still throws.
            numericUpDown_Q.Maximum = maxQ;
            numericUpDown_Q.Value = q;
            // Both buttons share the group box, so exactly one ends up checked.
            if (manual_Q) radioButton_QYes.Checked = true;
            else radioButton_QNo.Checked = true;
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
            this.radioButton_QYes = new System.Windows.Forms.RadioButton();
            this.radioButton_QNo = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_Q = new System.Windows.Forms.NumericUpDown();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Q)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_QYes);
            this.groupBox1.Controls.Add(this.radioButton_QNo);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(190, 86);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Choose Q by hand?";
            // 
            // radioButton_QYes
            // 
            this.radioButton_QYes.AutoSize = true;
            this.radioButton_QYes.Location = new System.Drawing.Point(8, 24);
            this.radioButton_QYes.Name = "radioButton_QYes";
            this.radioButton_QYes.TabIndex = 0;
            this.radioButton_QYes.Text = "Yes";
            this.radioButton_QYes.UseVisualStyleBackColor = true;
            // 
            // radioButton_QNo
            // 
            this.radioButton_QNo.AutoSize = true;
            this.radioButton_QNo.Location = new System.Drawing.Point(8, 52);
            this.radioButton_QNo.Name = "radioButton_QNo";
            this.radioButton_QNo.TabIndex = 1;
            this.radioButton_QNo.Text = "No";
            this.radioButton_QNo.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 111);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Q (number of angular harmonics):";
            // 
            // numericUpDown_Q
            // 
            this.numericUpDown_Q.Location = new System.Drawing.Point(330, 108);
            this.numericUpDown_Q.Maximum = new decimal(new int[] {100, 0, 0, 0});
            this.numericUpDown_Q.Minimum = new decimal(new int[] {0, 0, 0, 0});
            this.numericUpDown_Q.Name = "numericUpDown_Q";
            this.numericUpDown_Q.Size = new System.Drawing.Size(90, 26);
            this.numericUpDown_Q.TabIndex = 2;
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
            this.button_Cancel.Location = new System.Drawing.Point(348, 142);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 37);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // ManualQ
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(440, 191);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.numericUpDown_Q);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualQ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Q";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Q)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButton_QYes;
        private System.Windows.Forms.RadioButton radioButton_QNo;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numericUpDown_Q;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Cancel;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
