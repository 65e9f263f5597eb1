/*
 * Handles the main window's display options, the beam-radius and parametric-study dialogs, the
 * resolution setting, and saving and loading the complex field as text. Resolution is stored as a
 * name from "Low" to "Very High". setRadialDimensions turns that name into source and target
 * radial lengths in proportion to the two window radii. testAndResetResolution steps the name
 * until both lengths lie in 51..401, and findResolution derives the name back from the smaller
 * length. The exporter writes a header and then the square Cartesian output field one row per
 * line, and the importer reads that layout into InputField after rebuilding the arrays and the
 * turbulence or coefficients. Display handlers set shared flags such as DisplayBucket,
 * LinearIntensity and DisplayThreshold and then redraw the images.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Management;
using Meta.Numerics;
using Meta.Numerics.Matrices;
using Meta.Numerics.Functions;
using Meta.Numerics.Statistics.Distributions;
using Meta.Numerics.Statistics;
using StringParsing;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// This is the main window for this program.
    /// </summary>
    public partial class Main_Window : System.Windows.Forms.Form
    {
        #region Members
        private static int MaxQ = 100;
        private static string LicenseCodeEnd = "2";
        private static string LicenseCodeFile = "AHEFSPROP";
        private static int TrialPeriod = 0;
        /// <summary>
        /// Speed of light in metres per second, rounded to 3e8; Planck's constant below is in
        /// joule-seconds.
        /// </summary>
        private static double SpeedOfLight = 300000000;
        private static double PlancksConstant = 6.626e-34;

        /// <summary>
        /// Angular sample counts for each resolution. High shares Normal's 201 and Very High shares
        /// 401, so unlike the radial counts these values cannot identify a resolution.
        /// </summary>
        private static int LowResAngDim = 101;
        private static int NormalResAngDim = 201;
        private static int HighResAngDim = 201;
        private static int VeryHighAngDim = 401;
        private static int HighestResAngDim = 401;

        /// <summary>
        /// Radial sample counts for each resolution setting. The full Cartesian side is 2*N-1, so
        /// 101 gives 201 points. These four values must stay distinct, because findResolution maps a
        /// radial length back to a resolution name.
        /// </summary>
        private static int LowResRadDim = 51;
        private static int NormalResRadDim = 101;
        private static int HighResRadDim = 201;
        private static int VeryHighRadDim = 401;

        /// <summary>
        /// Public label strings for beam layouts. C# string == compares contents, so the text
        /// itself is the identity and must change together with anything that matches on it.
        /// </summary>
        public static string FlatTopCircular = "Flat Top";
        public static string GaussianCircular = "Gaussian";
        public static string FlatTopRectangular = "Rectangular";
        public static string GaussianHex = "Gaussian Hex"; 
        public static string GaussianSemiHex3 = "Gaussian SemiHex3"; 
        public static string GaussianSemiHex7 = "Gaussian SemiHex7"; 
        public static string GaussianSemiHex19 = "Gaussian SemiHex19"; 
        public static string FlatTopHex = "Flat Top Hex"; 
        public static string PlanarWaveguide = "P-Waveguide";

        /// <summary>
        /// Solution-type labels. In this file SolutionType is compared with Fresnel and Fraunhofer
        /// to skip turbulence regeneration and to block field import or export.
        /// </summary>
        private static string HE_BPM = "HE-BPM";
        private static string FFT_BPM = "FFT-BPM";
        private static string FD_BPM = "FD-BPM"; 
        private static string Fresnel = "Fresnel"; 
        private static string Fraunhofer = "Fraunhofer"; 
        private static string EMA = "EMA"; 

        /// <summary>
        /// Resolution names. The Resolution dialog's constructor compares against the same literal
        /// strings, so renaming one here leaves that dialog opening with no button checked.
        /// </summary>
        private static string Low_Res = "Low";
        private static string Normal_Res = "Normal";
        private static string High_Res = "High";
        private static string Very_High_Res = "Very High"; 
        #endregion

        #region My functions

        /// <summary>
        /// Samples the first element of BeamSpotRadius at 201 evenly spaced distances from 0 to Z
        /// and shows the curve in the BeamRadius dialog. A focused beam with beamlet rings, or with
        /// a Full focus type, passes Z as the focal distance. Otherwise 1e30 is passed as a very
        /// large focal distance.
        /// </summary>
        private void button_BeamRadius_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            //stuff that only needs to be done once follows:
            double[] BeamRadiusVector = new double[201];

            //find radius of beamlets
            double z = 0;
            // With 201 samples, a step of Z/200 puts the last sample at Z. For example, Z = 1000
            // gives z = 0, 5, 10, ..., 1000.
            double Increment = Z / 200.0;
            for (int i = 0; i < 201; ++i)
            {
                if ((FocusBeam && BeamletRings != 0) || (FocusBeam && FocusType == Full))
                    BeamRadiusVector[i] = BeamSpotRadius(z,Z,true)[0];
                else
                    BeamRadiusVector[i] = BeamSpotRadius(z, 1e30, true)[0];
                z += Increment;
            }
            BeamRadius beamRadius;
            // The dialog gets the larger window, either the source (Max_Radius with RadialVector)
            // or the target (Max_RadiusAtTarget with RadialVectorAtTarget). When the two radii are
            // equal, the target window is used.
            if (Max_Radius > Max_RadiusAtTarget)
            {
                beamRadius = new BeamRadius(Z, BeamRadiusVector, Max_Radius, RadialVector, BeamSpotRadius(Z, Z, true));
                // The dialog result is ignored; ShowDialog only blocks until the user closes the
                // plot.
                if (beamRadius.ShowDialog() == DialogResult.OK){ }
            }
            else
            {
                beamRadius = new BeamRadius(Z, BeamRadiusVector, Max_RadiusAtTarget, RadialVectorAtTarget, BeamSpotRadius(Z, Z, true));
                if (beamRadius.ShowDialog() == DialogResult.OK) { }
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Chooses the x-axis range and units for the current ParametricStudyType and opens
        /// ParametricStudyPlot with the stored ParamStudyData. A study type not matched below
        /// leaves the range at 0..0 with empty units.
        /// </summary>
        private void button_Param_Study_Click_1(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
      //we need appropriate ranges to show user
            string XAxisUnits = "";
            double XAxisMin = 0;
            double XAxisMax = 0;
            // Most axes start at 0. Beam quality starts at 1, pitch at the current Pitch, and
            // range at MinRange.
            if (ParametricStudyType == PIBvsApertureJitter)
            {
                XAxisMax = MaxApertureJitter;
                XAxisUnits = "radians";
            }
            else if (ParametricStudyType == PIBvsBeamletJitter)
            {
                XAxisMax = MaxSubapertureJitter;
                XAxisUnits = "radians";
            }
            else if (ParametricStudyType == PIBvsRelativePhaseNoise)
            {
                XAxisMax = MaxRelativePhaseNoise;
                XAxisUnits = "waves";
            }
            else if (ParametricStudyType == PIBvsBeamletBQ)
            {
                XAxisMin = 1;
                XAxisMax = MaxBeamletBeamQuality;
                XAxisUnits = "M^2";
            }
            else if (ParametricStudyType == PIBvsTurbulence)
            {
                XAxisMax = MaxTurbulence;
                XAxisUnits = "Cn^2";
            }
            else if (ParametricStudyType == PIBvsPitch)
            {
                XAxisMin = Pitch;
                XAxisMax = MaxPitch;
                XAxisUnits = "meters";
            }
            else if (ParametricStudyType == PIBvsRange)
            {
                XAxisMin = MinRange;
                XAxisMax = MaxRange;
                XAxisUnits = "meters";
            }
            else if (ParametricStudyType == "Bucket Power vs N" || ParametricStudyType == PIBvsN)
            {
                XAxisMin = 0;
                XAxisMax = 40;
                XAxisUnits = "N";
            }
            else if (ParametricStudyType == PIBvsGaussianBeamRadius)
            {
                XAxisMin = MinGaussianRadius;
                XAxisMax = MaxGaussianRadius;
                XAxisUnits = "meters";
            }
            else if (ParametricStudyType == "PIB (Instantaneous) vs Sample")
            {
                // The axis spans the number of stored study samples.
                XAxisMin = 0;
                XAxisMax = ParamStudyDataPoints;
                XAxisUnits = "Samples";
            }

            // The reference power is the power in the output window. When PIB is based on the
            // source, or when the study varies the Gaussian radius, the power in the target plane
            // is used instead.
            double PIB = PowerInOutputWindow;
            if (radioButton_PIB_S.Checked || ParametricStudyType == PIBvsGaussianBeamRadius)
                PIB = PowerInTargetPlane;
            
            double[] TargetSize = new double[2];
            // A zero first element means the bucket size has not been computed yet, so it is
            // filled from findSpotSize(Z) before plotting.
            if (Bucket_PS[0] == 0)
                Bucket_PS = findSpotSize(Z);
            ParametricStudyPlot plot = new ParametricStudyPlot(ParamStudyData,ParametricStudyType,
                XAxisUnits,Bucket_PS,ManSpotSize,PIB,PowerPerBeamlet, XAxisMin, XAxisMax, findSubApertureRadius());
            if(plot.ShowDialog() == DialogResult.OK){}

            this.Cursor = Cursors.Arrow;
        }
        //button_Param_Study_Click

        private void radioButton_display_bucket_yes_CheckedChanged_1(object sender, System.EventArgs e)
        {
            // Both bucket radio handlers run when the selection moves, and each sets DisplayBucket
            // from its own button so the two agree. Each handler then redraws the target image at
            // the unscaled spot size.
            if (this.radioButton_display_bucket_yes.Checked)
            {
                DisplayBucket = true;
            }
            else
            {
                DisplayBucket = false;
            }
            displayBucket(1.0);
        }

        private void radioButton_display_bucket_no_CheckedChanged_1(object sender, System.EventArgs e)
        {
            if (this.radioButton_display_bucket_no.Checked)
                DisplayBucket = false;
            else
                DisplayBucket = true;

            displayBucket(1.0);
        }

        /// <summary>
        /// Redraws the target-plane intensity image. The spot size from findSpotSize(Z) is
        /// multiplied by ratio, so 1.0 leaves it unchanged and 0.5 halves it. Threshold is the peak
        /// from MM.Max times DisplayThreshold; for example, a peak of 2.0 and a threshold of 0.25
        /// give 0.5.
        /// </summary>
        private void displayBucket(double ratio)
        {
            // SpotSize is a field, so the scaled value stays in place after this call returns.
            SpotSize = findSpotSize(Z);
            SpotSize = MM.Mult(SpotSize, ratio);
            double Threshold = MM.Max(ref OutXYIntensity) * DisplayThreshold;

            imageBox3.Image = DI.DrawMatrix(ref OutXYIntensity, 0, Threshold,
                Max_RadiusAtTarget, DisplayType, DisplayBucket, SpotSize,
                BucketXOffset, LinearIntensity, ManSpotSize);
        }

        private void button_spot_size_Click_1(object sender, System.EventArgs e)
        {
            // Toggles manual spot size. Turning it off recomputes the spot from the field. Turning
            // it on stores twice each of the two components from BeamSpotRadius(Z, Z, false), so a
            // component of 0.01 becomes 0.02. Either way the parametric study button is disabled
            // and the bucket image is redrawn if it is shown.
            if (ManSpotSize)
            {
                ManSpotSize = false;
                findAndDisplaySpotSizeAndPowerInLobe(ref OutXYIntensity, true);
            }
            else
            {
                this.ManualSpotSize[0] = 2.0 * BeamSpotRadius(Z, Z, false)[0];
                this.ManualSpotSize[1] = 2.0 * BeamSpotRadius(Z, Z, false)[1];
                ManSpotSize = true;
                findAndDisplaySpotSizeAndPowerInLobe(ref OutXYIntensity, false);
            }
            button_Param_Study.Enabled = false;
            if (DisplayBucket)
                displayBucket(1.0);
        }//button_spot_size_Click

        private void radioButton_PIB_T_CheckedChanged_1(object sender, System.EventArgs e)
        {
            // Each PIB radio handler sets PIBBasedOnSource from its own button and recomputes on
            // every CheckedChanged. One selection change therefore runs
            // findAndDisplaySpotSizeAndPowerInLobe twice, once from each button.
            if (radioButton_PIB_T.Checked)
                PIBBasedOnSource = false;
            else
                PIBBasedOnSource = true;
            findAndDisplaySpotSizeAndPowerInLobe(ref OutXYIntensity, true);
        }

        private void radioButton_PIB_S_CheckedChanged_1(object sender, System.EventArgs e)
        {
            if (radioButton_PIB_S.Checked)
                PIBBasedOnSource = true;
            else
                PIBBasedOnSource = false;
            findAndDisplaySpotSizeAndPowerInLobe(ref OutXYIntensity, true);
        }

        private void radioButton_Gray_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the button that became checked acts, so each colour change redraws once.
            // Propagate is disabled while DrawImages runs and enabled again afterwards.
            if (radioButton_Gray.Checked)
            {
                button_Propagate.Enabled = false;
                DisplayType = "Grayscale";
                DrawImages(true);
                button_Propagate.Enabled = true;
            }
        }
        private void radioButton_Color_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton_Color.Checked)
            {
                button_Propagate.Enabled = false;
                DisplayType = "Color";
                DrawImages(true);
                button_Propagate.Enabled = true;
            }
        }

        private void radioButton_NonLinearI_CheckedChanged_1(object sender, System.EventArgs e)
        {
            // LinearIntensity is the scaling flag that displayBucket and the threshold handler
            // pass to DI.DrawMatrix. Only the newly checked button redraws.
            if (radioButton_NonLinearI.Checked)
            {
                LinearIntensity = false;
                button_Propagate.Enabled = false;
                DrawImages(false);
                button_Propagate.Enabled = true;
            }
        }

        private void radioButton_LinearI_CheckedChanged_1(object sender, System.EventArgs e)
        {
            if (radioButton_LinearI.Checked)
            {
                LinearIntensity = true;
                button_Propagate.Enabled = false;
                DrawImages(false);
                button_Propagate.Enabled = true;
            }
        }

        private void hScrollBar_display_threshold_Scroll_1(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The scroll value is divided by 100, so a value of 25 sets the threshold to 0.25 of
            // each image's own peak. The target image is drawn with the bucket and its offset; the
            // source image is drawn over Max_Radius with the bucket off and zero offset.
            DisplayThreshold = this.hScrollBar_display_threshold.Value / 100.0;

            double[] TargetSize = findSpotSize(Z); 
            
            double Threshold = MM.Max(ref OutXYIntensity) * DisplayThreshold;
            imageBox3.Image = DI.DrawMatrix(ref OutXYIntensity, 0, Threshold,
                        Max_RadiusAtTarget, DisplayType,DisplayBucket,TargetSize,BucketXOffset,LinearIntensity, ManSpotSize);
            
            Threshold = MM.Max(ref InXYIntensity) * DisplayThreshold;
            imageBox1.Image = DI.DrawMatrix(ref InXYIntensity, 0, Threshold,
                                Max_Radius, DisplayType, false, TargetSize, 0,LinearIntensity, ManSpotSize);
            
        }//hScrollBar_display_threshold_Scroll_1

        private void timer_Done_Tick(object sender, System.EventArgs e)
        {
            // Disabling the timer first makes it fire only once per run. The handler then restores
            // the controls, shows Done, plays a sound and hides both progress bars.
            timer_Done.Enabled = false;   
            button_Propagate.Enabled = true;
            displayTextOnMainWindow();
      StatusInfo(Color.White, Color.Green, "Done");
            System.Media.SystemSounds.Exclamation.Play();
            this.Cursor = Cursors.Arrow;
            progressBar1.Visible = false;
            progressBar2.Visible = false;
        }

        private void timer_Phase_Plates_Tick(object sender, System.EventArgs e)
        {
            // This handler fires once and then starts timer_Done, so the end of a run goes phase
            // plates first, then Done. New turbulence is generated only when the solution type is
            // neither Fresnel nor Fraunhofer, Cn2 is positive, SPGD is off and turbulence is not
            // frozen.
            timer_Phase_Plates.Enabled = false;
            //new phase plates need to be set after each iteration because of turbulence
            if (SolutionType != Fresnel && SolutionType != Fraunhofer)
            {
                if (Cn2 > 0 && !SPGD && !FreezeTurbulence) generateNewTurbulence(Q, false);
            }
            timer_Done.Enabled = true;
        }

        private void linkLabel1_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Starts the link's LinkData through the shell; the `as` cast yields null unless
            // LinkData is a string.
            System.Diagnostics.Process.Start(e.Link.LinkData as string);

        }

        private void Main_Window_Resize(object sender, System.EventArgs e)
        {
            // Re-centres groupBox_overall in the resized window and moves pictureBox1 so it stays
            // a fixed distance from the right edge at its current height.
            groupBox_overall.Location = new Point((this.Width / 2) - (groupBox_overall.Width / 2) - 9, (this.Height / 2) - (groupBox_overall.Height / 2) - 8);
            pictureBox1.Location = new System.Drawing.Point(this.Width - 146, pictureBox1.Location.Y);
        }
        //Main_Window_Resize

        #endregion //My functions

        #region Menu Functions
        private void resolutionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The menu does nothing while SPGD runs unpaused. An imported field is refused because
            // its source grid size is fixed by the file.
            if (SPGD && !Pause) return;
            if (UsingImportedField)
            {
                MessageBox.Show("This option is not supported while using an Imported Field because the resolution of the input is fixed. You can change the resolution of the output using Step 1.", Notice);
                return;
            }
            StatusInfo(Color.White, Color.DarkGray, "Changing Resolution");
            // The dialog opens with the current resolution preselected.
            Resolution resolution = new Resolution(Resolution);
            if (resolution.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    button_Propagate.Enabled = false;
                    button_PIB_Curve.Enabled = false;
                    // TempDim keeps the old source radial length, so Initialize runs only if that
                    // length changes. A change to the target length or the angular count alone
                    // does not reinitialise.
                    int TempDim = RadialVectorLen;
                    if (resolution.radioButton_Low.Checked)
                    {
                        Resolution = Low_Res;
                        // AngleVectorLen is set only here, from the dialog choice; the later steps
                        // adjust Resolution and the radial lengths but leave it as chosen.
                        AngleVectorLen = LowResAngDim;
                    }
                    else if (resolution.radioButton_Normal.Checked)
                    {
                        Resolution = Normal_Res;
                        AngleVectorLen = NormalResAngDim;
                    }
                    else if (resolution.radioButton_High.Checked)
                    {
                        Resolution = High_Res;
                        AngleVectorLen = HighResAngDim;
                    }
                    else if (resolution.radioButton_VeryHigh.Checked)
                    {
                        Resolution = Very_High_Res;
                        AngleVectorLen = VeryHighAngDim;
                    }
                    // The order matters: lengths come from the chosen name first, then they are
                    // clamped, and only then compared with TempDim.
                    setRadialDimensions(Resolution);
                    testAndResetResolution();
                    if (TempDim != RadialVectorLen)
                    {
                        Initialize(true);
                    }
                    ProjectSaved = false;
                }
                catch (FormatException FE)
                {
                    MessageBox.Show(FE.Message);
                }
                catch (Exception E)
                {
                    MessageBox.Show(E.Message);
                }
            }
            // This runs whether the dialog returned OK or Cancel.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
            displayTextOnMainWindow();
        }//resolutionToolStripMenuItem_Click

        /// <summary>
        /// Steps the resolution down until both radial lengths are at most 401 or Low is reached,
        /// then up until both are at least 51, and finally refreshes the resolution name from the
        /// lengths.
        /// </summary>
        private void testAndResetResolution()
        {
            bool Problem = false;
            //test that selected resolution is not too high or too low for your settings
            while ((RadialVectorLen > VeryHighRadDim || RadialVectorLenAtTarget > VeryHighRadDim) && Resolution != Low_Res)
            {
                decreaseResolutionByOneStep();
                setRadialDimensions(Resolution);
                // After setRadialDimensions, the smaller of the two lengths equals the base count,
                // so findResolution re-derives the same name the loop just stepped to.
                findResolution();
                Problem = true; 
            }
            // This loop steps up until both lengths are at least 51.
            while (RadialVectorLen < LowResRadDim || RadialVectorLenAtTarget < LowResRadDim)
            {
                increaseResolutionByOneStep();
                setRadialDimensions(Resolution);
                findResolution();
                Problem = true;
            }
            findResolution();
            if (Problem)
                MessageBox.Show("This resolution was too high or too low for current settings so I changed it.", Warning);
        }//testAndResetResolution

        /// <summary>
        /// Moves one level up; Very High and any unrecognised name are left unchanged.
        /// </summary>
        private void increaseResolutionByOneStep()
        {
            if (Resolution == Low_Res)
                Resolution = Normal_Res;
            else if (Resolution == Normal_Res)
                Resolution = High_Res;
            else if (Resolution == High_Res)
                Resolution = Very_High_Res;
        }
        /// <summary>
        /// Moves one level down; Low and any unrecognised name are left unchanged.
        /// </summary>
        private void decreaseResolutionByOneStep()
        {
            if (Resolution == Very_High_Res)
                Resolution = High_Res;
            else if (Resolution == High_Res)
                Resolution = Normal_Res;
            else if (Resolution == Normal_Res)
                Resolution = Low_Res;
        }

        /// <summary>
        /// Gives the base count to the window with the smaller radius and scales the other so that
        /// (length - 1) / radius is the same for both. An unrecognised name falls back to Normal's
        /// 101. Convert.ToInt32 rounds to the nearest integer, with ties going to even.
        /// </summary>
        private void setRadialDimensions(string resolution)
        {
            int baseDim = NormalResRadDim;
            if (resolution == Low_Res)
                baseDim = LowResRadDim;
            else if (resolution == Normal_Res)
                baseDim = NormalResRadDim;
            else if (resolution == High_Res)
                baseDim = HighResRadDim;
            else if (resolution == Very_High_Res)
                baseDim = VeryHighRadDim;

            double Scaling = Max_RadiusAtTarget / Max_Radius;

            // Example: base 101, Max_Radius 0.1 and Max_RadiusAtTarget 0.2 give Scaling 2. The
            // source length is 101 and the target length is 100 * 2 + 1 = 201, so both windows
            // have 100 intervals per 0.1 of radius.
            if (Scaling == 1.0)
            {
                RadialVectorLen = baseDim;
                RadialVectorLenAtTarget = baseDim;
            }
            else if (Scaling < 1.0)
            {
                RadialVectorLenAtTarget = baseDim;
                RadialVectorLen = Convert.ToInt32((baseDim - 1) / Scaling) + 1;
            }
            else if (Scaling > 1.0)
            {
                RadialVectorLen = baseDim;
                RadialVectorLenAtTarget = Convert.ToInt32((baseDim - 1) * Scaling) + 1;
            }
        }//setRadialDimensions

        /// <summary>
        /// For an imported field the source length is fixed. The target length comes from an
        /// integer multiple or divisor of the source length and is clamped to 51..401. When
        /// clamped, Max_RadiusAtTarget is reset to Delta times the intervals, so the target spacing
        /// stays Delta.
        /// </summary>
        private void setRadialDimensionsForImportedField(string resolution)
        {
            double Scaling = Max_RadiusAtTarget / Max_Radius;
            //we need to account for the user possibly resizing the field after
            //an import, so we need this calculation now.
            int BaseDim = (InputField.GetLength(0) - 1) / 2 + 1;
            bool Problem = false;
            if (Scaling == 1.0)
            {
                RadialVectorLenAtTarget = BaseDim;
            }
            else if (Scaling < 1.0)
            {
                // The inverse ratio is rounded, so a ratio of 0.3 gives 1/0.3 = 3.33, a factor of
                // 3. With a source of 201 and a factor of 5, the target would be 200/5 + 1 = 41,
                // which is below 51, so it is raised to 51 and Max_RadiusAtTarget becomes Delta *
                // 50.
                int ScaleFactor = Convert.ToInt32(1.0 / Scaling);
                RadialVectorLenAtTarget = (RadialVectorLen - 1) / ScaleFactor + 1;
                if (RadialVectorLenAtTarget < LowResRadDim)
                {
                    RadialVectorLenAtTarget = LowResRadDim;
                    Max_RadiusAtTarget = Delta * (LowResRadDim - 1);
                    Problem = true;
                }
            }
            else if (Scaling > 1.0)
            {
                // Example: a source of 201 with a factor of 3 gives 601, which is above 401, so
                // the target becomes 401 and Max_RadiusAtTarget becomes Delta * 400.
                int ScaleFactor = Convert.ToInt32(Scaling);
                RadialVectorLenAtTarget = (RadialVectorLen - 1) * ScaleFactor + 1;
                if (RadialVectorLenAtTarget > VeryHighRadDim)
                {
                    RadialVectorLenAtTarget = VeryHighRadDim;
                    Max_RadiusAtTarget = Delta * (VeryHighRadDim - 1);
                    Problem = true;
                }
            }
            //at this point it is possible that the target dimension were
            //out of bounds, so we need to correct them.
            if (Problem)
                MessageBox.Show("The target window dimension was not correct for this resolution so I changed it.", Warning);
            findResolution();
        }

        private void findResolution()
        {
            // The value returned by smallest for the two lengths is matched against the four
            // radial counts; if it matches none, Resolution keeps its previous value.
            int lowest = smallest(RadialVectorLen, RadialVectorLenAtTarget);
            if (lowest == LowResRadDim)
                Resolution = Low_Res;
            else if (lowest == NormalResRadDim)
                Resolution = Normal_Res;
            else if (lowest == HighResRadDim)
                Resolution = High_Res;
            else if (lowest == VeryHighRadDim)
                Resolution = Very_High_Res;
        }//findResolution

        private void saveOutputAsTextFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The file holds the header line "Output Field File", the side 2N - 1,
            // Max_RadiusAtTarget, and then one line per row with each element's ToString followed
            // by a space. The importer splits elements at '(', ',' and ')', so a saved file reads
            // back only if that is the form the elements take.
            if (SolutionType == Fraunhofer)
            {
                MessageBox.Show("You cannot export a field file while using the Fraunhofer solution type.", Notice);
                return;
            }
            button_Propagate.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            StatusInfo(Color.White, Color.Blue, "Saving File");
            this.Invalidate();
            string FileName = textBox_Project_Name.Text;
            FileName = StrParse.removeCharacter(FileName, '.', '_');
            SaveFileDialog FileDiag = new SaveFileDialog();
            FileDiag.Filter = "Text files (*.txt)|*.txt";  
            FileDiag.DefaultExt = "txt";
            FileDiag.AddExtension = true;
            FileDiag.OverwritePrompt = true;
            FileDiag.ValidateNames = true;
            // The default file name is the project name with "O" appended.
            FileDiag.FileName = FileName+"O";
            if (FileDiag.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    int Dimension = 0;
                    // For example, a target radial length of 201 gives a 401 by 401 output.
                    Dimension = 2 * RadialVectorLenAtTarget - 1;
                    
                    string FileString = FileDiag.FileName;
                    string TextString = "";
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(FileString))
                    {
                        file.WriteLine("Output Field File");
                        file.WriteLine(Dimension.ToString());
                        file.WriteLine(Max_RadiusAtTarget.ToString());
                        for (int i = 0; i < Dimension; ++i)
                        {
                            for (int j = 0; j < Dimension; ++j)
                            {
                                // A row is built in TextString and cleared after writing, so each
                                // line of the file holds exactly one row.
                                TextString = TextString + OutputField[i, j].ToString() + " ";
                            }
                            file.WriteLine(TextString);
                            TextString = "";
                        }
                    }
                }
                catch (Exception E)
                {
                    MessageBox.Show(E.Message);
                }
            }
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
            this.Cursor = Cursors.Default;
        }//saveOutputAsTextFileToolStripMenuItem_Click

        private void importInputFromTextFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // && binds tighter than ||, so SPGD blocks the import only when it is not paused; each
            // of the other conditions blocks on its own.
            if (SPGD && !Pause || SolutionType == Fresnel || SolutionType == Fraunhofer || FreezeTurbulence || ParametricStudyType != "None")
            {
                MessageBox.Show("You cannot import a field file while using parametric studies, SPGD or frozen turbulence, or the Fresnel or Fraunhofer solution type.", Notice);
                return;
            }
            button_Propagate.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            this.Invalidate();
            DialogResult Result = DialogResult.None;
            Result = DialogResult.Yes;
            // When the project is already saved, the import goes ahead without asking.
            if (!ProjectSaved)
                Result = MessageBox.Show("You have not saved your current project. Are you sure you want to open a different input field?", "Confirm", MessageBoxButtons.YesNo);
            if (Result == DialogResult.Yes)
            {
                StatusInfo(Color.White, Color.Blue, "Opening File");
                OpenFileDialog FileDiag = new OpenFileDialog();
                FileDiag.Filter = "Text files (*.txt)|*.txt";
                FileDiag.CheckFileExists = true;
                FileDiag.CheckPathExists = true;
                int Count = 0;
                int Count2 = 0;
                int NewDimension = 0;
                double NewRadius = 0;
                if (FileDiag.ShowDialog() == DialogResult.OK)
                {
                    string LineText; 
                    string FileString = FileDiag.FileName;
                    try
                    {
                        using (System.IO.StreamReader SR = new System.IO.StreamReader(FileString))
                        {
                            LineText = SR.ReadLine();
                            // The first line must exactly match the header the exporter writes.
                            if (LineText != "Output Field File")
                            {//we only allow the import of these type of text files
                                MessageBox.Show("This is not an external field file.", Notice);
                                SR.Close();
                                StatusInfo(Color.White, Color.PowderBlue, "");
                                button_Propagate.Enabled = true;
                                this.Cursor = Cursors.Default;
                                return;//we're done.
                            }
                            //change the resolution and RadialVectorLenAtTarget so they
                            //conform with the dimension
                            LineText = SR.ReadLine();
                            NewDimension = Convert.ToInt32(LineText);
                            LineText = SR.ReadLine();
                            NewRadius = Convert.ToDouble(LineText);
                            // The stored side is converted back to a radial length; for example,
                            // 401 becomes 201, which is High.
                            NewDimension = (NewDimension - 1) / 2 + 1;
                         
                            // Only the four radial counts are accepted; a side of 301 gives 151
                            // and is rejected.
                            if (NewDimension == LowResRadDim)
                                Resolution = Low_Res;
                            else if (NewDimension == NormalResRadDim)
                                Resolution = Normal_Res;
                            else if (NewDimension == HighResRadDim)
                                Resolution = High_Res;
                            else if (NewDimension == VeryHighRadDim)
                                Resolution = Very_High_Res;
                            else
                            {//dimension not correct according to our resolutions
                                SR.Close();
                                MessageBox.Show("The resolution for this input field file is not acceptable.", Warning);
                                StatusInfo(Color.White, Color.PowderBlue, "");
                                button_Propagate.Enabled = true;
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            //reset radial dimensions
                            RadialVectorLen = NewDimension;
                            RadialVectorLenAtTarget = RadialVectorLen;//with an imported field, the target dim = source dim
                            Max_Radius = NewRadius;
                            Max_RadiusAtTarget = Max_Radius;
                            //set matrices
                            DimensionCommonArrays();
                            DimensionArraysForCoefs(Q);
                            DimensionArraysForDelta_n();
                            InitializeVariables();
                            //make turb and coefs
                            dimensionExpF(Q);
                            if (Cn2 > 0) generateNewTurbulence(Q, false);
                            if (Cn2 == 0) generateNewCoefficientsWithoutTurb(Q);
                            generateOnePhasePlateForDisplay();
                            //display phase contours and refractive index
                            DrawIndexImage(true);
                            //reset Delta
                            Delta = RadialVector[1];
                            //display values to proper boxes
                            displayTextOnMainWindow();
                            //read in all the values from file and set field to it
                            NewDimension = (NewDimension - 1)*2 + 1;//only a half was saved from output
                            // NewDimension is the full side again here, for example 401.
                            // FileString is not null, so the loop ends only at the break on end of
                            // file.
                            while (FileString != null) // Read until end of file.
                            {
                                LineText = SR.ReadLine();//at this point this is the line of text containing all characters
                                if (LineText == null) break;
                                // Each pass takes one element. The text up to the first ')' is
                                // split at '(' and ',' into real and imaginary parts, and then
                                // that element, its ')' and the following space are cut from the
                                // line. Lines of two characters or fewer are skipped.
                                while (LineText.Length > 2) // Some lines are empty -- we only take data lines
                                {
                                    // Get the first complex number off the line
                                    string temp = StrParse.findStringBeforeCharacter(LineText,')');
                                    //remove this complex number from the original text (all find after the first '(')
                                    int x = LineText.IndexOf(')');
                                    // The +2 removes the ')' and the single space the exporter
                                    // writes after each element.
                                    LineText = LineText.Remove(0, x+2);//remove ')' also space)
                                    temp = StrParse.findStringAfterCharacter(temp,'(',false);
                                    //find the real number for this complex number
                                    string realstring = StrParse.findStringBeforeCharacter(temp,',');
                                    double realnum = Convert.ToDouble(realstring);
                                    //find the imag number for this complex number
                                    string imagstring = StrParse.findStringAfterCharacter(temp,',',false);
                                    double imagnum = Convert.ToDouble(imagstring);
                                    //set input field
                                    Meta.Numerics.Complex num = new Meta.Numerics.Complex(realnum, imagnum);
                                    InputField[Count, Count2] = num;
                                    // Count2 walks the columns. After the last column it resets to
                                    // 0 and leaves the line, so any remaining text is dropped.
                                    if (Count2 < NewDimension - 1) Count2++;
                                    else 
                                    {
                                        Count2 = 0;
                                        break;
                                    }
                                }
                                // Count advances once per line read and stops at the last row
                                // index.
                                if(Count < NewDimension-1)
                                    Count++;
                            }
                            clearOutput();
                           
                        
                            //display input
                            InXYIntensity = MM.Intensity(ref InputField);
                            DrawInputImage(false);
                            InputField_Radial = MM.cart_to_cyl(ref InputField, AngleVectorLen);
                            //mark it open
                            UsingImportedField = true;
                            // The need-new flags are cleared because turbulence or coefficients
                            // were already generated above for the new size.
                            ProjectSaved = false;
                            NeedNewCoefficients = false;
                            NeedNewTurbulence = false;
                            SR.Close();
                        }
                    }
                    catch (Exception E)
                    {
                        // Any exception, including a number-format error, only shows its message;
                        // the arrays and radii changed before it keep their new values.
                        MessageBox.Show(E.Message);
                    }
                }
            }
            // This runs also when the user declines the prompt or cancels the file dialog.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
            this.Cursor = Cursors.Default;
        }//importInputFromTextFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        #endregion

    }//Main Window class
}//namespace
