using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    partial class PhaseView
    {
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.PictureBox imageBox1;
        private System.Windows.Forms.Button button_SavePhase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Max;
        private System.Windows.Forms.Label label_Min;
        private System.Windows.Forms.TextBox textBox1;
        private int BeamletRings;
        private int PistonActuators;

        private InputField2 IF = new InputField2();
        private DrawImage DI = new DrawImage();

        private double[] SPGD_Piston;
        private double[] SPGD_Tip_x;
        private double[] SPGD_Tilt_y;
        private double SubapertureRadius;
        private double HexApertureWidth;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhaseView));
            this.button_Done = new System.Windows.Forms.Button();
            this.button_SavePhase = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Max = new System.Windows.Forms.Label();
            this.label_Min = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.imageBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Done.Location = new System.Drawing.Point(11, 256);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(76, 40);
            this.button_Done.TabIndex = 4;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // button_SavePhase
            // 
            this.button_SavePhase.Location = new System.Drawing.Point(300, 256);
            this.button_SavePhase.Name = "button_SavePhase";
            this.button_SavePhase.Size = new System.Drawing.Size(146, 42);
            this.button_SavePhase.TabIndex = 27;
            this.button_SavePhase.Text = "Save piston, tip and tilt to ASCII file";
            this.button_SavePhase.UseVisualStyleBackColor = true;
            this.button_SavePhase.Click += new System.EventHandler(this.button_SavePhase_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Double click image to save as BMP file.";
            // 
            // label_Max
            // 
            this.label_Max.AutoSize = true;
            this.label_Max.BackColor = System.Drawing.Color.Blue;
            this.label_Max.ForeColor = System.Drawing.Color.White;
            this.label_Max.Location = new System.Drawing.Point(20, 37);
            this.label_Max.Name = "label_Max";
            this.label_Max.Size = new System.Drawing.Size(13, 13);
            this.label_Max.TabIndex = 31;
            this.label_Max.Text = "0";
            // 
            // label_Min
            // 
            this.label_Min.AutoSize = true;
            this.label_Min.BackColor = System.Drawing.Color.Blue;
            this.label_Min.ForeColor = System.Drawing.Color.White;
            this.label_Min.Location = new System.Drawing.Point(20, 224);
            this.label_Min.Name = "label_Min";
            this.label_Min.Size = new System.Drawing.Size(13, 13);
            this.label_Min.TabIndex = 32;
            this.label_Min.Text = "0";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(225, 37);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(221, 195);
            this.textBox1.TabIndex = 33;
            this.textBox1.TabStop = false;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // imageBox1
            // 
            this.imageBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.imageBox1.Location = new System.Drawing.Point(11, 37);
            this.imageBox1.Margin = new System.Windows.Forms.Padding(2);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.Size = new System.Drawing.Size(200, 200);
            this.imageBox1.TabIndex = 26;
            this.imageBox1.TabStop = false;
            this.imageBox1.DoubleClick += new System.EventHandler(this.imageBox1_DoubleClick);
            // 
            // PhaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 304);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label_Min);
            this.Controls.Add(this.label_Max);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_SavePhase);
            this.Controls.Add(this.imageBox1);
            this.Controls.Add(this.button_Done);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PhaseView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Phase View";
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
