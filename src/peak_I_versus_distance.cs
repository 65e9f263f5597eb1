/*
 * Draws the two plots once, in the constructor, into bitmaps shown in picture boxes; after that
 * the form only displays them. Both irradiance curves share one vertical scale, so the red output
 * and blue input curves can be compared directly. The power-in-the-bucket plot uses a fixed top of
 * 1.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The PIB-F curve: irradiance against radius at the target, and power in the bucket against
    /// bucket size.
    /// </summary>
    public class peak_I_versus_distance : Form
    {
        /// <summary>
        /// One DrawImage is reused for all three curves.
        /// </summary>
        DrawImage DI = new DrawImage();

        /// <summary>
        /// Plots the output and input irradiance against radius, from 0 to the target window radius
        /// on one scale, and the power in the bucket against bucket diameter, PIBData[i] at i * Step
        /// * dr for i = 0..100. Each plot is drawn by DrawImage.drawPlot on a white bitmap: a 400 x
        /// 200 box at (60, 10), with the axis values that drawPlot prints.
        /// </summary>
        public peak_I_versus_distance(double Z, double Delta_z, double[] outputIrradiance, double[] inputIrradiance, double Max_RadiusAtTarget,
            double[] PIBData, double[] RadialVectorAtTarget, int Step)
        {
            InitializeComponent();
            // With peaks of 3e4 and 5e4, both curves use 5e4 as their top, so neither runs out of
            // the box.
            double max = System.Math.Max(MM.Max(ref outputIrradiance), MM.Max(ref inputIrradiance));
            Bitmap image = new Bitmap(500, 240);
            Graphics.FromImage(image).Clear(Color.White);
            DI.drawPlot(inputIrradiance, inputIrradiance.Length, 60, 10, 400, 200, 1, Color.Blue, ref image, max, 0, Max_RadiusAtTarget, 0, false, true);
            // Drawn after the input curve, so the red curve lies over the blue one wherever they
            // meet.
            DI.drawPlot(outputIrradiance, outputIrradiance.Length, 60, 10, 400, 200, 1, Color.Red, ref image, max, 0, Max_RadiusAtTarget, 0, false, true);
            pictureBox_Irradiance.Image = image;
            image = new Bitmap(500, 240);
            Graphics.FromImage(image).Clear(Color.White);
            // With 101 values, Step 2 and RadialVectorAtTarget[1] equal to 0.001 m, the horizontal
            // span is 100 * 2 * 0.001 = 0.2 m.
            DI.drawPlot(PIBData, PIBData.Length, 60, 10, 400, 200, 1, Color.Blue, ref image, 1, 0, (PIBData.Length - 1) * Step * RadialVectorAtTarget[1], 0, false, true);
            pictureBox_PIB.Image = image;
            // Z = 1000 and Delta_z = 50 give "Range 1000 m in steps of 50 m".
            label_Range.Text = string.Format("Range {0} m in steps of {1} m", Z, Delta_z);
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
            this.label_Irradiance = new System.Windows.Forms.Label();
            this.pictureBox_Irradiance = new System.Windows.Forms.PictureBox();
            this.label_PIB = new System.Windows.Forms.Label();
            this.pictureBox_PIB = new System.Windows.Forms.PictureBox();
            this.button_Done = new System.Windows.Forms.Button();
            this.label_Range = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Irradiance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PIB)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Irradiance
            // 
            this.label_Irradiance.AutoSize = true;
            this.label_Irradiance.Location = new System.Drawing.Point(12, 12);
            this.label_Irradiance.Name = "label_Irradiance";
            this.label_Irradiance.TabIndex = 0;
            this.label_Irradiance.Text = "Irradiance (W/m^2) at the target vs radius (m): red output, blue input";
            // 
            // pictureBox_Irradiance
            // 
            this.pictureBox_Irradiance.BackColor = System.Drawing.Color.White;
            this.pictureBox_Irradiance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Irradiance.Location = new System.Drawing.Point(12, 38);
            this.pictureBox_Irradiance.Name = "pictureBox_Irradiance";
            this.pictureBox_Irradiance.Size = new System.Drawing.Size(502, 242);
            // 
            // label_PIB
            // 
            this.label_PIB.AutoSize = true;
            this.label_PIB.Location = new System.Drawing.Point(12, 290);
            this.label_PIB.Name = "label_PIB";
            this.label_PIB.TabIndex = 1;
            this.label_PIB.Text = "Power in the bucket (fraction) versus bucket diameter (m)";
            // 
            // pictureBox_PIB
            // 
            this.pictureBox_PIB.BackColor = System.Drawing.Color.White;
            this.pictureBox_PIB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_PIB.Location = new System.Drawing.Point(12, 316);
            this.pictureBox_PIB.Name = "pictureBox_PIB";
            this.pictureBox_PIB.Size = new System.Drawing.Size(502, 242);
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(12, 568);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(80, 37);
            this.button_Done.TabIndex = 2;
            this.button_Done.Text = "Done";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // label_Range
            // 
            this.label_Range.AutoSize = true;
            this.label_Range.Location = new System.Drawing.Point(110, 577);
            this.label_Range.Name = "label_Range";
            this.label_Range.TabIndex = 3;
            this.label_Range.Text = "";
            // 
            // peak_I_versus_distance
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Done;
            this.ClientSize = new System.Drawing.Size(530, 617);
            this.Controls.Add(this.label_Range);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.pictureBox_PIB);
            this.Controls.Add(this.label_PIB);
            this.Controls.Add(this.pictureBox_Irradiance);
            this.Controls.Add(this.label_Irradiance);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "peak_I_versus_distance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PIB-F Curve";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Irradiance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PIB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Irradiance;
        private System.Windows.Forms.PictureBox pictureBox_Irradiance;
        private System.Windows.Forms.Label label_PIB;
        private System.Windows.Forms.PictureBox pictureBox_PIB;
        /// <summary>
        /// This button is both AcceptButton and CancelButton, so Enter and Esc each close the form
        /// with OK.
        /// </summary>
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Label label_Range;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
