/*
 * Edits the settings of a hexagonal beamlet array and shows a preview of the resulting intensity.
 * The settings are ring count, pitch, subaperture width, semi-hex lens diameter, beamlet profile,
 * focus, central obscuration and deformable-mirror actuators. The full constructor copies the
 * caller's values into fields, mirrors them onto the controls and draws the preview once. The
 * CheckedChanged and ValueChanged handlers share the fields beamletType, beamletRings,
 * pistonActuators and manualActuatorValues, and they enable or disable group boxes as the choices
 * interact. Update Image re-reads the text boxes, moves pitch and obscuration radius to consistent
 * values, recomputes N and redraws through drawInput.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Management;
using Meta.Numerics;

namespace WindowsFormsApplication1
{
    public partial class Structure_HexBeamlets : Form
    {
        /// <summary>
        /// Turns the intensity matrix built in drawInput into the bitmap shown in pictureBox2.
        /// </summary>
        DrawImage DI = new DrawImage();
        /// <summary>
        /// Besides ring counts 0 to 6, the value -1 marks semi-hex subapertures with zero rings;
        /// the Update Image and SemiHexYes handlers set it.
        /// </summary>
        private int beamletRings = 0;
        /// <summary>
        /// Recomputed by Update Image as the outermost ring lying wholly inside the obscuration
        /// radius.
        /// </summary>
        public int beamletRingsInObscuration = 0;
        private double pitch = 0;
        private double hexApertureWidth = 0;
        private double hexLensDiameter = 0;
        private double subapertureRadius = 0;
        /// <summary>
        /// Holds one of the Main_Window beamlet type constants; the semi-hex variants are chosen
        /// from the ring count.
        /// </summary>
        private string beamletType = Main_Window.GaussianHex;
        private double waistRadius = 0;
        private bool focusBeam = true;
        private string focusType = "Full";
        private int radialGrids = 100;
        private int angleGrids = 400;
        private double[] radialVector;
        private double[] angleVector;
        /// <summary>
        /// Allocated with length N at the end of the full constructor; drawInput builds its own
        /// zeroed arrays instead.
        /// </summary>
        private double[] SPGD_Piston;
        private double[] SPGD_tip_x;
        private double[] SPGD_tilt_y;
        private double max_Radius = 0;
        private bool obscuration = false;
        private double obscurationRadius = 0.1;
        private string displayType = "";
        private bool linearIntensity;
        private double wavelength = 1e-6;
        private double range = 1e5;
        private double power = 1e3;
        /// <summary>
        /// Supplies the ring and subaperture counting helpers and generates the complex input
        /// field.
        /// </summary>
        private InputField2 IF = new InputField2();
        /// <summary>
        /// When false, actuator pitch and deviation are derived from the subaperture width in
        /// calculateAOValuesAndDisplay, not typed in.
        /// </summary>
        private bool manualActuatorValues;
        private int actuatorRings = 0;
        private double actuatorSD;
        private double actuatorPitch;
        private int pistonActuators;
        private bool manBucketSize;

        /// <summary>
        /// Passed unchanged to the field generator, together with rectWidth and rectHeight, which
        /// stay 0.
        /// </summary>
        Rect_Coordinate[] RC = new Rect_Coordinate[10];
        private double rectWidth = 0;
        private double rectHeight = 0;
        private int rect_Subapertures = 0;
        private int MaxStrehlPhaseChanges;
        /// <summary>
        /// Number of subapertures; it sizes the per-subaperture arrays in drawInput, so it must
        /// agree with beamletRings whenever the preview is drawn.
        /// </summary>
        private int N;


        /// <summary>
        /// Only builds the controls; the fields keep their defaults, N stays 0 and no preview is
        /// drawn.
        /// </summary>
        public Structure_HexBeamlets()
        {
                
            InitializeComponent();
        }



        public Structure_HexBeamlets(int BeamletRings, int BeamletRingsInObscuration, double Pitch, double HexApertureWidth, double HexLensDiameter, string BeamletType, double WaistRadius, bool FocusBeam, string FocusType,
            int RadialGrids, int AngleGrids, double[] RadialVector, double[] AngleVector, double Max_Radius, bool Obscuration, double ObscurationRadius, string DisplayType, bool LinearIntensity, int PistonActuators,
            double ActuatorSD, double ActuatorPitch, bool ManualActuatorValues, bool ManBucketSize, int maxStrehlPhaseChanges, int n)
        {
            InitializeComponent();
            N = n;
            MaxStrehlPhaseChanges = maxStrehlPhaseChanges;
            manBucketSize = ManBucketSize;
            beamletRings = BeamletRings;
            beamletRingsInObscuration = BeamletRingsInObscuration;
            pitch = Pitch;
            hexApertureWidth = HexApertureWidth;
            hexLensDiameter = HexLensDiameter;
            beamletType = BeamletType;
            waistRadius = WaistRadius;
            focusBeam = FocusBeam;
            focusType = FocusType;
            radialGrids = RadialGrids;
            angleGrids = AngleGrids;
            radialVector = RadialVector;
            angleVector = AngleVector;
            max_Radius = Max_Radius;
            obscuration = Obscuration;
            obscurationRadius = ObscurationRadius;
            displayType = DisplayType;
            linearIntensity = LinearIntensity;


            // A negative count such as the semi-hex marker -1 shows as 0. Any nonzero value raises
            // ValueChanged, so the rings handler runs here, before pistonActuators and the
            // actuator fields are assigned below.
            if (beamletRings >= 0)
                numericUpDown_Rings.Value = System.Convert.ToInt32(beamletRings);
            else
                numericUpDown_Rings.Value = 0;

            manualActuatorValues = ManualActuatorValues;
            actuatorPitch = ActuatorPitch;
            actuatorSD = ActuatorSD;
            pistonActuators = PistonActuators;
            // Values are shown with four significant digits in exponent form, for example 0.04 as
            // "4.000E-2".
            textBox_Pitch.Text = String.Format("{0:0.000E0}", Pitch);
            textBox_Width_of_Subapertures.Text = String.Format("{0:0.000E0}", hexApertureWidth);
            textBox_Beamlet_Radius.Text = String.Format("{0:0.000E0}", WaistRadius);
            textBox_OC_radius.Text = String.Format("{0:0.000E00}", ObscurationRadius);
            textBox_ActuatorPitch.Text = String.Format("{0:0.000E0}", ActuatorPitch);
            textBox_ActuatorSD.Text = String.Format("{0:0.000E0}", ActuatorSD);
            textBox_SemiHexLensDiameter.Text = String.Format("{0:0.000E0}", hexLensDiameter);

            radioButton_focus_Yes.Checked = FocusBeam;

            // YesAutoAO starts checked in the designer, so only the manual case raises a handler,
            // which enables the actuator-design inputs.
            if (ManualActuatorValues)
                radioButton_NoAutoAO.Checked = true;
            else
                radioButton_YesAutoAO.Checked = true;

            if (FocusType == "Full")
                radioButton_Full_Focus.Checked = true;
            else
                radioButton_TipTilt_Focus.Checked = true;


            radioButton_CO_Yes.Checked = Obscuration;


            // Circular and rectangular types are normalized to their hexagonal counterparts.
            // Checking FlatTop runs its handler, which forces SemiHexNo and disables the semi-hex
            // box. Any unrecognized type only selects Flat Top and leaves beamletType unchanged.
            if (beamletType == Main_Window.GaussianHex || beamletType == Main_Window.GaussianCircular)
            {
                radioButton_beamletType_Gaussian.Checked = true;
                beamletType = Main_Window.GaussianHex;
            }
            else if (beamletType == Main_Window.FlatTopHex || beamletType == Main_Window.FlatTopCircular || beamletType == Main_Window.FlatTopRectangular)
            {
                radioButton_beamletType_FlatTop.Checked = true;
                beamletType = Main_Window.FlatTopHex;
            }
            else if (IF.isSemiHexSubaperture(beamletType))
            {
                // Checking SemiHexYes runs its handler, which forces Gaussian, disables the AO box
                // and selects 0 actuators. For 0, 1 or 2 rings it rewrites beamletType to the
                // matching semi-hex variant, and it turns 0 rings into -1.
                radioButton_SemiHexYes.Checked = true;
                radioButton_beamletType_Gaussian.Checked = true; // only current option for semi-hex sub-apertures.
            }
            else
                radioButton_beamletType_FlatTop.Checked = true;

            // Only 0, 7, 19, 37, 61 and 91 have buttons. Any other count checks the 0 button
            // without firing its handler, because that button is already checked, so
            // pistonActuators keeps the passed count.
            if (PistonActuators == 0)
                radioButton_DM0.Checked = true;
            else if (PistonActuators == 7)
                radioButton_DM7.Checked = true;
            else if (PistonActuators == 19)
                radioButton_DM19.Checked = true;
            else if (PistonActuators == 37)
                radioButton_DM37.Checked = true;
            else if (PistonActuators == 61)
                radioButton_DM61.Checked = true;
            else if (PistonActuators == 91)
                radioButton_DM91.Checked = true;
            else
                radioButton_DM0.Checked = true;

            // Actuator settings are offered only for a single aperture with zero rings. The inner
            // boxes open only with actuators present, and the design box opens only in manual
            // mode.
            if (BeamletRings == 0)
            {
                groupBox_AO.Enabled = true;
                if (PistonActuators > 0)
                {
                    groupBox_AO2.Enabled = true;
                    if (manualActuatorValues)
                        groupBox_AO3.Enabled = true;
                    else
                        groupBox_AO3.Enabled = false;
                }
                else
                {
                    groupBox_AO2.Enabled = false;
                    groupBox_AO3.Enabled = false;
                }
            }
            else
                groupBox_AO.Enabled = false;


            // In automatic mode the passed actuator pitch and deviation are replaced by values
            // derived from the subaperture width, and the text boxes are overwritten.
            if (!manualActuatorValues)
            {
                actuatorRings = IF.findActuatorRings(pistonActuators);
                calculateAOValuesAndDisplay();
            }
            SPGD_Piston = new double[N];
            SPGD_tip_x = new double[N];
            SPGD_tilt_y = new double[N];
            // Draws the preview from the values passed in; later redraws happen only through
            // Update Image.
            drawInput();
            
        }



        /// <summary>
        /// Draws the preview with every per-subaperture disturbance zeroed (piston, tip, tilt,
        /// jitter and phase noise). It asks IF for the complex field on the radialVector and
        /// angleVector grid, takes its intensity and scales it from 0 to the maximum into a bitmap.
        /// </summary>
        private void drawInput()
        {
            double[] piston = new double[N];
            double[] tiltY = new double[N];
            double[] tipX = new double[N];
            
            double[] bucketSize = new double[2];
            double[] jitterAngle = new double[2];
            double[] subapertureJitterAngle = new double[2 * N];
            double[] relativePhaseNoise = new double[N];
            // A square array sized by MaxStrehlPhaseChanges + 1, passed with zero phase changes.
            double[,] strehlPhaseNoise = new double[MaxStrehlPhaseChanges + 1, MaxStrehlPhaseChanges + 1];
            int strehlPhaseChanges = 0;

            Meta.Numerics.Complex[,] input = IF.generateInputFieldInCartesianCoord(-1, beamletRings, beamletRingsInObscuration, subapertureRadius, hexApertureWidth, hexLensDiameter, pitch, 
                radialVector, angleVector, focusBeam, focusType, wavelength, range, beamletType, waistRadius, power, obscuration, obscurationRadius, RC, rectWidth, rectHeight, rect_Subapertures, false, piston,
                tipX, tiltY, 0, 0, 0, 0, false, jitterAngle, subapertureJitterAngle, relativePhaseNoise, strehlPhaseNoise, strehlPhaseChanges, false, 100, 0, 0, false);

            double[,] inputIntensity = MM.Intensity(ref input);
            double maximum = MM.Max(ref inputIntensity);
            Bitmap bitmap_output = DI.DrawMatrix(ref inputIntensity, 0, maximum, max_Radius, displayType, false, bucketSize, 0, linearIntensity, manBucketSize);

            // The previous preview bitmap is disposed before it is replaced, so repeated redraws
            // do not accumulate images.
            if (pictureBox2.Image != null) pictureBox2.Image.Dispose();
            pictureBox2.Image = bitmap_output;
        }

        private void button_Done_Click(object sender, EventArgs e)
        {
            Close();

        }


        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Derives actuator geometry so that actuatorRings + 0.5 pitches span half the subaperture
        /// width. With width 0.02 and 1 actuator ring, pitch = 0.01 / 1.5 ≈ 6.67E-3 and deviation =
        /// pitch / √2 ≈ 4.71E-3. It reads the hexApertureWidth field, which changes only when
        /// Update Image parses the text box.
        /// </summary>
        private void calculateAOValuesAndDisplay()
        {
            actuatorRings = IF.findActuatorRings(pistonActuators);

            actuatorPitch = hexApertureWidth / 2 / (actuatorRings + 0.5);
            actuatorSD = actuatorPitch / Math.Sqrt(2);
            textBox_ActuatorPitch.Text = String.Format("{0:0.00E0}", (actuatorPitch));
            textBox_ActuatorSD.Text = String.Format("{0:0.00E0}", actuatorSD);

        }

        /// <summary>
        /// If parsing fails, the message is shown and the preview is still redrawn from the fields
        /// updated before the failure.
        /// </summary>
        private void button_imageUpdate_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (beamletRings != -1)
                    beamletRings = Convert.ToInt32(numericUpDown_Rings.Value);

                pitch = Double.Parse(textBox_Pitch.Text);
                hexApertureWidth = Double.Parse(textBox_Width_of_Subapertures.Text);
                hexLensDiameter = Double.Parse(textBox_SemiHexLensDiameter.Text);
                waistRadius = Double.Parse(textBox_Beamlet_Radius.Text);
                obscurationRadius = Double.Parse(textBox_OC_radius.Text);
                focusBeam = radioButton_focus_Yes.Checked;

                // Semi-hex with zero rings is encoded as -1 rings, the same marker the SemiHexYes
                // handler uses.
                if (radioButton_SemiHexYes.Checked && numericUpDown_Rings.Value == 0)
                    beamletRings = -1; 
                else
                    beamletRings = Convert.ToInt32(numericUpDown_Rings.Value);


                if (radioButton_Full_Focus.Checked)
                    focusType = "Full";
                else
                    focusType = "Piston Tilt";


                // Neighbouring subapertures need at least 1 percent clearance. For example, width
                // 0.02 and pitch 0.015 become pitch 0.0202. A single aperture or semi-hex layout
                // has no neighbours, so it is not checked.
                if (pitch < 1.01 * hexApertureWidth && beamletRings > 0)
                {
                    pitch = 1.01 * hexApertureWidth;
                    textBox_Pitch.Text = String.Format("{0:0.00E00}", pitch);
                    MessageBox.Show("Pitch was too small so I adjusted it.", "Notice");
                }


                obscuration = radioButton_CO_Yes.Checked;
                beamletRingsInObscuration = 0;
                // Ring i spans radii from i·pitch − width/2 to i·pitch + width/2. An edge falling
                // inside that band, with a 2 percent margin, is moved just inside or just outside
                // the ring. For example, with pitch 0.04, width 0.02 and radius 0.032, i = 1 gives
                // a band of 0.0306 to 0.049. Since 0.032 < 0.035, the radius becomes 0.04 −
                // 0.01002 = 0.02998.
                if (beamletRings > 0 & obscuration)
                {
                    for (int i = 1; i <= beamletRings; i++)
                    {
                        if ((obscurationRadius > 1.02 * (i * pitch - hexApertureWidth / 2)) & (obscurationRadius < 0.98 * (i * pitch + hexApertureWidth / 2)))
                        {
                            if (obscurationRadius < (i * pitch - hexApertureWidth * 0.25))
                                obscurationRadius = i * pitch - hexApertureWidth * 0.501;
                            else
                                obscurationRadius = i * pitch + hexApertureWidth * 0.501;

                            textBox_OC_radius.Text = String.Format("{0:0.00E00}", obscurationRadius);
                            MessageBox.Show("The obscuration radius did not lie between two rings so I adjusted it.", "Notice");
                        }

                        // Runs after any adjustment, so the count ends at the largest ring that
                        // lies entirely inside the obscuration.
                        if (obscurationRadius > (i * pitch + hexApertureWidth / 2))
                            beamletRingsInObscuration = i;

                    }//for (int i=1; i<=beamletRings; i++)

                    // If every ring would be hidden, the edge is pulled to just inside the
                    // outermost ring, leaving that ring visible.
                    if (obscurationRadius > beamletRings * pitch + hexApertureWidth / 2)
                    {
                        obscurationRadius = beamletRings * pitch - hexApertureWidth * 0.501;
                        textBox_OC_radius.Text = String.Format("{0:0.00E00}", obscurationRadius);
                        MessageBox.Show("The obscuration was blocking all beamlets so I adjusted it down.", "Notice");
                        beamletRingsInObscuration = beamletRings - 1;
                    }

                }// if beamlet_rings>0 & center obscuration

            }//try
            catch (FormatException exc)
            {
                MessageBox.Show(exc.Message);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }

            Cursor = Cursors.WaitCursor;

            // N must be recomputed before drawInput because it sizes the arrays passed with
            // beamletRings. The -1 semi-hex marker is passed to IF as it is.
            N = IF.NumberOfSubapertures(beamletRings, 0);

            drawInput();

            Cursor = Cursors.Arrow;
        }



        /// <summary>
        /// Runs on both check and uncheck. SemiHexNo is checked first, because its handler sets
        /// GaussianHex, and FlatTopHex is then written over it. On uncheck, semi-hex is offered
        /// again only below 3 rings.
        /// </summary>
        private void radioButton_beamletType_FlatTop_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_beamletType_FlatTop.Checked)
            {
                radioButton_SemiHexNo.Checked = true;
                beamletType = Main_Window.FlatTopHex;
                groupBox_SemiHex.Enabled = false;
            }
            else
            {
                if (radioButton_SemiHexNo.Checked)
                {
                    beamletType = Main_Window.GaussianHex;
                    if (numericUpDown_Rings.Value < 3)
                        groupBox_SemiHex.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Changes beamletType only outside semi-hex mode; the semi-hex variants are set by the
        /// ring and SemiHexYes handlers.
        /// </summary>
        private void radioButton_beamletType_Gaussian_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_beamletType_Gaussian.Checked && radioButton_SemiHexNo.Checked)
                beamletType = Main_Window.GaussianHex;
            else if (radioButton_beamletType_FlatTop.Checked && radioButton_SemiHexNo.Checked)
                beamletType = Main_Window.FlatTopHex;
        }

        private void radioButton_CO_No_CheckedChanged_1(object sender, EventArgs e)
        {
            obscuration = false;
        }

        private void radioButton_CO_Yes_CheckedChanged_1(object sender, EventArgs e)
        {
            obscuration = true;
        }

        private void radioButton_Full_Focus_CheckedChanged_1(object sender, EventArgs e)
        {
            focusType = "Full";
        }

        private void radioButton_TipTilt_Focus_CheckedChanged_1(object sender, EventArgs e)
        {
            focusType = "Piston Tilt";
        }

        private void radioButton_focus_Yes_CheckedChanged(object sender, EventArgs e)
        {
            focusBeam = true;
        }

        private void radioButton_focus_No_CheckedChanged(object sender, EventArgs e)
        {
            focusBeam = false;
        }



        /// <summary>
        /// The spinner maximum is 6 in the designer. Counts 0, 1 and 2 allow semi-hex and pick the
        /// variants named 3, 7 and 19. Above 2, semi-hex is switched off. Any count above 0
        /// disables actuators and selects 0.
        /// </summary>
        private void numericUpDown_Rings_ValueChanged_1(object sender, EventArgs e)
        {
            if (numericUpDown_Rings.Value == 0)
            {
                if (radioButton_SemiHexNo.Checked)
                    groupBox_AO.Enabled = true;
                // Zero is stored here even in semi-hex mode; Update Image turns it into -1 before
                // drawing.
                beamletRings = 0;

                if (radioButton_SemiHexYes.Checked)
                    beamletType = Main_Window.GaussianSemiHex3;
            }
            else if (numericUpDown_Rings.Value == 1)
            {
                groupBox_SemiHex.Enabled = true;
                beamletRings = 1;
                if (radioButton_SemiHexYes.Checked)
                    beamletType = Main_Window.GaussianSemiHex7;
            }
            else if (numericUpDown_Rings.Value == 2)
            {
                groupBox_SemiHex.Enabled = true;
                beamletRings = 2;
                if (radioButton_SemiHexYes.Checked)
                    beamletType = Main_Window.GaussianSemiHex19;
            }

            if (numericUpDown_Rings.Value > 2)
            {
                groupBox_SemiHex.Enabled = false;
                radioButton_SemiHexNo.Checked = true;
            }

            if ((numericUpDown_Rings.Value) > 0)
            {
                groupBox_AO.Enabled = false;
                radioButton_DM0.Checked = true;
            }
        }

        /// <summary>
        /// With no actuators, both the automatic choice and the actuator-design inputs are
        /// disabled.
        /// </summary>
        private void radioButton_DM0_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_DM0.Checked)
            {
                pistonActuators = 0;
                groupBox_AO2.Enabled = false;
                groupBox_AO3.Enabled = false;
            }
        }

        /// <summary>
        /// Each actuator-count handler follows this pattern. In automatic mode it recomputes pitch
        /// and deviation for the new count; in manual mode it opens the typed inputs.
        /// </summary>
        private void radioButton_DM7_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_DM7.Checked)
            {
                pistonActuators = 7;
                groupBox_AO2.Enabled = true;
                if (!manualActuatorValues)
                    calculateAOValuesAndDisplay();
                else groupBox_AO3.Enabled = true;
            }
        }

        private void radioButton_DM19_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_DM19.Checked)
            {
                pistonActuators = 19;
                groupBox_AO2.Enabled = true;
                if (!manualActuatorValues)
                    calculateAOValuesAndDisplay();
                else groupBox_AO3.Enabled = true;
            }
        }

        private void radioButton_DM37_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_DM37.Checked)
            {
                pistonActuators = 37;
                groupBox_AO2.Enabled = true;
                if (!manualActuatorValues)
                    calculateAOValuesAndDisplay();
                else groupBox_AO3.Enabled = true;
            }
        }

        private void radioButton_DM61_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_DM61.Checked)
            {
                pistonActuators = 61;
                groupBox_AO2.Enabled = true;
                if (!manualActuatorValues)
                    calculateAOValuesAndDisplay();
                else groupBox_AO3.Enabled = true;
            }
        }

        private void radioButton_DM91_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_DM91.Checked)
            {
                pistonActuators = 91;
                groupBox_AO2.Enabled = true;
                if (!manualActuatorValues)
                    calculateAOValuesAndDisplay();
                else groupBox_AO3.Enabled = true;
            }
        }

        /// <summary>
        /// Switching to automatic recomputes the values immediately and overwrites anything typed
        /// in the actuator text boxes.
        /// </summary>
        private void radioButton_YesAutoAO_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_YesAutoAO.Checked)
            {
                manualActuatorValues = false;
                calculateAOValuesAndDisplay();
                groupBox_AO3.Enabled = false;
            }
        }

        private void radioButton_NoAutoAO_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_NoAutoAO.Checked)
            {
                manualActuatorValues = true;
                groupBox_AO3.Enabled = true;
            }
        }

        /// <summary>
        /// Semi-hex is offered only with Gaussian beamlets and without actuators. A count of 0
        /// rings becomes the -1 marker.
        /// </summary>
        private void radioButton_SemiHexYes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_SemiHexYes.Checked)
            {
                radioButton_beamletType_Gaussian.Checked = true;
                groupBox_AO.Enabled = false;
                radioButton_DM0.Checked = true;

                if (beamletRings == 0)
                {
                    beamletType = Main_Window.GaussianSemiHex3;
                    beamletRings = -1;
                }
                else if (beamletRings == 1)
                    beamletType = Main_Window.GaussianSemiHex7;
                else if (beamletRings == 2)
                    beamletType = Main_Window.GaussianSemiHex19;
            }
        }

        /// <summary>
        /// Always resets the type to GaussianHex; the Flat Top handler writes FlatTopHex
        /// afterwards. The -1 marker returns to 0, and actuators are re-offered only at zero rings.
        /// </summary>
        private void radioButton_SemiHexNo_CheckedChanged(object sender, EventArgs e)
        {

            if (radioButton_SemiHexNo.Checked)
            {
                beamletType = Main_Window.GaussianHex;
                if (beamletRings == -1)
                    beamletRings = 0;

                if (numericUpDown_Rings.Value == 0)
                    groupBox_AO.Enabled = true;

            }
        }

    }//public partial class Structure_HexBeamlets 
}//namespace WindowsFormsApplication1
