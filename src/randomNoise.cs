/*
 * A modal dialog that shows the input-noise settings passed to it and lets the user edit them.
 * Nothing is parsed or checked here. After the dialog closes, the caller reads the choice and the
 * four text boxes back through the public fields, and it tells OK from Cancel by DialogResult.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Random noise of the input field: aperture and subaperture jitter, relative phase error and
    /// beamlet beam quality.
    /// </summary>
    public class randomNoise : Form
    {
        /// <summary>
        /// Shows the current noise settings.
        /// </summary>
        public randomNoise(bool randomNoise, double jitterAngleStandDev, double subapertureJitterStandDev, double relativePhaseErrorStandDev, double beamletBeamQuality)
        {
            InitializeComponent();
            // The bool parameter shares the class's name, and inside the constructor that name
            // refers to the parameter.
            if (randomNoise) radioButton_Yes_Noise.Checked = true;
            else radioButton_No_Noise.Checked = true;
            // The text boxes show default current-culture formatting, so 0.000001 appears as
            // "1E-06".
            textBox_jitter.Text = jitterAngleStandDev.ToString();
            textBox_subaperture_jitter.Text = subapertureJitterStandDev.ToString();
            textBox_relative_phase_error.Text = relativePhaseErrorStandDev.ToString();
            textBox_BQ.Text = beamletBeamQuality.ToString();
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
            this.radioButton_Yes_Noise = new System.Windows.Forms.RadioButton();
            this.radioButton_No_Noise = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_jitter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_subaperture_jitter = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_relative_phase_error = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_BQ = new System.Windows.Forms.TextBox();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_Yes_Noise);
            this.groupBox1.Controls.Add(this.radioButton_No_Noise);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 86);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Use random noise for the input?";
            // 
            // radioButton_Yes_Noise
            // 
            this.radioButton_Yes_Noise.AutoSize = true;
            this.radioButton_Yes_Noise.Location = new System.Drawing.Point(8, 24);
            this.radioButton_Yes_Noise.Name = "radioButton_Yes_Noise";
            this.radioButton_Yes_Noise.TabIndex = 0;
            this.radioButton_Yes_Noise.Text = "Yes";
            this.radioButton_Yes_Noise.UseVisualStyleBackColor = true;
            // 
            // radioButton_No_Noise
            // 
            this.radioButton_No_Noise.AutoSize = true;
            this.radioButton_No_Noise.Location = new System.Drawing.Point(8, 52);
            this.radioButton_No_Noise.Name = "radioButton_No_Noise";
            this.radioButton_No_Noise.TabIndex = 1;
            this.radioButton_No_Noise.Text = "No";
            this.radioButton_No_Noise.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 111);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Aperture jitter SD (radians):";
            // 
            // textBox_jitter
            // 
            this.textBox_jitter.Location = new System.Drawing.Point(300, 108);
            this.textBox_jitter.Name = "textBox_jitter";
            this.textBox_jitter.Size = new System.Drawing.Size(120, 26);
            this.textBox_jitter.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 145);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Subaperture jitter SD (radians):";
            // 
            // textBox_subaperture_jitter
            // 
            this.textBox_subaperture_jitter.Location = new System.Drawing.Point(300, 142);
            this.textBox_subaperture_jitter.Name = "textBox_subaperture_jitter";
            this.textBox_subaperture_jitter.Size = new System.Drawing.Size(120, 26);
            this.textBox_subaperture_jitter.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 179);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Relative phase error SD (waves):";
            // 
            // textBox_relative_phase_error
            // 
            this.textBox_relative_phase_error.Location = new System.Drawing.Point(300, 176);
            this.textBox_relative_phase_error.Name = "textBox_relative_phase_error";
            this.textBox_relative_phase_error.Size = new System.Drawing.Size(120, 26);
            this.textBox_relative_phase_error.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 213);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "Beamlet beam quality (M^2):";
            // 
            // textBox_BQ
            // 
            this.textBox_BQ.Location = new System.Drawing.Point(300, 210);
            this.textBox_BQ.Name = "textBox_BQ";
            this.textBox_BQ.Size = new System.Drawing.Size(120, 26);
            this.textBox_BQ.TabIndex = 8;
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
            // randomNoise
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(440, 293);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.textBox_BQ);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_relative_phase_error);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_subaperture_jitter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_jitter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "randomNoise";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Random Noise for Input";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The No button is private, so callers take the choice from radioButton_Yes_Noise.Checked.
        /// </summary>
        public System.Windows.Forms.RadioButton radioButton_Yes_Noise;
        private System.Windows.Forms.RadioButton radioButton_No_Noise;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox_jitter;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox_subaperture_jitter;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox_relative_phase_error;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textBox_BQ;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Cancel;
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
