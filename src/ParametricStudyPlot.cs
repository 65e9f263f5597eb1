/*
 * Shows the results of a finished sweep. The constructor splits the study matrix into two curves
 * and renders each into its own bitmap through DrawImage.drawPlot. It hands the bitmaps to two
 * picture boxes, then writes three text lines. All drawing happens once, at construction, and the
 * single button closes the form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Plots of a parametric study: power in the bucket and peak irradiance against the value the
    /// study sweeps.
    /// </summary>
    public class ParametricStudyPlot : Form
    {
        /// <summary>
        /// One DrawImage instance draws both plots, one after the other, from the constructor.
        /// </summary>
        DrawImage DI = new DrawImage();

        /// <summary>
        /// Plots row 0 of the study data (power in the bucket, as a fraction) and row 1 (peak
        /// irradiance) against the swept value from xAxisMin to xAxisMax, with the study, its
        /// units, the bucket and the power figures as labels. Each plot is drawn by
        /// DrawImage.drawPlot on a white bitmap: a 400 x 200 box at (60, 10), with the axis values
        /// that drawPlot prints.
        /// </summary>
        public ParametricStudyPlot(double[,] paramStudyData, string parametricStudyType, string xAxisUnits, double[] bucket, bool manSpotSize,
            double pib, double powerPerBeamlet, double xAxisMin, double xAxisMax, double subapertureRadius)
        {
            InitializeComponent();
            // The column count is the number of swept points. Rows 0 and 1 must both exist
            // whenever there is at least one column.
            int points = paramStudyData.GetLength(1);
            double[] fraction = new double[points];
            double[] peak = new double[points];
            for (int i = 0; i < points; i++)
            {
                fraction[i] = paramStudyData[0, i];
                peak[i] = paramStudyData[1, i];
            }
            // 500 x 240 fills the picture box exactly: its 502 x 242 size minus a 1-pixel border
            // on each side.
            Bitmap image = new Bitmap(500, 240);
            // A new Bitmap starts transparent, so clearing it gives the plot an opaque white
            // background.
            Graphics.FromImage(image).Clear(Color.White);
            DI.drawPlot(fraction, points, 60, 10, 400, 200, 1, Color.Blue, ref image, 1, 0, xAxisMax, xAxisMin, false, true);
            pictureBox_PIB.Image = image;
            // A fresh bitmap, so the second curve is not drawn onto the image already shown in the
            // first picture box.
            image = new Bitmap(500, 240);
            Graphics.FromImage(image).Clear(Color.White);
            DI.drawPlot(peak, points, 60, 10, 400, 200, 1, Color.Red, ref image, MM.Max(ref peak), 0, xAxisMax, xAxisMin, false, true);
            pictureBox_PeakI.Image = image;
            label_Study.Text = parametricStudyType + ", against " + xAxisUnits;
            // 0.000E0 keeps four significant digits with an unpadded exponent, so a 0.00125 m side
            // shows as 1.250E-3. The bucket array needs at least two elements.
            label_Bucket.Text = string.Format("{0} bucket {1:0.000E0} m x {2:0.000E0} m, subaperture radius {3:0.000E0} m",
                manSpotSize ? "Manual" : "Expected-spot", bucket[0], bucket[1], subapertureRadius);
            label_Power.Text = string.Format("Reference power {0:0.000E0} W, power per beamlet {1:0.000E0} W", pib, powerPerBeamlet);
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
            this.label_Study = new System.Windows.Forms.Label();
            this.label_Bucket = new System.Windows.Forms.Label();
            this.label_Power = new System.Windows.Forms.Label();
            this.label_PIB = new System.Windows.Forms.Label();
            this.pictureBox_PIB = new System.Windows.Forms.PictureBox();
            this.label_PeakI = new System.Windows.Forms.Label();
            this.pictureBox_PeakI = new System.Windows.Forms.PictureBox();
            this.button_Done = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PIB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PeakI)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Study
            // 
            this.label_Study.AutoSize = true;
            this.label_Study.Location = new System.Drawing.Point(12, 12);
            this.label_Study.Name = "label_Study";
            this.label_Study.TabIndex = 0;
            this.label_Study.Text = "";
            // 
            // label_Bucket
            // 
            this.label_Bucket.AutoSize = true;
            this.label_Bucket.Location = new System.Drawing.Point(12, 38);
            this.label_Bucket.Name = "label_Bucket";
            this.label_Bucket.TabIndex = 1;
            this.label_Bucket.Text = "";
            // 
            // label_Power
            // 
            this.label_Power.AutoSize = true;
            this.label_Power.Location = new System.Drawing.Point(12, 64);
            this.label_Power.Name = "label_Power";
            this.label_Power.TabIndex = 2;
            this.label_Power.Text = "";
            // 
            // label_PIB
            // 
            this.label_PIB.AutoSize = true;
            this.label_PIB.Location = new System.Drawing.Point(12, 96);
            this.label_PIB.Name = "label_PIB";
            this.label_PIB.TabIndex = 3;
            this.label_PIB.Text = "Power in the bucket (fraction)";
            // 
            // pictureBox_PIB
            // 
            this.pictureBox_PIB.BackColor = System.Drawing.Color.White;
            this.pictureBox_PIB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_PIB.Location = new System.Drawing.Point(12, 122);
            this.pictureBox_PIB.Name = "pictureBox_PIB";
            this.pictureBox_PIB.Size = new System.Drawing.Size(502, 242);
            // 
            // label_PeakI
            // 
            this.label_PeakI.AutoSize = true;
            this.label_PeakI.Location = new System.Drawing.Point(12, 374);
            this.label_PeakI.Name = "label_PeakI";
            this.label_PeakI.TabIndex = 4;
            this.label_PeakI.Text = "Peak irradiance (W/m^2)";
            // 
            // pictureBox_PeakI
            // 
            this.pictureBox_PeakI.BackColor = System.Drawing.Color.White;
            this.pictureBox_PeakI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_PeakI.Location = new System.Drawing.Point(12, 400);
            this.pictureBox_PeakI.Name = "pictureBox_PeakI";
            this.pictureBox_PeakI.Size = new System.Drawing.Size(502, 242);
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(12, 652);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(80, 37);
            this.button_Done.TabIndex = 5;
            this.button_Done.Text = "Done";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // ParametricStudyPlot
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Done;
            this.ClientSize = new System.Drawing.Size(620, 701);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.pictureBox_PeakI);
            this.Controls.Add(this.label_PeakI);
            this.Controls.Add(this.pictureBox_PIB);
            this.Controls.Add(this.label_PIB);
            this.Controls.Add(this.label_Power);
            this.Controls.Add(this.label_Bucket);
            this.Controls.Add(this.label_Study);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParametricStudyPlot";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametric Study Curves";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PIB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PeakI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Study;
        private System.Windows.Forms.Label label_Bucket;
        private System.Windows.Forms.Label label_Power;
        private System.Windows.Forms.Label label_PIB;
        private System.Windows.Forms.PictureBox pictureBox_PIB;
        private System.Windows.Forms.Label label_PeakI;
        private System.Windows.Forms.PictureBox pictureBox_PeakI;
        /// <summary>
        /// Set as both AcceptButton and CancelButton, so Enter and Esc close the form with
        /// DialogResult.OK.
        /// </summary>
        private System.Windows.Forms.Button button_Done;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
