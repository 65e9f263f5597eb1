/*
 * Sets up the main simulation window. On load it configures the controls, sizes the grids, builds
 * the input beam and the turbulence or no-turbulence coefficients, and enables menu features
 * according to a license file or a trial-date file. The many fields are shared state that the
 * propagation and drawing code read. Initialize is the central step: it resizes arrays from the
 * resolution, regenerates the input field, recomputes Q and rebuilds the coefficients before
 * redrawing. The dialog handlers copy user entries into these fields and then call Initialize, or
 * reInitializeOutput for imported fields, so every new setting must be written before that call.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Meta.Numerics;
using Meta.Numerics.Functions;
using Meta.Numerics.Statistics;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Text;
using System.IO;

namespace WindowsFormsApplication1
{
    public partial class Main_Window : Form
    {
        #region "Constants"

        /// <summary>
        /// Message texts shared by the handlers below; Warning and Notice serve as the message box
        /// captions.
        /// </summary>
        string PleaseTurnOffTargetInTheLoopBeamControlFirst = "Please turn off target-in-the-loop beam control first.";
        string YouShouldIncreaseTheCalculationWindowRadiusSizeForBestAccuracy = "You should increase the calculation window radius size for best accuracy.";
        string YouShouldDecreaseTheCalculationWindowRadiusSizeForBestAccuracy = "You should decrease the calculation window radius size for best accuracy.";
        string PleaseUnfreezeTurbulenceBeforeUsingThisOption = "Please unfreeze turbulence before using this option.";
        string CannotUseThisWithImportedField = "You may not use this solution for imported fields.";
        string SolutionTypeNotSupported = "This solution type does not support the currently selected parametric study.";
        string NotSupportedWhileSPGDorImportedField = "This option is not supported while in SPGD or Imported Field modes.";
        string Warning = "Warning";
        string Notice = "Notice";

        #endregion

        #region "Member Variables"

        IContainer components = null;
        string BeamletType = "Gaussian";
        string SolutionType = FFT_BPM;
        double Max_Radius = 0.3;
        double Max_RadiusAtTarget = 0.3;
        /// <summary>
        /// Radial sample counts at the source and target planes. The Cartesian grids built from
        /// them are (2n-1) by (2n-1), so 101 samples would give a 201 by 201 square that shares one
        /// centre sample.
        /// </summary>
        int RadialVectorLen = LowResRadDim;
        int RadialVectorLenAtTarget = LowResRadDim;
        /// <summary>
        /// Number of angle samples; CreateAngleVector spreads them from 0 to 2π, with both ends
        /// included.
        /// </summary>
        int AngleVectorLen = LowResAngDim;
        /// <summary>
        /// Radial step, recomputed in CreateRadialVector as Max_Radius/(RadialVectorLen-1); it is
        /// also used for the target vector, so both planes share one spacing.
        /// </summary>
        double Delta = 0.3 / (LowResRadDim - 1);
        string Resolution = Low_Res;
        /// <summary>
        /// Cleared by every Initialize so that closing the window warns about unsaved work.
        /// </summary>
        public bool ProjectSaved = true;
        DrawImage DI = new DrawImage();
        public double Wavelength = 1e-06;
        double AirLoss = 0.0;
        Propagation PROP = new Propagation();
        int Averages = 1;
        System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        double n0 = 1.0;
        bool Coherent = true;
        /// <summary>
        /// Subaperture count; Initialize overwrites it from findNumberOfSubapertures, and the
        /// hexagonal dialog receives it.
        /// </summary>
        int N = 3;
        bool CheckRadioButtonWithoutAction = false;
        bool DisplaySpotSizeWarning = true;
        bool NeedNewCoefficients = true;
        bool UsingImportedField = false;
        string DisplayType = "Color";
        double DisplayThreshold = 1.0;
        bool LinearIntensity = true;
        /// <summary>
        /// Recomputed by calculateQ inside Initialize; the coefficient arrays are 2Q+1 wide in
        /// their second dimension.
        /// </summary>
        int Q = 0;
        bool Manual_Q = false;
        double Power = 1000;
        double PowerPerBeamlet = 1000;
        double PowerInOutputWindow = 0.0;
        double Impedance = 377;
        double PowerInTargetPlane = 0.0;
        /// <summary>
        /// A negative value means no ring count has been chosen yet, and the hexagonal dialog is
        /// then opened with 0. When the count is 0 or less, a piston actuator count can be picked
        /// in that dialog.
        /// </summary>
        int BeamletRings = -1;
        int RoF_Beamlets = 5;
        double RoF_Radius = 0.12;
        double OverLap = 0.0;
        double SubapertureRadius = 0.0696;
        double HexApertureWidth = 0.07;
        double HexLensDiameter = 0.1;
        double ApertureActiveAreaRadius = 0.0;
        double WaistRadius = 0.04;
        int BeamletRingsInObscuration = 0;
        bool Obscuration = false;
        double ObscurationRadius = 0.0;
        double Pitch = 0.1392;
        int Rect_Subapertures = 2;
        double RectWidth = 0.14;
        double RectHeight = 0.14;
        /// <summary>
        /// Ten slots. On load the first two X positions are set to ±0.090, and DimensionSPGDVectors
        /// uses 10 actuators for rectangular and waveguide beamlets.
        /// </summary>
        Rect_Coordinate[] RectCoord = new Rect_Coordinate[10];
        bool FocusBeam = true;
        string FocusType = "Full";
        string Full = "Full";
        string PistonTilt = "Piston Tilt";
        double Z = 10000.0;
        double Delta_z = 500.0;
        int Nz = 20;
        double Cn2 = 0.0;
        bool AllowTurbulenceToVary = false;
        double SourceAltitude = 0.0;
        double TargetAltitude = 1000.0;
        string TurbModel = "H-V 57";
        double[,] TurbVsAlt = new double[201, 2];
        int TurbTableLength = 0;
        bool FreezeTurbulence = false;
        bool NeedNewTurbulence = true;
        bool Registered = false;
        bool RandomNoise = false;
        double JitterAngleStandDev = 0.0;
        double SubapertureJitterStandDev = 0.0;
        double RelativePhaseErrorStandDev = 0.0;
        double BeamletBeamQuality = 1.0;
        int StrehlPhaseChanges = 2;
        int MaxStrehlPhaseChanges = 10;
        string ParametricStudyType = "None";
        string PIBvsBeamletJitter = "PIB vs Beamlet Jitter";
        string PIBvsApertureJitter = "PIB vs Aperture Jitter";
        string PIBvsRelativePhaseNoise = "PIB vs Relative Phase Noise";
        string PIBvsBeamletBQ = "PIB vs Beamlet BQ";
        string PIBvsTurbulence = "PIB vs Turbulence";
        string PIBvsPitch = "PIB vs Pitch";
        string PIBvsRange = "PIB vs Range";
        string PIBvsN = "PIB vs N";
        string PIBvsGaussianBeamRadius = "PIB vs Gaussian Beam Radius";
        double MaxApertureJitter = 0.0;
        double MaxSubapertureJitter = 0.0;
        double MaxRelativePhaseNoise = 0.0;
        double MaxBeamletBeamQuality = 1.0;
        double MaxTurbulence = 0.0;
        double MaxPitch = 0.0;
        int ParamStudyDataPoints = 21;
        double MinRange = 5000.0;
        double MaxRange = 15000.0;
        double MinGaussianRadius = 0.01;
        double MaxGaussianRadius = 0.1;
        bool SaveFrames = false;
        /// <summary>
        /// Two-element spot sizes. ManualSpotSize is set to 0.08 for both entries at load and is
        /// passed to the input image, while SpotSize comes from findSpotSize(Z) for the output
        /// image.
        /// </summary>
        double[] ManualSpotSize = new double[2];
        double[] SpotSize = new double[2];
        double[] Bucket_PS = new double[2];
        bool ManSpotSize = false;
        bool SPGD = false;
        bool TipTilt = false;
        bool Piston = false;
        int SPGD_Iterations = 0;
        int SPGD_Counts = 0;
        double SPGD_Multiplier = 1.0;
        double PercentPowerInBucket = 0.0;
        double LastPercentPowerInBucket = 0.0;
        bool Pause = false;
        bool FirstLoop = true;
        bool DisplayBucket = false;
        double BucketXOffset = 0.0;
        bool PIBBasedOnSource = true;
        int PistonActuators = 0;
        bool ManualActuatorValues = false;
        double ActuatorPitch = 0.0;
        double ActuatorSD = 0.0;
        Complex[] E_center = new Complex[200];
        InputField2 IF = new InputField2();
        /// <summary>
        /// 200 by 21 bitmaps that drawArrow paints; its coordinates stay within x 0 to 199 and y 0
        /// to 20.
        /// </summary>
        System.Drawing.Bitmap image_arrow1 = new System.Drawing.Bitmap(200, 21);
        System.Drawing.Bitmap image_arrow2 = new System.Drawing.Bitmap(200, 21);

        #endregion

        public Main_Window()
        {
            InitializeComponent();
        }

        #region "Initialization Routines"

        /// <summary>
        /// Runs once when the form loads. Controls are prepared and ParamStudyData is sized before
        /// Initialize(true), which builds the arrays and the input field that DrawIndexImage and
        /// findApertureActiveAreaRadius then read. The license check runs last and only changes
        /// menu items.
        /// </summary>
        private void Main_Menu_Load(object sender, EventArgs e)
        {
            // when main window loads do...
            LinkLabel.Link labelURL = new LinkLabel.Link();
            // Gives linkLabel1 a link carrying this address as its data.
            labelURL.LinkData = "http://www.vendor.example";
            linkLabel1.Links.Add(labelURL);
            drawArrows();
            radioButton_Piston_Yes.Checked = Piston;
            radioButton_TipTilt_Yes.Checked = TipTilt;
            progressBar1.Visible = false;
            progressBar2.Visible = false;
            // Places the two default rectangular subapertures symmetrically at x = +0.090 and
            // -0.090, which matches Rect_Subapertures = 2.
            RectCoord[0].Xr = 0.090;
            RectCoord[1].Xr = -0.090;
            menuStrip1.BackColor = Color.GhostWhite;
            imageBox1.Width = 201;
            imageBox1.Height = 201;
            imageBox2.Width = 201;
            imageBox2.Height = 201;
            imageBox3.Width = 201;
            imageBox3.Height = 201;
            // SPGD Panels
            button_Pause.Enabled = false;
            button_Reset.Enabled = false;
            // Setup Parametric Study panel...
            ParamStudyData = new double[2, ParamStudyDataPoints];
            button_Param_Study.Enabled = false;
            label_ParamDataPoints.Visible = false;
            label_ParamStudyDataPoints.Visible = false;
            // Setup Phase Distribution panel...
            button_Phase_Distribution.Enabled = false;
            // Setup turbulence panel...
            button_Reset_Turb.Enabled = false;
            AdjustNz();
            // Checks the radio buttons that match the current field values. With the default
            // FFT_BPM, the FFT_BPM button is checked, and any solution type not listed falls
            // through to Fraunhofer.
            if (DisplayType == "Grayscale") radioButton_Gray.Checked = true; else radioButton_Color.Checked = true;
            if (SolutionType == HE_BPM) radioButton_HE_BPM.Checked = true; else if (SolutionType == Fresnel) radioButton_Fresnel.Checked = true;
            else if (SolutionType == EMA) radioButton_EMA.Checked = true; else if (SolutionType == FD_BPM) radioButton_FD_BPM.Checked = true;
            else if (SolutionType == FFT_BPM) radioButton_FFT_BPM.Checked = true; else radioButton_Fraunhofer.Checked = true;
            label_ManualSpotSize.Visible = ManSpotSize;
            Initialize(true);
            DrawIndexImage(true);
            button_PIB_Curve.Enabled = false;
            timer_Propagation.Enabled = false;
            ApertureActiveAreaRadius = findApertureActiveAreaRadius();
            ManualSpotSize[0] = 0.08;
            ManualSpotSize[1] = 0.08;
            // If the license code matches, the purchase item is hidden. Otherwise a running trial
            // also counts as registered. Only when both checks fail are the random-input,
            // parametric-study, Cn2-versus-altitude and freeze-turbulence items disabled.
            Registered = isRegistered();
            if (Registered)
            {
                purchaseLicenseToolStripMenuItem.Visible = false;
            }
            else
            {
                if (withinFreeUsePeriod())
                {
                    Registered = true;
                    purchaseLicenseToolStripMenuItem.Visible = false;
                }
                else
                {
                    Registered = false;
                    useRandomInputsToolStripMenuItem.Enabled = false;
                    parametricStudiesToolStripMenuItem1.Enabled = false;
                    varyCn2WithAltitudeToolStripMenuItem.Enabled = false;
                    freezeTurbulenceToolStripMenuItem.Enabled = false;
                    purchaseLicenseToolStripMenuItem.Visible = true;
                }
            }
        }

        /// <summary>
        /// Writes today's day-of-year and year as two lines, each doubled; withinFreeUsePeriod
        /// halves them back, so day 100 is stored as 200.
        /// </summary>
        private void storeInstallDate(string filename)
        {
            DateTime Today = DateTime.Now;
            using (StreamWriter w = new StreamWriter(filename))
            {
                int d1 = Convert.ToInt32(Today.DayOfYear) * 2;
                int d2 = Convert.ToInt32(Today.Year) * 2;
                w.WriteLine(d1.ToString());
                w.WriteLine(d2.ToString());
                w.Close();
            }
        }

        /// <summary>
        /// If the date file exists, day counts (years after 2000 times 365, plus the day-of-year)
        /// are compared with the stored install day plus TrialPeriod. If the file is missing, today
        /// is recorded as the install date and true is returned only when TrialPeriod is positive.
        /// </summary>
        private bool withinFreeUsePeriod()
        {
            // see if trial period has run out
            bool ret = false;
            if (System.IO.File.Exists(LicenseCodeFile + "TP.TXT"))
            {
                using (System.IO.StreamReader r = new System.IO.StreamReader(LicenseCodeFile + "TP.TXT"))
                {
                    int doy1 = Convert.ToInt32(r.ReadLine()) / 2;
                    int y1 = Convert.ToInt32(r.ReadLine()) / 2 - 2000;
                    r.Close();
                    DateTime Today = DateTime.Now;
                    int y = Convert.ToInt32(Today.Year) - 2000;
                    int doy = Convert.ToInt32(Today.DayOfYear);
                    // Example: an install on day 100 and today on day 130 of the same year give
                    // 130 < 100 + TrialPeriod, so the trial is live while TrialPeriod exceeds 30.
                    // Each year boundary adds 365 days.
                    if (y * 365 + doy < y1 * 365 + doy1 + TrialPeriod)
                    {
                        ret = true;
                    }
                }
            }
            else
            {
                storeInstallDate(LicenseCodeFile + "TP.TXT");
                if (TrialPeriod > 0) ret = true;
            }
            return ret;
        }

        /// <summary>
        /// True only when the license file exists and its first line equals the code computed from
        /// drive C's serial number with LicenseCodeEnd appended. A missing file returns false
        /// without reading the drive.
        /// </summary>
        private bool isRegistered()
        {
            bool ret = false;
            if (System.IO.File.Exists(LicenseCodeFile + ".TXT"))
            {
                string Code1 = "";
                using (System.IO.StreamReader r = new System.IO.StreamReader(LicenseCodeFile + ".TXT"))
                {
                    Code1 = r.ReadLine();
                    r.Close();
                }
                Hard_Drive Drive = new Hard_Drive();
                string Code2 = Drive.getHDSerialCode(Drive.GetHDDSerialNumber("C")) + LicenseCodeEnd;
                if (Code1 == Code2)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Paints both arrow bitmaps and shows them in their picture boxes. The boxes hold the
        /// field bitmaps themselves, so repainting those bitmaps changes what the boxes display.
        /// </summary>
        private void drawArrows()
        {
            drawArrow(image_arrow1);
            pictureBox_arrow1.Image = image_arrow1;
            drawArrow(image_arrow2);
            pictureBox_arrow2.Image = image_arrow2;
        }

        /// <summary>
        /// Draws six black one-pixel segments. The two along the middle row leave x 80 to 120
        /// empty, and the two converging pairs at x 0 and x 199 form the heads.
        /// </summary>
        private void drawArrow(System.Drawing.Bitmap arrows)
        {
            DI.drawLine(0, 80, 10, 10, 1, Color.Black, ref arrows);
            DI.drawLine(120, 200, 10, 10, 1, Color.Black, ref arrows);
            DI.drawLine(0, 10, 10, 0, 1, Color.Black, ref arrows);
            DI.drawLine(0, 10, 10, 20, 1, Color.Black, ref arrows);
            DI.drawLine(199, 189, 10, 0, 1, Color.Black, ref arrows);
            DI.drawLine(199, 189, 10, 20, 1, Color.Black, ref arrows);
        }

        /// <summary>
        /// Rebuilds both coordinate vectors and the step count Nz. The added 1e-10 keeps a quotient
        /// such as 19.9999999999 from truncating to 19, so Z = 10000 with Delta_z = 500 gives Nz =
        /// 20.
        /// </summary>
        private void InitializeVariables()
        {
            CreateRadialVector();
            CreateAngleVector();
            Nz = Convert.ToInt32(Math.Truncate((Z + 1e-10) / Delta_z));
        }

        /// <summary>
        /// Needs at least two radial samples. Both vectors start at 0 with the same step, so
        /// RadialVector ends at Max_Radius and RadialVectorAtTarget ends at
        /// Delta*(RadialVectorLenAtTarget-1). For example, Max_Radius 0.3 with 101 samples gives
        /// Delta 0.003 and points 0, 0.003, …, 0.3.
        /// </summary>
        private void CreateRadialVector()
        {
            Delta = Max_Radius / (RadialVectorLen - 1);
            RadialVector = new double[RadialVectorLen];
            RadialVectorAtTarget = new double[RadialVectorLenAtTarget];
            for (int i = 0; i < RadialVectorLen; i++)
            {
                RadialVector[i] = i * Delta;
            }
            for (int i = 0; i < RadialVectorLenAtTarget; i++)
            {
                RadialVectorAtTarget[i] = i * Delta;
            }
        }

        /// <summary>
        /// Dividing by AngleVectorLen-1 makes the last angle exactly 2π, the same direction as the
        /// first, which closes the circle; 5 samples give 0, π/2, π, 3π/2 and 2π.
        /// </summary>
        private void CreateAngleVector()
        {
            double Delta_phi = 2 * Math.PI / (AngleVectorLen - 1);
            AngleVector = new double[AngleVectorLen];
            for (int i = 0; i < AngleVectorLen; i++)
            {
                AngleVector[i] = i * Delta_phi;
            }
        }

        /// <summary>
        /// Allocates every field and intensity array for the current lengths, so old contents are
        /// replaced by zeros. The index matrices use the larger radial length so that one screen
        /// covers both planes. They are skipped while turbulence is frozen, which keeps the frozen
        /// screen. Any exception is shown and swallowed, and arrays assigned before it keep their
        /// new sizes.
        /// </summary>
        private void DimensionCommonArrays()
        {
            try
            {
                int L = largest(RadialVectorLen, RadialVectorLenAtTarget);
                AngleVector = new double[AngleVectorLen];
                RadialVector = new double[RadialVectorLen];
                RadialVectorAtTarget = new double[RadialVectorLenAtTarget];
                InputField_Radial = new Complex[RadialVectorLen, AngleVectorLen];
                OutputField_Radial = new Complex[RadialVectorLenAtTarget, AngleVectorLen];
                InputField = new Complex[2 * RadialVectorLen - 1, 2 * RadialVectorLen - 1];
                OutputField = new Complex[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];
                InXYIntensity = new double[2 * RadialVectorLen - 1, 2 * RadialVectorLen - 1];
                OutXYIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];
                if (!FreezeTurbulence)
                {
                    IndexMatrix = new double[2 * L - 1, 2 * L - 1];
                    IndexMatrix_Radial = new double[L, AngleVectorLen];
                }
            }
            catch (Exception excpt)
            {
                MessageBox.Show(excpt.Message);
            }
        }

        /// <summary>
        /// Sizes the coefficient arrays by the larger radial length. Coef_b and kV get 2q+1 entries
        /// in the middle dimension (q = 3 gives 7), and all four arrays get 11 in the last.
        /// </summary>
        private void DimensionArraysForCoefs(int q)
        {
            try
            {
                int L = largest(RadialVectorLenAtTarget, RadialVectorLen);
                Coef_b = new Complex[L, 2 * q + 1, 11];
                Coef_a = new double[L, 11];
                Coef_c = new double[L, 11];
                kV = new Complex[L, 2 * q + 1, 11];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Allocates an 11-layer stack of square index maps on the larger grid.
        /// </summary>
        private void DimensionArraysForDelta_n()
        {
            try
            {
                int L = largest(RadialVectorLenAtTarget, RadialVectorLen);
                IndexDistributions = new double[2 * L - 1, 2 * L - 1, 11];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Gives piston, tip and tilt one entry per actuator. Rectangular and waveguide beamlets
        /// get 10; otherwise the count is the subaperture count from IF, unless a piston actuator
        /// count was chosen in the hexagonal dialog.
        /// </summary>
        private void DimensionSPGDVectors()
        {
            try
            {
                int Piston_Actuators = 0;
                if (BeamletType == FlatTopRectangular || BeamletType == PlanarWaveguide)
                {
                    Piston_Actuators = 10;
                }
                else
                {
                    if (PistonActuators == 0) Piston_Actuators = IF.NumberOfSubapertures(BeamletRings, RoF_Beamlets); else Piston_Actuators = PistonActuators;
                }
                SPGD_Piston = new double[Piston_Actuators];
                SPGD_Tilt_y = new double[Piston_Actuators];
                SPGD_Tip_x = new double[Piston_Actuators];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// With redimension false, only the SPGD vectors, noise, input field, Q and coefficients
        /// are rebuilt on the existing grids. Coefficients follow Cn2: zero gives the no-turbulence
        /// set, and a positive value gives new turbulence unless it is frozen, in which case the
        /// existing screen is kept. Propagate is re-enabled only when the rebuild succeeds.
        /// </summary>
        private void Initialize(bool redimension)
        {
            try
            {
                button_Propagate.Enabled = false;
                N = findNumberOfSubapertures();
                if (redimension)
                {
                    setRadialDimensions(Resolution);
                    DimensionCommonArrays();
                    DimensionArraysForDelta_n();
                    DimensionArraysForCoefs(Q);
                    // The vectors are filled after DimensionCommonArrays because that method
                    // reallocates them empty.
                    CreateAngleVector();
                    CreateRadialVector();
                }
                DimensionSPGDVectors();
                GenerateNoiseVectors();
                createInputField(-1, true, FocusBeam);
                Q = calculateQ(redimension, false);
                if (Cn2 == 0.0)
                    generateNewCoefficientsWithoutTurb(Q);
                else
                {
                    if ((Cn2 > 0.0) && (!FreezeTurbulence))
                        generateNewTurbulence(Q, true);
                }
                StatusInfo(Color.White, Color.PowderBlue, "");
                ProjectSaved = false;
                displayTextOnMainWindow();
                DrawInputImage(true);
                clearOutput();
                DrawIndexImage(true);
                button_Param_Study.Enabled = false;
                button_Propagate.Enabled = true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Handles imported fields: the input-side arrays are kept and only the target-side arrays,
        /// index maps and coefficients are rebuilt after setRadialDimensionsForImportedField.
        /// Unlike Initialize, it regenerates turbulence whenever Cn2 is nonzero and does not redraw
        /// the input image.
        /// </summary>
        private void reInitializeOutput()
        {
            try
            {
                setRadialDimensionsForImportedField(Resolution);
                int L = largest(RadialVectorLen, RadialVectorLenAtTarget);
                RadialVectorAtTarget = new double[RadialVectorLenAtTarget];
                OutputField_Radial = new Complex[RadialVectorLenAtTarget, AngleVectorLen];
                OutputField = new Complex[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];
                OutXYIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];
                IndexMatrix = new double[2 * L - 1, 2 * L - 1];
                IndexMatrix_Radial = new double[L, AngleVectorLen];
                DimensionArraysForDelta_n();
                DimensionArraysForCoefs(Q);
                CreateRadialVector();
                if (Cn2 == 0.0)
                    generateNewCoefficientsWithoutTurb(Q);
                else
                    generateNewTurbulence(Q, true);
                StatusInfo(Color.White, Color.PowderBlue, "");
                clearOutput();
                DrawIndexImage(true);
            }
            catch (Exception excpt)
            {
                MessageBox.Show(excpt.Message);
            }
        }

        #endregion

        #region "Form Routines"

        /// <summary>
        /// Asks before every close, with a stronger message when ProjectSaved is false; answering
        /// No cancels the close.
        /// </summary>
        private void Main_Window_FormClosing(object sender, FormClosingEventArgs e)
        {
            string Message = "Are you sure you want to quit?";
            if (!ProjectSaved) Message = "You have not saved your project. Are you sure you want to quit?";
            DialogResult dr = MessageBox.Show(Message, "Confirm", MessageBoxButtons.YesNo);
            if (dr == System.Windows.Forms.DialogResult.No)
                e.Cancel = true;
            else
                e.Cancel = false;
        }

        /// <summary>
        /// With RegenerateInput the input field is rebuilt first; otherwise InXYIntensity must
        /// already be current, as DrawImages ensures. The image is scaled from 0 to the peak times
        /// DisplayThreshold, so a threshold below 1 saturates the brightest parts.
        /// </summary>
        private void DrawInputImage(bool RegenerateInput)
        {
            try
            {

                if (RegenerateInput)
                {
                    createInputField(-1, true, FocusBeam);
                }
                double maxIntensity = MM.Max(ref InXYIntensity);
                imageBox1.Image = DI.DrawMatrix(ref InXYIntensity, 0, maxIntensity * DisplayThreshold, Max_Radius, DisplayType, false, ManualSpotSize, 0.0, LinearIntensity, ManSpotSize);
                // For example, a peak of 754 with Impedance 377 gives 754/(2*377) = 1.0.
                maxIntensity = maxIntensity / (2 * Impedance); // this is peak irradiance
                label_Input_Peak_I.Text = string.Format("{0:0.00E00}", maxIntensity);
                label_Input_Power.Text = string.Format("{0:0.00E00}", Power);
            }
            catch (Exception excpt)
            {
                MessageBox.Show(excpt.Message);
            }
        }

        /// <summary>
        /// The matrix is reset to a uniform n0 for Fraunhofer or Fresnel, or when there is no
        /// turbulence and it may not vary, but never during SPGD. Drawing then happens when Cn2 is
        /// positive or AlwaysDraw is set.
        /// </summary>
        private void DrawIndexImage(bool AlwaysDraw)
        {
            if (((SolutionType == Fraunhofer || SolutionType == Fresnel) || (Cn2 == 0.0 && !AllowTurbulenceToVary)) && (!SPGD))
            {
                MM.Initialize(ref IndexMatrix, n0);
            }
                if ((Cn2 > 0.0 || AlwaysDraw))
                {
                    try
                    {
                        int RadialLen = largest(RadialVectorLen, RadialVectorLenAtTarget);
                        double maxIndex, minIndex, DeltaTheta, Del_r;
                        double[,] IndexVals;
                        maxIndex = MM.Max(ref IndexMatrix);
                        minIndex = MM.Min(ref IndexMatrix, maxIndex);
                        DeltaTheta = AngleVector[1];
                        // Radius of the larger grid, used as the image extent.
                        Del_r = Delta * (RadialLen - 1);
                        // Only the BPM types and EMA show the real index matrix. Other solutions
                        // show a uniform 1.0 map, still scaled by the range of IndexMatrix.
                        if (SolutionType == FFT_BPM || SolutionType == HE_BPM || SolutionType == FD_BPM || SolutionType == EMA)
                        {
                            IndexVals = IndexMatrix;
                        }
                        else
                        {
                            IndexVals = new double[2 * RadialLen - 1, 2 * RadialLen - 1];
                            MM.Initialize(ref IndexVals, 1.0);
                        }
                        imageBox2.Image = DI.DrawMatrix(ref IndexVals, minIndex, maxIndex, Del_r, DisplayType, false, ManualSpotSize, 0.0, false, false);
                    }
                    catch (Exception excpt)
                    {
                        MessageBox.Show(excpt.Message);
                    }
                }
        }

        /// <summary>
        /// Draws the target-plane image with the bucket overlay and the spot size at range Z, then
        /// updates the power labels. It starts one follow-up timer: timer_Phase_Plates when
        /// GenerateCoeffs is set, otherwise timer_Done when Done is set. Spot size and lobe power
        /// are skipped in SPGD mode.
        /// </summary>
        private void DisplayOutputs(bool Done, bool GenerateCoeffs)
        {
            SpotSize = findSpotSize(Z);
            double maxIntensity = MM.Max(ref OutXYIntensity);
            try
            {
                imageBox3.Image = DI.DrawMatrix(ref OutXYIntensity, 0, maxIntensity * DisplayThreshold, Max_RadiusAtTarget, DisplayType, DisplayBucket, SpotSize, BucketXOffset, LinearIntensity, ManSpotSize);
            }
            catch (Exception excpt)
            {
                MessageBox.Show(excpt.Message);
            }
            findPowerInTargetPlane(Power);
            PowerInOutputWindow = findOutputPower(ref OutXYIntensity);
            maxIntensity = maxIntensity / (2 * Impedance);
            label_Output_Power.Text = string.Format("{0:0.00E00}", PowerInOutputWindow);
            label_Output_Peak_I.Text = string.Format("{0:0.00E00}", maxIntensity);
            if (!SPGD)
                findAndDisplaySpotSizeAndPowerInLobe(ref OutXYIntensity, true);
            if (GenerateCoeffs)
            {
                timer_Phase_Plates.Enabled = true;
            }
            else if (Done)
            {
                timer_Done.Enabled = true;
            }
            DrawIndexImage(true);
            displayTextOnMainWindow();

        }

        /// <summary>
        /// Redraws all three images without regenerating the input: the input intensity is
        /// recomputed from the current InputField before DrawInputImage(false) uses it.
        /// DrawIndexImage(false) draws only when Cn2 is positive.
        /// </summary>
        private void DrawImages(bool DrawIndex)
        {
            SpotSize = findSpotSize(Z);
            try
            {
                if (DrawIndex) DrawIndexImage(false);
                InXYIntensity = MM.Intensity(ref InputField);
                DrawInputImage(false);
                double maxIntensity = MM.Max(ref OutXYIntensity);
                imageBox3.Image = DI.DrawMatrix(ref OutXYIntensity, 0, maxIntensity * DisplayThreshold, Max_RadiusAtTarget, DisplayType, DisplayBucket, SpotSize, BucketXOffset, LinearIntensity, ManSpotSize);
            }
            catch (Exception excpt)
            {
                MessageBox.Show(excpt.Message);
            }
        }

        /// <summary>
        /// While SPGD runs unpaused, the click is ignored silently. When SPGD is paused the user is
        /// told to turn it off, and frozen turbulence also blocks the dialog.
        /// </summary>
        private void step1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD && Pause == false) return;
            if (SPGD) { MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice); return; }
            if (FreezeTurbulence) { MessageBox.Show(PleaseUnfreezeTurbulenceBeforeUsingThisOption, Warning); return; }
            step1ToolStripMenuItem.BackColor = System.Drawing.Color.DarkGray;
            // The old values allow a rollback on bad input and show whether the window, wavelength
            // or air loss changed.
            double old_Max_Radius = Max_Radius;
            double old_Max_RadiusAtTarget = Max_RadiusAtTarget;
            double old_Wavelength = Wavelength;
            double old_Power = Power;
            double old_Impedance = Impedance;
            double old_AirLoss = AirLoss;
            Initial_Values IV = new Initial_Values(Wavelength, Max_Radius, Max_RadiusAtTarget, Impedance, Power, AirLoss, UsingImportedField);
            if (IV.ShowDialog() == DialogResult.OK)
            {
                button_Propagate.Enabled = false;
                FirstLoop = true;
                try
                {
                    Wavelength = Math.Abs(Double.Parse(IV.textBox_wavelength.Text));
                    Max_Radius = Math.Abs(Double.Parse(IV.textBox_r_max.Text));
                    // Rounds to three significant figures through the 0.00E0 format, so 0.12345
                    // becomes "1.23E-1" and then 0.123.
                    string str1 = string.Format("{0:0.00E0}", Max_Radius);
                    Max_Radius = Double.Parse(str1);
                    // The target window radius is taken from a label on the dialog rather than
                    // from a text box.
                    Max_RadiusAtTarget = Math.Abs(Double.Parse(IV.label_WindowAtTarget.Text));
                    str1 = string.Format("{0:0.00E0}", Max_RadiusAtTarget);
                    Max_RadiusAtTarget = Double.Parse(str1);
                    Impedance = Math.Abs(Double.Parse(IV.textBox_impedance.Text));
                    Power = Math.Abs(Double.Parse(IV.textBox_Power.Text));
                    AirLoss = Math.Abs(Double.Parse(IV.textBox_Air_Loss.Text));

                    // Changing the window, wavelength or air loss invalidates the turbulence
                    // screen, but this only matters when Cn2 is positive; power and impedance
                    // changes do not trigger it.
                    if ((old_Max_Radius != Max_Radius) || (old_Max_RadiusAtTarget != Max_RadiusAtTarget) || (old_Wavelength != Wavelength) || (old_AirLoss != AirLoss))
                    {
                        if (Cn2 > 0)
                            NeedNewTurbulence = true;
                    }
                    bool ls = (SolutionType == HE_BPM || SolutionType == FFT_BPM || SolutionType == FD_BPM || SolutionType == EMA);
                    bool helmholtz = (SolutionType == HE_BPM);
                    bool tooBig = calWindowTooSmall(ls, helmholtz, Cn2);

                    // Regular fields rebuild everything at the new size; imported fields keep the
                    // input grid and rebuild only the output side.
                    if (!UsingImportedField)
                    {
                        setRadialDimensions(Resolution);
                        testAndResetResolution();
                        Initialize(true);
                    }
                    else
                    {
                        reInitializeOutput();
                    }
                }
                catch (FormatException Except)
                {
                    // Text that is not a number leaves every value as it was.
                    Wavelength = old_Wavelength; Max_Radius = old_Max_Radius; Max_RadiusAtTarget = old_Max_RadiusAtTarget;
                    Impedance = old_Impedance; Power = old_Power; AirLoss = old_AirLoss;
                    MessageBox.Show(Except.Message);
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message);
                }
            }
            // Runs whether the dialog was accepted or cancelled, so Propagate is re-enabled in
            // both cases.
            findPowerInTargetPlane(Power);
            displayTextOnMainWindow();
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
        }

        /// <summary>
        /// Only warns when turbulence is frozen; the menu still opens.
        /// </summary>
        private void step2ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            step2ToolStripMenuItem.BackColor = System.Drawing.Color.DarkGray;
            if (FreezeTurbulence) { MessageBox.Show(PleaseUnfreezeTurbulenceBeforeUsingThisOption, Warning); }
        }
        
        #endregion

        #region "Beamlet Selecton Routines"

        /// <summary>
        /// Opens the circular-array dialog with the current geometry, passing a negative
        /// BeamletRings as 0. On OK the entries are copied into the fields, adjusted and checked,
        /// and Initialize(false) rebuilds the input and coefficients on the existing grids.
        /// </summary>
        private void hexagonalArrayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD && Pause == false) return;
            if (SPGD) { MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice); return; }
            int p = BeamletRings;
            if (BeamletRings < 0) p = 0;
            Structure_Circular SC = new Structure_Circular(
                p, BeamletRingsInObscuration, Pitch, SubapertureRadius, BeamletType, WaistRadius,
                FocusBeam, FocusType, RadialVectorLen,
                AngleVectorLen, RadialVector, AngleVector,
                Max_Radius, Obscuration,
                ObscurationRadius, DisplayType, LinearIntensity,
                PistonActuators, ActuatorSD, ActuatorPitch, ManualActuatorValues, ManSpotSize, MaxStrehlPhaseChanges, N);
            if (SC.ShowDialog() == DialogResult.OK)
            {
                button_Propagate.Enabled = false;
                FirstLoop = true;
                try
                {
                    BeamletRings = Convert.ToInt32(SC.numericUpDown_Rings.Value);
                    BeamletRingsInObscuration = SC.beamletRingsInObscuration;
                    Pitch = Math.Abs(Double.Parse(SC.textBox_Pitch.Text));
                    SubapertureRadius = Math.Abs(Double.Parse(SC.textBox_Radius_of_Subapertures.Text));
                    WaistRadius = Math.Abs(Double.Parse(SC.textBox_Beamlet_Radius.Text));
                    ObscurationRadius = Math.Abs(Double.Parse(SC.textBox_OC_radius.Text));
                    ActuatorPitch = Math.Abs(Double.Parse(SC.textBox_ActuatorPitch.Text));
                    ActuatorSD = Math.Abs(Double.Parse(SC.textBox_ActuatorSD.Text));

                    if (SC.radioButton_YesAutoAO.Checked)
                        ManualActuatorValues = false;
                    else
                        ManualActuatorValues = true;

                    // If neither beamlet type button is checked, BeamletType keeps its previous
                    // value.
                    if (SC.radioButton_beamletType_FlatTop.Checked)
                        BeamletType = FlatTopCircular;
                    else if (SC.radioButton_beamletType_Gaussian.Checked)
                        BeamletType = GaussianCircular;

                    FocusBeam = SC.radioButton_focus_Yes.Checked;
                    if (SC.radioButton_Full_Focus.Checked)
                        FocusType = Full;
                    else
                        FocusType = PistonTilt;
                    // A piston actuator count applies only to a single aperture. With rings it is
                    // 0, so DimensionSPGDVectors uses the subaperture count instead. The choices
                    // 7, 19, 37, 61 and 91 are centred hexagonal numbers.
                    if (BeamletRings > 0)
                    {
                        PistonActuators = 0;
                    }
                    else
                    {
                        if (SC.radioButton_DM0.Checked)
                            PistonActuators = 0;
                        else if (SC.radioButton_DM7.Checked)
                            PistonActuators = 7;
                        else if (SC.radioButton_DM19.Checked)
                            PistonActuators = 19;
                        else if (SC.radioButton_DM37.Checked)
                            PistonActuators = 37;
                        else if (SC.radioButton_DM61.Checked)
                            PistonActuators = 61;
                        else if (SC.radioButton_DM91.Checked)
                            PistonActuators = 91;
                        else
                            PistonActuators = 0;
                    }
                    // Keeps neighbouring subapertures from overlapping by requiring a pitch of at
                    // least 2.009 radii. A radius of 0.0696 raises the pitch to 0.1398264, above
                    // the default 0.1392.
                    if (Pitch < 2.009 * SubapertureRadius && BeamletRings > 0)
                    {
                        Pitch = 2.009 * SubapertureRadius;
                        MessageBox.Show("Pitch was too small so I adjusted it.", Notice);
                    }
                    Obscuration = SC.radioButton_CO_Yes.Checked;
                    // The outer array radius is SubapertureRadius + Pitch*BeamletRings. Above 90%
                    // of the window a larger window is advised, and below 10% a smaller one. With
                    // one ring at the defaults, 0.0696 + 0.1392 = 0.2088 lies between 0.03 and
                    // 0.27 for a 0.3 window.
                    if (BeamletRings > 0 && (SubapertureRadius + (Pitch * BeamletRings)) > Max_Radius * 0.9)
                    {
                        MessageBox.Show(YouShouldIncreaseTheCalculationWindowRadiusSizeForBestAccuracy, Warning);
                    }
                    else if ((SubapertureRadius + (Pitch * BeamletRings)) < Max_Radius * 0.1)
                    {
                        MessageBox.Show(YouShouldDecreaseTheCalculationWindowRadiusSizeForBestAccuracy, Warning);
                    }
                    // Keeps the grid sizes; the input now comes from the array settings, so the
                    // imported-field flag is cleared.
                    Initialize(false);
                    AdjustNz();
                    UsingImportedField = false;
                }
                catch (FormatException Except)
                {
                    MessageBox.Show(Except.Message);
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message);
                }
            }
            // Runs even when the dialog is cancelled or parsing failed.
            isRangeTooShort();
            displayTextOnMainWindow();
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
        }

        #endregion

    }
}
