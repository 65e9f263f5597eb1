/*
 * Shows a fixed-size dialog for the study of power in the bucket versus the number of beamlets.
 * The constructor sets the Yes/No and Gaussian/Flat-top radio pairs and two numeric text boxes
 * from its arguments. The OK and Cancel buttons close the dialog with DialogResult OK or Cancel.
 * The chosen radio buttons and both text boxes are public fields, so the caller reads the edited
 * values back after the dialog closes; no parsing or checking of that text happens here.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WindowsFormsApplication1
{
	public class BucketPowerVsN : Form
	{
		public BucketPowerVsN(string studyType, string beamletType, double apertureRadius, double powerPerBeamlet)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
            // Only the exact string "PIB vs N" selects Yes; any other value, including null,
            // selects No and overrides the designer default of Yes.
            if (studyType == "PIB vs N")
                radioButton_BucketPowervsN_Yes.Checked = true;
            else
                radioButton_BucketPowervsN_No.Checked = true;
            // Both Gaussian variants select the Gaussian button; every other beamlet type,
            // including null, falls to Flat-top.
            if (beamletType == "Gaussian" || beamletType == "Gaussian Hex")
                radioButton_Gaussian.Checked = true;
            else
                radioButton_FlatTop.Checked = true;
            // Values are shown in scientific notation with two decimals, so 0.0125 becomes
            // "1.25E-2"; whoever reads the box back must parse this form.
            textBox_ApertureRadius.Text = string.Format("{0:0.00E0}", apertureRadius);
            textBox_PowerPerBeamlet.Text = string.Format("{0:0.00E0}", powerPerBeamlet);
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BucketPowerVsN));
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButton_BucketPowervsN_No = new System.Windows.Forms.RadioButton();
            this.radioButton_BucketPowervsN_Yes = new System.Windows.Forms.RadioButton();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Done = new System.Windows.Forms.Button();
            this.textBox_ApertureRadius = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label_1 = new System.Windows.Forms.Label();
            this.textBox_PowerPerBeamlet = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_FlatTop = new System.Windows.Forms.RadioButton();
            this.radioButton_Gaussian = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(13, 12);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(733, 89);
            this.textBox2.TabIndex = 98;
            this.textBox2.Text = resources.GetString("textBox2.Text");
            this.textBox2.UseSystemPasswordChar = true;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox5.Controls.Add(this.radioButton_BucketPowervsN_No);
            this.groupBox5.Controls.Add(this.radioButton_BucketPowervsN_Yes);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(15, 109);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(171, 91);
            this.groupBox5.TabIndex = 97;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Enable this study?";
            // 
            // radioButton_BucketPowervsN_No
            // 
            this.radioButton_BucketPowervsN_No.AutoSize = true;
            this.radioButton_BucketPowervsN_No.Location = new System.Drawing.Point(6, 52);
            this.radioButton_BucketPowervsN_No.Name = "radioButton_BucketPowervsN_No";
            this.radioButton_BucketPowervsN_No.Size = new System.Drawing.Size(47, 24);
            this.radioButton_BucketPowervsN_No.TabIndex = 1;
            this.radioButton_BucketPowervsN_No.Text = "No";
            this.radioButton_BucketPowervsN_No.UseVisualStyleBackColor = true;
            // 
            // radioButton_BucketPowervsN_Yes
            // 
            this.radioButton_BucketPowervsN_Yes.AutoSize = true;
            this.radioButton_BucketPowervsN_Yes.Checked = true;
            this.radioButton_BucketPowervsN_Yes.Location = new System.Drawing.Point(6, 24);
            this.radioButton_BucketPowervsN_Yes.Name = "radioButton_BucketPowervsN_Yes";
            this.radioButton_BucketPowervsN_Yes.Size = new System.Drawing.Size(55, 24);
            this.radioButton_BucketPowervsN_Yes.TabIndex = 0;
            this.radioButton_BucketPowervsN_Yes.TabStop = true;
            this.radioButton_BucketPowervsN_Yes.Text = "Yes";
            this.radioButton_BucketPowervsN_Yes.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Cancel.Location = new System.Drawing.Point(675, 212);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(71, 37);
            this.button_Cancel.TabIndex = 96;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Done.Location = new System.Drawing.Point(15, 212);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(71, 37);
            this.button_Done.TabIndex = 95;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // textBox_ApertureRadius
            // 
            this.textBox_ApertureRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ApertureRadius.Location = new System.Drawing.Point(280, 21);
            this.textBox_ApertureRadius.Name = "textBox_ApertureRadius";
            this.textBox_ApertureRadius.Size = new System.Drawing.Size(93, 26);
            this.textBox_ApertureRadius.TabIndex = 102;
            this.textBox_ApertureRadius.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 20);
            this.label2.TabIndex = 101;
            this.label2.Text = "Power per beamlet =";
            // 
            // label_1
            // 
            this.label_1.AutoSize = true;
            this.label_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_1.Location = new System.Drawing.Point(6, 24);
            this.label_1.Name = "label_1";
            this.label_1.Size = new System.Drawing.Size(275, 20);
            this.label_1.TabIndex = 100;
            this.label_1.Text = "Overall Aperture Active Area Radius =";
            // 
            // textBox_PowerPerBeamlet
            // 
            this.textBox_PowerPerBeamlet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_PowerPerBeamlet.Location = new System.Drawing.Point(158, 51);
            this.textBox_PowerPerBeamlet.Name = "textBox_PowerPerBeamlet";
            this.textBox_PowerPerBeamlet.Size = new System.Drawing.Size(84, 26);
            this.textBox_PowerPerBeamlet.TabIndex = 99;
            this.textBox_PowerPerBeamlet.Text = "0";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_FlatTop);
            this.groupBox1.Controls.Add(this.radioButton_Gaussian);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(187, 109);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(171, 91);
            this.groupBox1.TabIndex = 103;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Beamlet Type?";
            // 
            // radioButton_FlatTop
            // 
            this.radioButton_FlatTop.AutoSize = true;
            this.radioButton_FlatTop.Location = new System.Drawing.Point(6, 52);
            this.radioButton_FlatTop.Name = "radioButton_FlatTop";
            this.radioButton_FlatTop.Size = new System.Drawing.Size(82, 24);
            this.radioButton_FlatTop.TabIndex = 1;
            this.radioButton_FlatTop.Text = "Flat-top";
            this.radioButton_FlatTop.UseVisualStyleBackColor = true;
            // 
            // radioButton_Gaussian
            // 
            this.radioButton_Gaussian.AutoSize = true;
            this.radioButton_Gaussian.Checked = true;
            this.radioButton_Gaussian.Location = new System.Drawing.Point(6, 24);
            this.radioButton_Gaussian.Name = "radioButton_Gaussian";
            this.radioButton_Gaussian.Size = new System.Drawing.Size(95, 24);
            this.radioButton_Gaussian.TabIndex = 0;
            this.radioButton_Gaussian.TabStop = true;
            this.radioButton_Gaussian.Text = "Gaussian";
            this.radioButton_Gaussian.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox2.Controls.Add(this.label_1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox_ApertureRadius);
            this.groupBox2.Controls.Add(this.textBox_PowerPerBeamlet);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(359, 109);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(387, 91);
            this.groupBox2.TabIndex = 104;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Other Selections";
            // 
            // BucketPowerVsN
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(759, 259);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BucketPowerVsN";
            this.Text = "PIB ande PP vs Number of Beamlets";
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        private System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButton_BucketPowervsN_No;
        /// <summary>
        /// Only the Yes and Gaussian buttons of each pair are public; each pair shares a group box,
        /// so reading their Checked state tells which of the two is selected.
        /// </summary>
        public System.Windows.Forms.RadioButton radioButton_BucketPowervsN_Yes;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Done;
        public System.Windows.Forms.TextBox textBox_ApertureRadius;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_1;
        public System.Windows.Forms.TextBox textBox_PowerPerBeamlet;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_FlatTop;
        public System.Windows.Forms.RadioButton radioButton_Gaussian;
        private System.Windows.Forms.GroupBox groupBox2;
        // Required designer variable.
		private System.ComponentModel.IContainer components = null;
    }
}
