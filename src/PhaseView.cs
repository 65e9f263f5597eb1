/*
 * Builds a square phase map from per-beamlet piston, tip and tilt, or from per-actuator piston
 * values, and draws it in the picture box through DI.DrawMatrix. The constructor makes two passes
 * over the same grid, which has 2c−1 points per side with spacing radialVector[1]. The first pass
 * fills the phase inside max_Radius. The second pass subtracts phaseMin from points that lie
 * inside an aperture, then the grid is drawn from zero to its new maximum. A PistonActuators value
 * of zero selects beamlet mode and a positive value selects actuator mode. The fields set in the
 * constructor are read again by the handler that saves the coefficients as comma-separated text; a
 * double-click on the image saves it as a BMP.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class PhaseView : Form
    {
        /// <summary>
        /// radialVector needs at least two entries because its second element is the grid spacing,
        /// and the length of SPGD_piston sets the number of beamlets.
        /// </summary>
        public PhaseView(int pistonActuators, int beamletRings, double[] SPGD_piston, double[] SPGD_tip_x, double[] SPGD_tilt_y,
        double actuatorPitch, double actuatorSD, double subapertureRadius, double hexApertureWidth, double hexLensDiameter,
        string displayType, double max_Radius, double[] bucketSize, double[] radialVector, double[] angleVector, bool manualActuatorValues,
        double Pitch, Rect_Coordinate[] rectCoord, string beamletType, double rectWidth, double rectHeight, bool ManBucketSize,
        int RoF_beamlets, double RoF_radius)
        {
            // Must run first, because the labels and picture box written further down are created
            // here.
            InitializeComponent();

            int r = angleVector.Length;			// Set row size = r
            // The grid is 2c−1 points per side with the centre at index c−1; for example c = 101
            // gives a 201×201 grid centred at index 100.
            int c = radialVector.Length;		// Set column size = c

            // The save handler writes these arrays later; they are kept by reference, so any
            // change the caller makes to them afterwards shows up in the saved file.
            PistonActuators = pistonActuators;
            BeamletRings = beamletRings;
            SPGD_Piston = SPGD_piston;
            SPGD_Tip_x = SPGD_tip_x;
            SPGD_Tilt_y = SPGD_tilt_y;
            SubapertureRadius = subapertureRadius;
            HexApertureWidth = hexApertureWidth;

            // Find radial increment.
            double delta_r = radialVector[1];
            // Defind number of beamlets.
            int Nact = SPGD_Piston.Length;
            // Define beamlet grid.
            Hex_Coordinate[] R = new Hex_Coordinate[Nact];

            // Find actuator pitch and its standard deviation are they are not set.
            if (PistonActuators > 0)
                beamletRings = IF.findActuatorRings(PistonActuators);

            // By this point the parameter beamletRings holds the ring count derived from the
            // actuator number, while the field BeamletRings still holds the value passed in; the
            // coordinate loading below branches on the field but passes the parameter.
            if (PistonActuators > 0 && manualActuatorValues == false)
            {
                // For example, a radius of 1.0 with 2 rings gives a pitch of 1/2.5 = 0.4 and a
                // width of 0.4/√2 ≈ 0.283, which is used below as the Gaussian width in
                // exp(−rho2/SD²).
                actuatorPitch = subapertureRadius / (beamletRings + 0.5);
                actuatorSD = actuatorPitch / Math.Sqrt(2.0);
            }

            // Load beamlet coordinates.
            if (BeamletRings > 0)
                R = IF.loadHexagonalCoord(beamletRings, Pitch);
            else if (BeamletRings == 0 && PistonActuators > 0)
                R = IF.loadHexagonalCoord(beamletRings, actuatorPitch);
            else if (BeamletRings == -2)
                R = IF.loadRoFCoord(RoF_beamlets, RoF_radius);
            else if (BeamletRings == -1 && IF.isSemiHexSubaperture(beamletType) == false)
                R = IF.LoadTriSubCoord(Pitch);
            else if (BeamletRings == -1 && IF.isSemiHexSubaperture(beamletType) == true)
                R = IF.LoadHex3Coord(Pitch);

            // Create phase grid
            double[,] phase = new double[2 * c - 1, 2 * c - 1];
            // In beamlet mode these are filled by reference for each subaperture; in actuator mode
            // they are read straight from R.
            double xc = 0.0;
            double yc = 0.0;
            double x, y, rho2, rho;

            for (int i = 0; i < (2 * c - 1); i++)
            {
                // With c = 3 and delta_r = 0.5, i = 0..4 gives x = −1, −0.5, 0, 0.5, 1; y is
                // negated so that j = 0 is the top row.
                x = (i - (c - 1)) * delta_r;
                for (int j = 0; j < (2 * c - 1); j++)
                {
                    y = -(j - (c - 1)) * delta_r;
                    rho = Math.Sqrt(x * x + y * y);

                    // Points at or beyond max_Radius keep their initial zero.
                    if (rho < max_Radius)
                    {
                        if (PistonActuators == 0)
                        { 							// Beamlet analysis.
                            // Each beamlet that contains the point overwrites it, so where
                            // apertures overlap the beamlet with the highest index sets the value.
                            for (int n = 0; n < Nact; n++)
                            {
                                // Find coordinates of actuator n.
                                IF.findCoordinatesOfSubaperture(n, ref xc, ref yc, beamletRings, R, rectCoord, beamletType);
                                // Find distance from xc, yc for subaperture n.
                                double subDistance = IF.distanceFromSubapertureCenter(x, y, xc, yc);

                                // Inside a round subaperture the phase is a plane, piston +
                                // tip·(x−xc) + tilt·(y−yc); piston 0.1 and tip 0.2 at 0.5 right of
                                // centre gives 0.2.
                                if (!IF.isHexSubaperture(beamletType) && !IF.isSemiHexSubaperture(beamletType))
                                {
                                    if (subDistance < subapertureRadius)
                                        phase[i, j] = SPGD_piston[n] + (x - xc) * SPGD_Tip_x[n] + (y - yc) * SPGD_Tilt_y[n];
                                }
                                else if (IF.isHexSubaperture(beamletType))
                                {
                                    if (IF.isInsideHexagonal((x - xc), (y - yc), HexApertureWidth))
                                        phase[i, j] = SPGD_piston[n] + (x - xc) * SPGD_Tip_x[n] + (y - yc) * SPGD_Tilt_y[n];
                                }
                                else if (IF.isSemiHexSubaperture(beamletType))
                                {
                                    // The three semi-hex layouts are told apart by comparing with
                                    // the Main_Window constants; a semi-hex type that matches none
                                    // of them leaves the point unchanged.
                                    if (beamletType == Main_Window.GaussianSemiHex3)
                                    {
                                        if (IF.isInsideSemiHexagonal3((x - xc), (y - yc), HexApertureWidth, n, hexLensDiameter))
                                            phase[i, j] = SPGD_piston[n] + (x - xc) * SPGD_Tip_x[n] + (y - yc) * SPGD_Tilt_y[n];
                                    }
                                    else if (beamletType == Main_Window.GaussianSemiHex7)
                                    {
                                        if (IF.isInsideSemiHexagonal7((x - xc), (y - yc), HexApertureWidth, n, hexLensDiameter))
                                            phase[i, j] = SPGD_piston[n] + (x - xc) * SPGD_Tip_x[n] + (y - yc) * SPGD_Tilt_y[n];
                                    }
                                    else if (beamletType == Main_Window.GaussianSemiHex19)
                                    {
                                        if (IF.isInsideSemiHexagonal19((x - xc), (y - yc), HexApertureWidth, n, hexLensDiameter))
                                            phase[i, j] = SPGD_piston[n] + (x - xc) * SPGD_Tip_x[n] + (y - yc) * SPGD_Tilt_y[n];
                                    }
                                }
                            }
                        }
                        else
                        {										// Actuator analysis.
                            // Every actuator adds a Gaussian bump SPGD_Piston[n]·exp(−rho2/SD²),
                            // so at a distance of one SD from an actuator its contribution is
                            // piston·e⁻¹ ≈ 0.368·piston; tip and tilt play no part here, and R
                            // must hold at least PistonActuators entries.
                            for (int n = 0; n < PistonActuators; n++)
                            {
                                // Find coordinates of actuator n.
                                xc = R[n].Xc;
                                yc = R[n].Yc;
                                rho2 = (x - xc) * (x - xc) + (y - yc) * (y - yc);

                                if (!IF.isHexSubaperture(beamletType))
                                {
                                    // The test uses rho, the distance from the grid centre, not
                                    // the distance from the actuator, so the whole round aperture
                                    // collects contributions from all actuators.
                                    if (rho < SubapertureRadius)
                                    {
                                        phase[i, j] = phase[i, j] + SPGD_Piston[n] * Math.Exp(-rho2 / (actuatorSD * actuatorSD));
                                    }
                                }
                                else
                                {
                                    // The hexagon test also uses absolute x and y, centred on the
                                    // origin rather than on the actuator.
                                    if (IF.isInsideHexagonal(x, y, HexApertureWidth) == true)
                                        phase[i, j] = phase[i, j] + SPGD_Piston[n] * Math.Exp(-rho2 / (actuatorSD * actuatorSD));
                                }
                            }
                        }
                    }
                }
            }

            // Find the phase peak and peak value.
            double phaseMax = MM.Max(ref phase);

            double phaseMin = MM.Min(ref phase, phaseMax);
            // "Color" gets the red and blue legend; any other display type is labelled as gray
            // scale.
            if (displayType == "Color")
            {
                label_Max.Text = string.Format("Max value (red) = {0:0.000E0}", phaseMax);
                label_Min.Text = string.Format("Min value (blue) = {0:0.000E0}", phaseMin);
            }
            else
            {
                label_Max.Text = string.Format("Max value (white) = {0:0.000E0}", phaseMax);
                label_Min.Text = string.Format("Min value (black) = {0:0.000E0}", phaseMin);
            }

            // Change the image so the lowest peak indicated the zero (black Gray Scale).
            for (int i = 0; i < (2 * c - 1); i++)
            {
                x = (i - (c - 1)) * delta_r;
                for (int j = 0; j < (2 * c - 1); j++)
                {
                    y = -(j - (c - 1)) * delta_r;
                    rho = Math.Sqrt(x * x + y * y);

                    if (PistonActuators == 0)
                    { 							// Beamlet analysis.
                        // Coordinates here come straight from R rather than the lookup used in the
                        // first pass. The loop stops once the point has been shifted, so a point in
                        // overlapping beamlets is shifted once.
                        double unshifted = phase[i, j];
                        // If phaseMin is zero the subtraction leaves the value unchanged and the
                        // loop runs through all beamlets, which does no harm because each shift is
                        // by zero.
                        for (int n = 0; n < Nact && phase[i, j] == unshifted; n++)
                        {
                            // Find coordinates of actuatore n.
                            xc = R[n].Xc;
                            yc = R[n].Yc;
                            rho2 = (x - xc) * (x - xc) + (y - yc) * (y - yc);
                            double subDistance = Math.Sqrt(rho2);

                            if (!IF.isHexSubaperture(beamletType) && !IF.isSemiHexSubaperture(beamletType))
                            {
                                if (subDistance < subapertureRadius)
                                    phase[i, j] = phase[i, j] - phaseMin;
                            }
                            else if (IF.isHexSubaperture(beamletType))
                            {
                                if (IF.isInsideHexagonal((x - xc), (y - yc), HexApertureWidth))
                                    phase[i, j] = phase[i, j] - phaseMin;
                            }
                            else if (IF.isSemiHexSubaperture(beamletType))
                            {
                                if (beamletType == Main_Window.GaussianSemiHex3)
                                {
                                    if (IF.isInsideSemiHexagonal3((x - xc), (y - yc), HexApertureWidth, n, hexLensDiameter))
                                        phase[i, j] = phase[i, j] - phaseMin;
                                }
                                else if (beamletType == Main_Window.GaussianSemiHex7)
                                {
                                    if (IF.isInsideSemiHexagonal7((x - xc), (y - yc), HexApertureWidth, n, hexLensDiameter))
                                        phase[i, j] = phase[i, j] - phaseMin;
                                }
                                else if (beamletType == Main_Window.GaussianSemiHex19)
                                {
                                    if (IF.isInsideSemiHexagonal19((x - xc), (y - yc), HexApertureWidth, n, hexLensDiameter))
                                        phase[i, j] = phase[i, j] - phaseMin;
                                }
                            }
                        }
                    }
                    else
                    {      // Actuator analysis.
                        // Actuator mode shifts the whole aperture once, using the same region
                        // tests as the first pass.
                        if (!IF.isHexSubaperture(beamletType))
                        {
                            if (rho < SubapertureRadius)
                                phase[i, j] = phase[i, j] - phaseMin;
                        }
                        else
                        {
                            if (IF.isInsideHexagonal(x, y, HexApertureWidth) == true)
                                phase[i, j] = phase[i, j] - phaseMin;
                        }
                    }
                }
            }

            try
            {
                // The maximum is found again after the shift so that the drawing range runs from 0
                // to the shifted peak; if drawing throws, the error is shown and no image is
                // assigned.
                phaseMax = MM.Max(ref phase);
                imageBox1.Image = DI.DrawMatrix(ref phase, 0, phaseMax, max_Radius, displayType, false, bucketSize, 0.0, true, ManBucketSize);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }

        }

        /// <summary>
        /// Writes one comma-separated row per entry of SPGD_Piston with a header line, in the form
        /// index, piston, tip, tilt; numbers use three decimals, so 0.00125 becomes "1.250E-3".
        /// </summary>
        private void button_SavePhase_Click(object sender, EventArgs e)
        {

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
            saveFileDialog1.DefaultExt = "txt";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.ValidateNames = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (StreamWriter w = new StreamWriter(saveFileDialog1.FileName))
                    {

                        // In beamlet mode all three arrays are read at every index, so the tip and
                        // tilt arrays must be at least as long as the piston array.
                        if (PistonActuators == 0)
                        {
                            w.WriteLine("Subaperture #, Piston (waves), Tip (radians), Tilt (radians)");
                            for (int ii = 0; ii < SPGD_Piston.Length; ii++)
                            {
                                string value1 = string.Format("{0}", ii);
                                string value2 = string.Format("{0:0.000E0}", SPGD_Piston[ii]);
                                string value3 = string.Format("{0:0.000E0}", SPGD_Tip_x[ii]);
                                string value4 = string.Format("{0:0.000E0}", SPGD_Tilt_y[ii]);
                                w.WriteLine(value1 + "," + value2 + "," + value3 + "," + value4);
                            }
                        }
                        else
                        {
                            w.WriteLine("Actuator #, Peak Piston (waves), Tip (radians), Tilt (radians)");
                            for (int ii = 0; ii < SPGD_Piston.Length; ii++)
                            {
                                string value1 = string.Format("{0}", ii);
                                string value2 = string.Format("{0:0.000E0}", SPGD_Piston[ii]);
                                string value3;
                                string value4;
                                // In actuator mode only row 0 carries the tip and tilt values;
                                // every other row writes the literal "0".
                                if (ii == 0)
                                {
                                    value3 = string.Format("{0:0.000E0}", SPGD_Tip_x[ii]);
                                    value4 = string.Format("{0:0.000E0}", SPGD_Tilt_y[ii]);
                                }
                                else
                                {
                                    value3 = "0";
                                    value4 = "0";
                                }
                                w.WriteLine(value1 + "," + value2 + "," + value3 + "," + value4);
                            }
                        }
                        w.Close();
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message);
                }


            }
        }

        /// <summary>
        /// No file filter is set and the dialog result is not checked; only the length test on
        /// FileName decides whether the image is saved.
        /// </summary>
        private void imageBox1_DoubleClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = "bmp";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.ValidateNames = true;
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName.Length > 0)
            {
                imageBox1.Image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
            }
        }

    }
}
