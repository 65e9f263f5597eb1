/*
 * Shows the beam-radius curve as a fixed image: the constructor draws it once into a bitmap, puts
 * that bitmap in the picture box and writes the target radii under it. After that the form only
 * waits for Done, which is both AcceptButton and CancelButton, so Enter and Escape also close it
 * with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Plot of the beam radius against propagation distance.
    /// </summary>
    public class BeamRadius : Form
    {
        /// <summary>
        /// Drawing helper, used only by the constructor.
        /// </summary>
        DrawImage DI = new DrawImage();

        /// <summary>
        /// Plots the beam radius at 201 distances from 0 to Z, on a radius axis from 0 to the
        /// calculation window radius, and shows the radii at the target. Each plot is drawn by
        /// DrawImage.drawPlot on a white bitmap: a 400 x 200 box at (60, 10), with the axis values
        /// that drawPlot prints.
        /// </summary>
        public BeamRadius(double Z, double[] beamRadiusVector, double windowRadius, double[] radialVector, double[] beamSpotRadius)
        {
            InitializeComponent();
            // Leaves margins around the 400 x 200 plot box for axis values: 60 px on the left, 40
            // on the right, 10 on top and 30 below. The 502 x 242 picture box with its 1 px border
            // holds the bitmap exactly.
            Bitmap image = new Bitmap(500, 240);
            Graphics.FromImage(image).Clear(Color.White);
            DI.drawPlot(beamRadiusVector, beamRadiusVector.Length, 60, 10, 400, 200, 1, Color.Blue, ref image, windowRadius, 0, Z, 0, false, true);
            pictureBox_Plot.Image = image;
            // Needs at least two radii, x first; a radius of 0.0025 shows as 2.500E-3.
            label_Target.Text = string.Format("At the target: x radius {0:0.000E0} m, y radius {1:0.000E0} m", beamSpotRadius[0], beamSpotRadius[1]);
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
            this.label_Title = new System.Windows.Forms.Label();
            this.pictureBox_Plot = new System.Windows.Forms.PictureBox();
            this.button_Done = new System.Windows.Forms.Button();
            this.label_Target = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Plot)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Location = new System.Drawing.Point(12, 12);
            this.label_Title.Name = "label_Title";
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "Beam radius (m) versus distance (m)";
            // 
            // pictureBox_Plot
            // 
            this.pictureBox_Plot.BackColor = System.Drawing.Color.White;
            this.pictureBox_Plot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Plot.Location = new System.Drawing.Point(12, 38);
            this.pictureBox_Plot.Name = "pictureBox_Plot";
            this.pictureBox_Plot.Size = new System.Drawing.Size(502, 242);
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(12, 290);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(80, 37);
            this.button_Done.TabIndex = 1;
            this.button_Done.Text = "Done";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // label_Target
            // 
            this.label_Target.AutoSize = true;
            this.label_Target.Location = new System.Drawing.Point(110, 299);
            this.label_Target.Name = "label_Target";
            this.label_Target.TabIndex = 2;
            this.label_Target.Text = "";
            // 
            // BeamRadius
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Done;
            this.ClientSize = new System.Drawing.Size(530, 339);
            this.Controls.Add(this.label_Target);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.pictureBox_Plot);
            this.Controls.Add(this.label_Title);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BeamRadius";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Beam Radius vs Distance";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Plot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.PictureBox pictureBox_Plot;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Label label_Target;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
