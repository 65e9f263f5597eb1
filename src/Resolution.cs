/*
 * Modal dialog for choosing one of four resolutions. The string constructor checks the button
 * whose label matches the current resolution name. After OK, the caller reads the public radio
 * buttons to learn the choice.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using Meta.Numerics.Functions;

namespace WindowsFormsApplication1
{
	/// <summary>
	/// Summary of Resolution.
	/// </summary>
	public class Resolution : System.Windows.Forms.Form
	{
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The radio buttons are public so the caller can read them after ShowDialog. The OK and
        /// Cancel buttons set DialogResult themselves.
        /// </summary>
        public System.Windows.Forms.RadioButton radioButton_High;
        public System.Windows.Forms.RadioButton radioButton_Normal;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Done;
        public System.Windows.Forms.RadioButton radioButton_VeryHigh;
        public System.Windows.Forms.RadioButton radioButton_Low;
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Resolution));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_Low = new System.Windows.Forms.RadioButton();
            this.radioButton_VeryHigh = new System.Windows.Forms.RadioButton();
            this.radioButton_High = new System.Windows.Forms.RadioButton();
            this.radioButton_Normal = new System.Windows.Forms.RadioButton();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Done = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(183, 23);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(220, 177);
            this.textBox1.TabIndex = 13;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_Low);
            this.groupBox1.Controls.Add(this.radioButton_VeryHigh);
            this.groupBox1.Controls.Add(this.radioButton_High);
            this.groupBox1.Controls.Add(this.radioButton_Normal);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(15, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(162, 174);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select a resolution";
            // 
            // radioButton_Low
            // 
            this.radioButton_Low.AutoSize = true;
            this.radioButton_Low.Location = new System.Drawing.Point(8, 115);
            this.radioButton_Low.Name = "radioButton_Low";
            this.radioButton_Low.Size = new System.Drawing.Size(56, 24);
            this.radioButton_Low.TabIndex = 4;
            this.radioButton_Low.TabStop = true;
            this.radioButton_Low.Text = "Low";
            this.radioButton_Low.UseVisualStyleBackColor = true;
            // 
            // radioButton_VeryHigh
            // 
            this.radioButton_VeryHigh.AutoSize = true;
            this.radioButton_VeryHigh.Location = new System.Drawing.Point(8, 30);
            this.radioButton_VeryHigh.Name = "radioButton_VeryHigh";
            this.radioButton_VeryHigh.Size = new System.Drawing.Size(96, 24);
            this.radioButton_VeryHigh.TabIndex = 0;
            this.radioButton_VeryHigh.TabStop = true;
            this.radioButton_VeryHigh.Text = "Very High";
            this.radioButton_VeryHigh.UseVisualStyleBackColor = true;
            // 
            // radioButton_High
            // 
            this.radioButton_High.AutoSize = true;
            this.radioButton_High.Location = new System.Drawing.Point(8, 56);
            this.radioButton_High.Name = "radioButton_High";
            this.radioButton_High.Size = new System.Drawing.Size(60, 24);
            this.radioButton_High.TabIndex = 1;
            this.radioButton_High.TabStop = true;
            this.radioButton_High.Text = "High";
            this.radioButton_High.UseVisualStyleBackColor = true;
            // 
            // radioButton_Normal
            // 
            this.radioButton_Normal.AutoSize = true;
            this.radioButton_Normal.Location = new System.Drawing.Point(8, 85);
            this.radioButton_Normal.Name = "radioButton_Normal";
            this.radioButton_Normal.Size = new System.Drawing.Size(77, 24);
            this.radioButton_Normal.TabIndex = 2;
            this.radioButton_Normal.TabStop = true;
            this.radioButton_Normal.Text = "Normal";
            this.radioButton_Normal.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Cancel.Location = new System.Drawing.Point(329, 217);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(74, 37);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Done.Location = new System.Drawing.Point(15, 217);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(74, 37);
            this.button_Done.TabIndex = 3;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // Resolution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 267);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Resolution";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resolution";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion //Wind Form Design. Gen. Code

        /// <summary>
        /// With this constructor no button is preselected.
        /// </summary>
        public Resolution()
        { InitializeComponent(); }


        public Resolution(string Resolution)
        {
            InitializeComponent();
            // The comparisons are exact and case-sensitive; any other string leaves every button
            // unchecked.
            if (Resolution == "Normal") radioButton_Normal.Checked = true;
            else if (Resolution == "Low") radioButton_Low.Checked = true;
            else if (Resolution == "High") radioButton_High.Checked = true;
            else if (Resolution == "Very High") radioButton_VeryHigh.Checked = true;
        }//Constructor
	}
}
