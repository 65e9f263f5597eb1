/*
 * Declares the state of a Windows Forms window: menu items, timers, picture boxes, buttons, radio
 * buttons, labels and group boxes, followed by arrays of complex and real values laid out on one-,
 * two- and three-dimensional grids. Keeping the controls as private fields lets any method of the
 * form read user choices from them and write results back. Keeping the arrays as fields means all
 * the form's methods share one copy of each grid instead of passing it around. Disposal releases
 * the components container before handing off to the base form.
 */
using System.Windows.Forms;
using Meta.Numerics;

namespace WindowsFormsApplication1
{
    public partial class Main_Window : Form
    {
        /// <summary>
        /// Menu entries shown under menuStrip1; a ToolStripMenuItem does nothing when clicked
        /// unless a Click handler is attached to it.
        /// </summary>
        private ToolStripMenuItem FileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveFileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem step1ToolStripMenuItem;
        private ToolStripMenuItem step2ToolStripMenuItem;
        private ToolStripMenuItem step3ToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem AdvOptToolStripMenuItem;
        private ToolStripMenuItem AboutToolStripMenuItem1;
        /// <summary>
        /// These are System.Windows.Forms timers, so Tick fires on the UI thread and a handler may
        /// update labels and picture boxes directly without Invoke; a slow handler blocks the
        /// window while it runs.
        /// </summary>
        private Timer timer_Propagation;
        private ToolStripMenuItem exitToolStripMenuItem1;
        private PictureBox pictureBox1;
        private ToolStripMenuItem circularBeamletsToolStripMenuItem;
        private ToolStripMenuItem rectangularBeamletsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem2;
        private ToolStripMenuItem chooseTargetBucketSizeToolStripMenuItem;
        private ToolStripMenuItem manualQToolStripMenuItem;
        /// <summary>
        /// Like the other Forms timers, this one raises Tick only while Enabled is true, and its
        /// Interval is in milliseconds.
        /// </summary>
        private Timer timer_Phase_Plates;
        private ToolStripMenuItem resolutionToolStripMenuItem;
        private ToolStripMenuItem useRandomInputsToolStripMenuItem;
        private ToolStripMenuItem parametricStudiesToolStripMenuItem1;
        private ToolStripMenuItem bQVsApertureJitterToolStripMenuItem;
        private ToolStripMenuItem bQVsSubapertureJitterToolStripMenuItem;
        private ToolStripMenuItem bQVsRelativePhaseNoiseToolStripMenuItem;
        private ToolStripMenuItem bQVsTurbulenceToolStripMenuItem;
        private ToolStripMenuItem bQVsPitchToolStripMenuItem;
        private ToolStripMenuItem parametricStudyDataPointsToolStripMenuItem;
        private ToolStripMenuItem purchaseLicenseToolStripMenuItem;
        private ToolStripMenuItem bQVsSubaperturePhaseNoiseToolStripMenuItem;
        private ToolStripMenuItem varyCn2WithAltitudeToolStripMenuItem;
        private Timer timer_SPGD_Auto_Prop;
        private Timer timer_Done;
        private ToolStripMenuItem hexagonalArrayToolStripMenuItem;
        private ToolStripMenuItem threeElementToolStripMenuItem;
        private ToolStripMenuItem pIBVsRangeToolStripMenuItem;
        private ToolStripMenuItem bucketPowerVsOfBeamletsToolStripMenuItem;
        private ToolStripMenuItem turnOffAnyStudyThatMayBeOnToolStripMenuItem;
        private ToolStripMenuItem pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem;
        private ToolStripMenuItem ringOfFireToolStripMenuItem;
        private ToolStripMenuItem instantaneousPIBVsSampleToolStripMenuItem;
        private ToolStripMenuItem chooseBaseFilenameForFramesToolStripMenuItem;
        private ToolStripMenuItem turnONImageSaveToolStripMenuItem;
        private ToolStripMenuItem freezeTurbulenceToolStripMenuItem;
        private ToolStripMenuItem hexagonalBeamletsToolStripMenuItem;
        private GroupBox groupBox_overall;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private GroupBox groupBox20;
        private PictureBox imageBox3;
        private PictureBox pictureBox_arrow2;
        private GroupBox groupBox22;
        private PictureBox pictureBox_arrow1;
        private PictureBox imageBox1;
        private GroupBox groupBox21;
        private PictureBox imageBox2;
        private GroupBox groupBox16;
        /// <summary>
        /// A LinkLabel only raises LinkClicked; opening anything in response is up to the handler.
        /// </summary>
        private LinkLabel linkLabel1;
        private Button button_BeamRadius;
        private TextBox textBox1;
        private Button button_Param_Study;
        private Button button_PIB_Curve;
        private Button button_Propagate;
        private GroupBox groupBox8;
        private Button button_Reset_Turb;
        private Button button_Phase_Distribution;
        private GroupBox groupBox2;
        /// <summary>
        /// Radio buttons that share a parent container switch each other off automatically, so each
        /// yes/no pair needs its own group box to stay independent of the other pairs.
        /// </summary>
        private RadioButton radioButton_Piston_No;
        private RadioButton radioButton_Piston_Yes;
        private GroupBox groupBox6;
        private RadioButton radioButton_TipTilt_No;
        private RadioButton radioButton_TipTilt_Yes;
        private Label label26;
        private Label label35;
        private Button button_Reset;
        private Button button_Pause;
        private Label label_SPGD_Prop_Count;
        private Label label38;
        /// <summary>
        /// Value is a decimal clamped to Minimum..Maximum, so it must be converted before use as an
        /// integer count.
        /// </summary>
        private NumericUpDown numericUpDown_SPGD_Iterations;
        private RadioButton radioButton_SPGD_No;
        private RadioButton radioButton_SPGD_Yes;
        private GroupBox groupBox1;
        private GroupBox groupBox13;
        private RadioButton radioButton_NonLinearI;
        private RadioButton radioButton_LinearI;
        private Label label17;
        /// <summary>
        /// Through the arrows or the thumb, the user can only move Value as far as Maximum -
        /// LargeChange + 1; for example, Maximum 100 with LargeChange 10 stops at 91.
        /// </summary>
        private HScrollBar hScrollBar_display_threshold;
        private RadioButton radioButton_Gray;
        private RadioButton radioButton_Color;
        private GroupBox groupBox5;
        private PictureBox pictureBox4;
        private Label label19;
        private RadioButton radioButton_FD_BPM;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label25;
        private Label label20;
        private Label label7;
        private RadioButton radioButton_FFT_BPM;
        private RadioButton radioButton_Fraunhofer;
        private RadioButton radioButton_HE_BPM;
        private RadioButton radioButton_Fresnel;
        private GroupBox groupBox_StatusInfo;
        /// <summary>
        /// Setting Value outside Minimum..Maximum throws ArgumentOutOfRangeException, so any
        /// computed progress must be clamped first.
        /// </summary>
        private ProgressBar progressBar2;
        private ProgressBar progressBar1;
        private Label label_Status;
        private GroupBox groupBox4;
        private GroupBox groupBox19;
        private Label label_ParamStudyDataPoints;
        private Label label_ParamDataPoints;
        private Label label_Param_Study;
        private Label label36;
        private GroupBox groupBox18;
        private Label label_strehl_phase_noise;
        private Label label37;
        private Label label_Phase_Noise;
        private Label label_Residual_Jitter;
        private Label label_JitterAngle;
        private Label label31;
        private Label label16;
        private Label label13;
        private GroupBox groupBox17;
        private Label label1;
        private Label label_MQ;
        private Label label_Q;
        private Label label9;
        private Label label_Averages;
        private Label label18;
        private Label label_Steps;
        private Label label11;
        private Label label_Step_Size;
        private Label label_ActiveAreaRadius;
        private Label label_AAR;
        private Label label_DM_N;
        private Label label_DM_V;
        private Label label_DM_L;
        private Label label_Coherent;
        private Label label23;
        private Label label_resTarget;
        private GroupBox groupBox7;
        private Label label_Frozen_Turb;
        private Label label_Rytov;
        private Label label24;
        private Label label_Fried;
        private Label label22;
        private Label label_Target_Altitude;
        private Label label_target_alt;
        private Label label_Source_Altitude;
        private Label label_source_alt;
        private Label label_Cn2;
        private Label label_Cn2_title;
        private GroupBox groupBox12;
        private Label label_Time;
        private Label label_time_l;
        private GroupBox groupBox9;
        private Label label34;
        private Label label_Output_Peak_I;
        private Label label_Output_Power;
        private Label label15;
        private GroupBox groupBox_Bucket;
        /// <summary>
        /// Labels used as read-outs hold only text; any number shown in them has to be formatted
        /// into a string, and read back with parsing if needed.
        /// </summary>
        private Label label_PhotonsPerSec;
        private Label label42;
        private Label label_PIB_Calculated_Watts;
        private Label label43;
        private Label label_PIB_attempt;
        private Label label_lastPIB;
        private GroupBox groupBox15;
        private RadioButton radioButton_PIB_S;
        private RadioButton radioButton_PIB_T;
        private GroupBox groupBox14;
        private RadioButton radioButton_display_bucket_no;
        private RadioButton radioButton_display_bucket_yes;
        private Button button_spot_size;
        private Label label_Spot_Size;
        private Label label21;
        private Label label5;
        private Label label_PIB_Calculated;
        private Label label33;
        private Label label_SpotSizeY;
        private Label label29;
        private Label label_SpotSizeX;
        private Label label_ManualSpotSize;
        private Label label28;
        private Label label_Fill_Factor;
        private Label label27;
        private Label label_resolution;
        private Label label6;
        private GroupBox groupBox11;
        private Label label_Focus_Type;
        private Label label32;
        private Label label_Focused;
        private GroupBox groupBox10;
        private Label label_Input_Power;
        private Label label10;
        private Label label14;
        private Label label_Input_Peak_I;
        private Label label_Beamlet_Type;
        private Label label30;
        private Label label_Z;
        private Label label_wavelength;
        private Label label12;
        private Label label8;
        private GroupBox groupBox3;
        /// <summary>
        /// Text is never null for a TextBox; an empty box gives an empty string.
        /// </summary>
        private TextBox textBox_Project_Name;
        private RadioButton radioButton_EMA;
        private Label label2;
        private ToolStripMenuItem saveOutputAsTextFileToolStripMenuItem;
        private ToolStripMenuItem importInputFromTextFileToolStripMenuItem;
        private Label label_resSource;

