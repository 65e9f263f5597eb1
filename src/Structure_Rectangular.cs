/*
 * Edits a rectangular array of up to ten subapertures and previews the resulting beam. The array
 * is set by its centre coordinates, a count, one shared width and height, a focus choice, and an
 * optional planar-waveguide beamlet with a Gaussian radius. The parameterized constructor copies
 * the caller's settings into fields and controls, then draws a preview. Update Image parses the
 * controls back into the fields, zeroes coordinates past the chosen count and redraws. RC is the
 * store shared between the text boxes and drawing, and the public controls hold the user's choices
 * when OK or Cancel closes the dialog through their DialogResult values.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Structure_Rectangular : Form
    {
        /// <summary>
        /// Grid vectors supplied by the caller and passed unchanged to the field generator.
        /// </summary>
        private double[] radialVector;
        private double[] angleVector;
        DrawImage DI = new DrawImage();
        int beamletRings = 0;
        public int beamletRingsInObscuration = 0;
        /// <summary>
        /// These values and the obscuration, wavelength, range and power fields below are never
        /// reassigned by this form's methods; they only feed the field generator.
        /// </summary>
        double pitch = 0, subapertureRadius = 0, hexApertureWidth = 0;
        /// <summary>
        /// After construction this holds either PlanarWaveguide or FlatTopRectangular; the
        /// constructor and the two radio handlers set it.
        /// </summary>
        string beamletType = Main_Window.FlatTopRectangular;
        double waistRadius = 0;
        bool focusBeam = true;
        string focusType = "Full";
        int radialGrids = 100;
        int angleGrids = 400;
        double max_Radius = 0;
        bool obscuration = false;
        double obscurationRadius = .1;
        string displayType = "";
        double wavelength = 1.0E-6;
        double range = 100.0E3;
        double power = 1000;
        InputField2 IF = new InputField2();
        double[] SPGD_Piston = new double[10];
        double[] SPGD_tip_x = new double[10];
        double[] SPGD_tilt_y = new double[10];
        /// <summary>
        /// Ten coordinate slots, one per X/Y text box pair; slots at or past the count are reset to
        /// zero on each update.
        /// </summary>
        Rect_Coordinate[] RC = new Rect_Coordinate[10];
        int MaxStrehlPhaseChanges = 0;
        double rectWidth = 0, rectHeight = 0;
        int rect_Subapertures = 0;
        /// <summary>
        /// Sizes the per-subaperture arrays in drawInput; it stays 0 with the default constructor.
        /// </summary>
        private int N = 0;
        bool linearIntensity = false;
        bool ManBucketSize = false;

        /// <summary>
        /// Builds the controls only; fields keep their defaults and no preview is drawn until
        /// Update Image is clicked.
        /// </summary>
        public Structure_Rectangular()
        {
            InitializeComponent();
        }
        public Structure_Rectangular(
            int RadialGrids, int AngleGrids, double[] RadialVector,
            double[] AngleVector, double Max_Radius, Rect_Coordinate[] coord,
            int rectSubapertures, double rect_width, double rect_height, bool focus_beam, string DisplayType,
            bool LinearIntensity, bool manBucketSize, int maxStrehlPhaseChanges, int n, double WaistRadius, string BeamletType)
        {
            InitializeComponent();
            // Set before drawInput at the end of the constructor, because drawInput sizes its
            // arrays from N.
            N = rectSubapertures;
            MaxStrehlPhaseChanges = maxStrehlPhaseChanges;
            ManBucketSize = manBucketSize;
            // If focus_beam is false, the designer's default of No stays checked.
            radioButton_focus_Yes.Checked = focus_beam;
            radialGrids = RadialGrids;
            angleGrids = AngleGrids;
            radialVector = RadialVector;
            angleVector = AngleVector;
            max_Radius = Max_Radius;
            // The control accepts only 1 to 10, so a count outside that range makes this
            // assignment throw ArgumentOutOfRangeException.
            numericUpDown_Rect_Subapertures.Value = Convert.ToDecimal(rectSubapertures);
            rect_Subapertures = rectSubapertures;
            textBox_Width.Text = rect_width.ToString();
            rectWidth = rect_width;
            textBox_Height.Text = rect_height.ToString();
            rectHeight = rect_height;
            radioButton_focus_Yes.Checked = focus_beam;
            focusBeam = focus_beam;
            displayType = DisplayType;
            linearIntensity = LinearIntensity;

            beamletType = BeamletType;
            waistRadius = WaistRadius;
            // Any beamlet type other than PlanarWaveguide is normalized to FlatTopRectangular.
            // Checking a radio button here raises the CheckedChanged handlers, which also set
            // beamletType and the waist box's Enabled state.
            if (beamletType == Main_Window.PlanarWaveguide)
            {
                radioButton_PW_Yes.Checked = true;
            }
            else
            {
                beamletType = Main_Window.FlatTopRectangular;
                radioButton_PW_No.Checked = true;
            }
            // Setting the text raises TextChanged, which parses it back into waistRadius.
            textBox_WaistRadius.Text = waistRadius.ToString();

            // coord must hold at least ten entries, or indexing past its end throws
            // IndexOutOfRangeException.
            RC[0].Xr = coord[0].Xr;
            RC[0].Yr = coord[0].Yr;
            RC[1].Xr = coord[1].Xr;
            RC[1].Yr = coord[1].Yr;
            RC[2].Xr = coord[2].Xr;
            RC[2].Yr = coord[2].Yr;
            RC[3].Xr = coord[3].Xr;
            RC[3].Yr = coord[3].Yr;
            RC[4].Xr = coord[4].Xr;
            RC[4].Yr = coord[4].Yr;
            RC[5].Xr = coord[5].Xr;
            RC[5].Yr = coord[5].Yr;
            RC[6].Xr = coord[6].Xr;
            RC[6].Yr = coord[6].Yr;
            RC[7].Xr = coord[7].Xr;
            RC[7].Yr = coord[7].Yr;
            RC[8].Xr = coord[8].Xr;
            RC[8].Yr = coord[8].Yr;
            RC[9].Xr = coord[9].Xr;
            RC[9].Yr = coord[9].Yr;

            // The boxes are filled from RC before drawing so that the boxes and the preview show
            // the same coordinates.
            updateCoordTextBoxes();

            drawInput();
        }
        private void updateCoordTextBoxes()
        {
            textBox_X0.Text = RC[0].Xr.ToString();
            textBox_Y0.Text = RC[0].Yr.ToString();
            textBox_X1.Text = RC[1].Xr.ToString();
            textBox_Y1.Text = RC[1].Yr.ToString();
            textBox_X2.Text = RC[2].Xr.ToString();
            textBox_Y2.Text = RC[2].Yr.ToString();
            textBox_X3.Text = RC[3].Xr.ToString();
            textBox_Y3.Text = RC[3].Yr.ToString();
            textBox_X4.Text = RC[4].Xr.ToString();
            textBox_Y4.Text = RC[4].Yr.ToString();
            textBox_X5.Text = RC[5].Xr.ToString();
            textBox_Y5.Text = RC[5].Yr.ToString();
            textBox_X6.Text = RC[6].Xr.ToString();
            textBox_Y6.Text = RC[6].Yr.ToString();
            textBox_X7.Text = RC[7].Xr.ToString();
            textBox_Y7.Text = RC[7].Yr.ToString();
            textBox_X8.Text = RC[8].Xr.ToString();
            textBox_Y8.Text = RC[8].Yr.ToString();
            textBox_X9.Text = RC[9].Xr.ToString();
            textBox_Y9.Text = RC[9].Yr.ToString();
        }
        /// <summary>
        /// double.Parse uses the current culture and throws FormatException on empty or non-numeric
        /// text, so a failure partway leaves earlier slots overwritten and later ones unchanged.
        /// </summary>
        private void updateCoordBasedOnTextBoxes()
        {
            RC[0].Xr = double.Parse(textBox_X0.Text);
            RC[0].Yr = double.Parse(textBox_Y0.Text);
            RC[1].Xr = double.Parse(textBox_X1.Text);
            RC[1].Yr = double.Parse(textBox_Y1.Text);
            RC[2].Xr = double.Parse(textBox_X2.Text);
            RC[2].Yr = double.Parse(textBox_Y2.Text);
            RC[3].Xr = double.Parse(textBox_X3.Text);
            RC[3].Yr = double.Parse(textBox_Y3.Text);
            RC[4].Xr = double.Parse(textBox_X4.Text);
            RC[4].Yr = double.Parse(textBox_Y4.Text);
            RC[5].Xr = double.Parse(textBox_X5.Text);
            RC[5].Yr = double.Parse(textBox_Y5.Text);
            RC[6].Xr = double.Parse(textBox_X6.Text);
            RC[6].Yr = double.Parse(textBox_Y6.Text);
            RC[7].Xr = double.Parse(textBox_X7.Text);
            RC[7].Yr = double.Parse(textBox_Y7.Text);
            RC[8].Xr = double.Parse(textBox_X8.Text);
            RC[8].Yr = double.Parse(textBox_Y8.Text);
            RC[9].Xr = double.Parse(textBox_X9.Text);
            RC[9].Yr = double.Parse(textBox_Y9.Text);
        }
        /// <summary>
        /// Builds the combined input field from the current fields and shows its intensity in
        /// pictureBox2. The per-subaperture arrays are sized from N, so N must be set before this
        /// is called. For example, N = 3 gives subapertureJitterAngle 6 entries and relativePhaseNoise 3.
        /// </summary>
        private void drawInput()
        {
            // All offsets, jitter and noise arrays stay zero-filled, so the preview shows the
            // array without any of these perturbations.
            double[] piston = new double[10];
            double[] tipX = new double[10];
            double[] tiltY = new double[10];
            double[] bucketSize = new double[2] { 0, 0 };
            double[] jitterAngle = new double[2] { 0, 0 };
            double[] subapertureJitterAngle = new double[2 * N];
            double[] relativePhaseNoise = new double[N];
            // With MaxStrehlPhaseChanges = 0 this array is 1 by 1.
            var strehlPhaseNoise = new double[MaxStrehlPhaseChanges + 1, MaxStrehlPhaseChanges + 1];
            int strehlPhaseChanges = 0;
            Meta.Numerics.Complex[,] E_XY = IF.generateInputFieldInCartesianCoord(
                -1,
                beamletRings, beamletRingsInObscuration, subapertureRadius, hexApertureWidth,
                0, pitch, radialVector, angleVector, focusBeam, focusType, wavelength, range,
                beamletType, waistRadius, power, obscuration, obscurationRadius, RC, rectWidth, rectHeight, rect_Subapertures,
                false, piston, tipX, tiltY, 0, 0, 0, 0, false, jitterAngle, subapertureJitterAngle,
                relativePhaseNoise, strehlPhaseNoise, strehlPhaseChanges, false, 100, 0, 0, false);

            // The matrix and its maximum go to the drawing call, whose bitmap replaces
            // pictureBox2's image.
            double[,] matrix = MM.Intensity(ref E_XY);
            double max = MM.Max(ref matrix);
            pictureBox2.Image = DI.DrawMatrix(ref matrix, 0, max, max_Radius, displayType, false, bucketSize, 0, linearIntensity, ManBucketSize);
        }
        private void button_imageUpdate_Click_1(object sender, EventArgs e)
        {
            try
            {
                focusBeam = radioButton_focus_Yes.Checked;
                // The count is read first, so if a later parse throws, rect_Subapertures has
                // already changed while the zeroing loop below is skipped.
                rect_Subapertures = Convert.ToInt32(numericUpDown_Rect_Subapertures.Value);
                rectWidth = double.Parse(textBox_Width.Text);
                rectHeight = double.Parse(textBox_Height.Text);
                updateCoordBasedOnTextBoxes();

                // For example, a count of 3 resets RC[3] through RC[9] to 0, and the next call
                // writes those zeros into the boxes.
                for (int i = rect_Subapertures; i < RC.Length; i++)
                {
                    RC[i].Xr = 0;
                    RC[i].Yr = 0;
                }
                updateCoordTextBoxes();
                focusType = "Full";
            }
            catch (FormatException exception)
            {
                MessageBox.Show(exception.Message);
            }
            catch (Exception e0)
            {
                MessageBox.Show(e0.Message);
            }
            // This runs whether or not parsing succeeded, so the preview uses whatever values were
            // stored before any failure.
            Cursor = Cursors.WaitCursor;
            // N is synced to the count so that drawInput's per-subaperture arrays match it.
            N = rect_Subapertures;
            drawInput();
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// The handler ignores the Checked state; it always enables the radius box and selects
        /// planar-waveguide beamlets.
        /// </summary>
        private void radioButton_PW_Yes_CheckedChanged(object sender, EventArgs e)
        {
            textBox_WaistRadius.Enabled = true;
            beamletType = Main_Window.PlanarWaveguide;
        }

        /// <summary>
        /// Disables the radius box without clearing it, so waistRadius keeps its last parsed value.
        /// </summary>
        private void radioButton_PW_No_CheckedChanged(object sender, EventArgs e)
        {
            textBox_WaistRadius.Enabled = false;
            beamletType = Main_Window.FlatTopRectangular;
        }

        /// <summary>
        /// Text that does not parse is ignored. For example, a partly typed "1e-" leaves
        /// waistRadius at its previous value until the text parses again.
        /// </summary>
        private void textBox_WaistRadius_TextChanged(object sender, EventArgs e)
        {
            double parsedRadius;
            if (double.TryParse(textBox_WaistRadius.Text, out parsedRadius))
            {
                waistRadius = parsedRadius;
            }
        }
    }
}