        /// <summary>
        /// Reference-typed fields such as this string and every array below start as null; any
        /// method that reads one before it is assigned throws NullReferenceException.
        /// </summary>
        private string FileTitle;
        /// <summary>
        /// Complex is a struct, so a Complex[,] stores its values inline and a new array starts as
        /// all zeros, that is 0 + 0i.
        /// </summary>
        private Complex[,] ExpF;
        /// <summary>
        /// These one-dimensional arrays are independent fields, and nothing in their declarations
        /// ties their lengths together.
        /// </summary>
        private double[] JitterAngle;
        private double[] SubapertureJitterAngle;
        private double[] RelativePhaseNoise;
        private double[,] StrehlPhaseNoise;
        /// <summary>
        /// Rectangular arrays such as this are indexed [row, column]; GetLength(0) and GetLength(1)
        /// give the two extents.
        /// </summary>
        private double[,] ParamStudyData;
        private string FrameFileName;
        /// <summary>
        /// Assigning one array field to another shares the same array rather than copying it, so a
        /// later write through either name changes both.
        /// </summary>
        private double[] SPGD_Piston;
        private double[] SPGD_Tip_x;
        private double[] SPGD_Tilt_y;
        private double[] AngleVector;
        private double[] RadialVector;
        private double[] RadialVectorAtTarget;
        /// <summary>
        /// The XY and _Radial arrays are separate fields; filling one leaves the other unchanged
        /// unless a method copies between them.
        /// </summary>
        private Complex[,] InputField;
        private Complex[,] InputField_Radial;
        private Complex[,] OutputField;
        private Complex[,] OutputField_Radial;
        private double[,] InXYIntensity;
        private double[,] OutXYIntensity;
        private double[,] IndexMatrix;
        private double[,] IndexMatrix_Radial;
        /// <summary>
        /// A three-dimensional array, so any loop over it needs three nested indices, each bounded
        /// by GetLength(0), GetLength(1) or GetLength(2).
        /// </summary>
        private double[,,] IndexDistributions;
        private double[,] Coef_a;
        private double[,] Coef_c;
        /// <summary>
        /// A Complex[,,] of n by m by p elements stores n*m*p structs in one block; for example, 64
        /// by 64 by 64 is 262,144 elements.
        /// </summary>
        private Complex[,,] Coef_b;
        private Complex[,,] kV;

        /// <summary>
        /// Form.Dispose() arrives here with disposing true, and the finalizer path arrives with
        /// false; only the first case releases managed components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is checked for null so that a form which never created the container
            // still disposes without an exception.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose runs last, so the form's own handle and child controls are released
            // after the components container.
            base.Dispose(disposing);
        }
    }
}
