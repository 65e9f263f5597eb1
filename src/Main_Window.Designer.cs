namespace WindowsFormsApplication1
{
    partial class Main_Window
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_Window));
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveOutputAsTextFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importInputFromTextFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.step1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.step2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.circularBeamletsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hexagonalArrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.threeElementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ringOfFireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rectangularBeamletsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hexagonalBeamletsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.step3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.AdvOptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chooseTargetBucketSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useRandomInputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametricStudiesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bQVsApertureJitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bQVsSubapertureJitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bQVsRelativePhaseNoiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bQVsSubaperturePhaseNoiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bQVsTurbulenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bQVsPitchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pIBVsRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bucketPowerVsOfBeamletsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instantaneousPIBVsSampleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametricStudyDataPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turnONImageSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chooseBaseFilenameForFramesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turnOffAnyStudyThatMayBeOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.varyCn2WithAltitudeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freezeTurbulenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_Propagation = new System.Windows.Forms.Timer(this.components);
            this.timer_Phase_Plates = new System.Windows.Forms.Timer(this.components);
            this.timer_SPGD_Auto_Prop = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer_Done = new System.Windows.Forms.Timer(this.components);
            this.groupBox_overall = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.imageBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_arrow2 = new System.Windows.Forms.PictureBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.pictureBox_arrow1 = new System.Windows.Forms.PictureBox();
            this.imageBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.imageBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.button_BeamRadius = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button_Param_Study = new System.Windows.Forms.Button();
            this.button_PIB_Curve = new System.Windows.Forms.Button();
            this.button_Propagate = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button_Reset_Turb = new System.Windows.Forms.Button();
            this.button_Phase_Distribution = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_Piston_No = new System.Windows.Forms.RadioButton();
            this.radioButton_Piston_Yes = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButton_TipTilt_No = new System.Windows.Forms.RadioButton();
            this.radioButton_TipTilt_Yes = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.button_Reset = new System.Windows.Forms.Button();
            this.button_Pause = new System.Windows.Forms.Button();
            this.label_SPGD_Prop_Count = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.numericUpDown_SPGD_Iterations = new System.Windows.Forms.NumericUpDown();
            this.radioButton_SPGD_No = new System.Windows.Forms.RadioButton();
            this.radioButton_SPGD_Yes = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.radioButton_NonLinearI = new System.Windows.Forms.RadioButton();
            this.radioButton_LinearI = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.hScrollBar_display_threshold = new System.Windows.Forms.HScrollBar();
            this.radioButton_Gray = new System.Windows.Forms.RadioButton();
            this.radioButton_Color = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton_EMA = new System.Windows.Forms.RadioButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.radioButton_FD_BPM = new System.Windows.Forms.RadioButton();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButton_FFT_BPM = new System.Windows.Forms.RadioButton();
            this.radioButton_Fraunhofer = new System.Windows.Forms.RadioButton();
            this.radioButton_HE_BPM = new System.Windows.Forms.RadioButton();
            this.radioButton_Fresnel = new System.Windows.Forms.RadioButton();
            this.groupBox_StatusInfo = new System.Windows.Forms.GroupBox();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_Status = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label_resSource = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.label_ParamStudyDataPoints = new System.Windows.Forms.Label();
            this.label_ParamDataPoints = new System.Windows.Forms.Label();
            this.label_Param_Study = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.label_strehl_phase_noise = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label_Phase_Noise = new System.Windows.Forms.Label();
            this.label_Residual_Jitter = new System.Windows.Forms.Label();
            this.label_JitterAngle = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_MQ = new System.Windows.Forms.Label();
            this.label_Q = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_Averages = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label_Steps = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label_Step_Size = new System.Windows.Forms.Label();
            this.label_ActiveAreaRadius = new System.Windows.Forms.Label();
            this.label_AAR = new System.Windows.Forms.Label();
            this.label_DM_N = new System.Windows.Forms.Label();
            this.label_DM_V = new System.Windows.Forms.Label();
            this.label_DM_L = new System.Windows.Forms.Label();
            this.label_Coherent = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label_resTarget = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label_Frozen_Turb = new System.Windows.Forms.Label();
            this.label_Rytov = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label_Fried = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label_Target_Altitude = new System.Windows.Forms.Label();
            this.label_target_alt = new System.Windows.Forms.Label();
            this.label_Source_Altitude = new System.Windows.Forms.Label();
            this.label_source_alt = new System.Windows.Forms.Label();
            this.label_Cn2 = new System.Windows.Forms.Label();
            this.label_Cn2_title = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label_Time = new System.Windows.Forms.Label();
            this.label_time_l = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label_Output_Peak_I = new System.Windows.Forms.Label();
            this.label_Output_Power = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox_Bucket = new System.Windows.Forms.GroupBox();
            this.label_PhotonsPerSec = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label_PIB_Calculated_Watts = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label_PIB_attempt = new System.Windows.Forms.Label();
            this.label_lastPIB = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.radioButton_PIB_S = new System.Windows.Forms.RadioButton();
            this.radioButton_PIB_T = new System.Windows.Forms.RadioButton();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.radioButton_display_bucket_no = new System.Windows.Forms.RadioButton();
            this.radioButton_display_bucket_yes = new System.Windows.Forms.RadioButton();
            this.button_spot_size = new System.Windows.Forms.Button();
            this.label_Spot_Size = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_PIB_Calculated = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label_SpotSizeY = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_SpotSizeX = new System.Windows.Forms.Label();
            this.label_ManualSpotSize = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label_Fill_Factor = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label_resolution = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label_Focus_Type = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label_Focused = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label_Input_Power = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label_Input_Peak_I = new System.Windows.Forms.Label();
            this.label_Beamlet_Type = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label_Z = new System.Windows.Forms.Label();
            this.label_wavelength = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_Project_Name = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_overall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arrow2)).BeginInit();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arrow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).BeginInit();
            this.groupBox21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox2)).BeginInit();
            this.groupBox16.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SPGD_Iterations)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox_StatusInfo.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox_Bucket.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveFileToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.exitToolStripMenuItem1,
            this.saveOutputAsTextFileToolStripMenuItem,
            this.importInputFromTextFileToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.openToolStripMenuItem.Text = "&Open Project";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveFileToolStripMenuItem
            // 
            this.saveFileToolStripMenuItem.Name = "saveFileToolStripMenuItem";
            this.saveFileToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.saveFileToolStripMenuItem.Text = "Save &Project";
            this.saveFileToolStripMenuItem.Click += new System.EventHandler(this.saveFileToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.exitToolStripMenuItem.Text = "Save &Images";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.Save_Images_ToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(244, 22);
            this.exitToolStripMenuItem1.Text = "E&xit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // saveOutputAsTextFileToolStripMenuItem
            // 
            this.saveOutputAsTextFileToolStripMenuItem.Name = "saveOutputAsTextFileToolStripMenuItem";
            this.saveOutputAsTextFileToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.saveOutputAsTextFileToolStripMenuItem.Text = "Export Output Field as Text File";
            this.saveOutputAsTextFileToolStripMenuItem.Click += new System.EventHandler(this.saveOutputAsTextFileToolStripMenuItem_Click);
            // 
            // importInputFromTextFileToolStripMenuItem
            // 
            this.importInputFromTextFileToolStripMenuItem.Name = "importInputFromTextFileToolStripMenuItem";
            this.importInputFromTextFileToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.importInputFromTextFileToolStripMenuItem.Text = "Import Input Field from Text File";
            this.importInputFromTextFileToolStripMenuItem.Click += new System.EventHandler(this.importInputFromTextFileToolStripMenuItem_Click);
            // 
            // step1ToolStripMenuItem
            // 
            this.step1ToolStripMenuItem.Name = "step1ToolStripMenuItem";
            this.step1ToolStripMenuItem.Size = new System.Drawing.Size(123, 20);
            this.step1ToolStripMenuItem.Text = "Step &1: Initial Values";
            this.step1ToolStripMenuItem.Click += new System.EventHandler(this.step1ToolStripMenuItem_Click);
            // 
            // step2ToolStripMenuItem
            // 
            this.step2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.circularBeamletsToolStripMenuItem,
            this.rectangularBeamletsToolStripMenuItem,
            this.hexagonalBeamletsToolStripMenuItem});
            this.step2ToolStripMenuItem.Name = "step2ToolStripMenuItem";
            this.step2ToolStripMenuItem.Size = new System.Drawing.Size(138, 20);
            this.step2ToolStripMenuItem.Text = "Step &2: Beam Structure";
            this.step2ToolStripMenuItem.DropDownOpened += new System.EventHandler(this.step2ToolStripMenuItem_DropDownOpened);
            // 
            // circularBeamletsToolStripMenuItem
            // 
            this.circularBeamletsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hexagonalArrayToolStripMenuItem,
            this.threeElementToolStripMenuItem,
            this.ringOfFireToolStripMenuItem});
            this.circularBeamletsToolStripMenuItem.Name = "circularBeamletsToolStripMenuItem";
            this.circularBeamletsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.circularBeamletsToolStripMenuItem.Text = "Circular Beamlets";
            // 
            // hexagonalArrayToolStripMenuItem
            // 
            this.hexagonalArrayToolStripMenuItem.Name = "hexagonalArrayToolStripMenuItem";
            this.hexagonalArrayToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.hexagonalArrayToolStripMenuItem.Text = "Single Beam or Hexagonal Array";
            this.hexagonalArrayToolStripMenuItem.Click += new System.EventHandler(this.hexagonalArrayToolStripMenuItem_Click);
            // 
            // threeElementToolStripMenuItem
            // 
            this.threeElementToolStripMenuItem.Name = "threeElementToolStripMenuItem";
            this.threeElementToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.threeElementToolStripMenuItem.Text = "Three-element Array";
            this.threeElementToolStripMenuItem.Click += new System.EventHandler(this.threeElementToolStripMenuItem_Click);
            // 
            // ringOfFireToolStripMenuItem
            // 
            this.ringOfFireToolStripMenuItem.Name = "ringOfFireToolStripMenuItem";
            this.ringOfFireToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.ringOfFireToolStripMenuItem.Text = "Ring of Fire";
            this.ringOfFireToolStripMenuItem.Click += new System.EventHandler(this.ringOfFireToolStripMenuItem_Click);
            // 
            // rectangularBeamletsToolStripMenuItem
            // 
            this.rectangularBeamletsToolStripMenuItem.Name = "rectangularBeamletsToolStripMenuItem";
            this.rectangularBeamletsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.rectangularBeamletsToolStripMenuItem.Text = "Rectangular Beamlets";
            this.rectangularBeamletsToolStripMenuItem.Click += new System.EventHandler(this.rectangularBeamletsToolStripMenuItem_Click);
            // 
            // hexagonalBeamletsToolStripMenuItem
            // 
            this.hexagonalBeamletsToolStripMenuItem.Name = "hexagonalBeamletsToolStripMenuItem";
            this.hexagonalBeamletsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.hexagonalBeamletsToolStripMenuItem.Text = "Hexagonal Beamlets";
            this.hexagonalBeamletsToolStripMenuItem.Click += new System.EventHandler(this.hexagonalBeamletsToolStripMenuItem_Click);
            // 
            // step3ToolStripMenuItem
            // 
            this.step3ToolStripMenuItem.Name = "step3ToolStripMenuItem";
            this.step3ToolStripMenuItem.Size = new System.Drawing.Size(155, 20);
            this.step3ToolStripMenuItem.Text = "Step &3: Propagation Setup";
            this.step3ToolStripMenuItem.Click += new System.EventHandler(this.step3ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.step1ToolStripMenuItem,
            this.step2ToolStripMenuItem,
            this.step3ToolStripMenuItem,
            this.AdvOptToolStripMenuItem,
            this.AboutToolStripMenuItem1,
            this.helpToolStripMenuItem2,
            this.purchaseLicenseToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(961, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // AdvOptToolStripMenuItem
            // 
            this.AdvOptToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chooseTargetBucketSizeToolStripMenuItem,
            this.manualQToolStripMenuItem,
            this.resolutionToolStripMenuItem,
            this.useRandomInputsToolStripMenuItem,
            this.parametricStudiesToolStripMenuItem1,
            this.varyCn2WithAltitudeToolStripMenuItem,
            this.freezeTurbulenceToolStripMenuItem});
            this.AdvOptToolStripMenuItem.Name = "AdvOptToolStripMenuItem";
            this.AdvOptToolStripMenuItem.Size = new System.Drawing.Size(117, 20);
            this.AdvOptToolStripMenuItem.Text = "Advanced &Settings";
            this.AdvOptToolStripMenuItem.DropDownOpened += new System.EventHandler(this.AdvOptToolStripMenuItem_DropDownOpened);
            // 
            // chooseTargetBucketSizeToolStripMenuItem
            // 
            this.chooseTargetBucketSizeToolStripMenuItem.Name = "chooseTargetBucketSizeToolStripMenuItem";
            this.chooseTargetBucketSizeToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.chooseTargetBucketSizeToolStripMenuItem.Text = "Choose Target Bucket Size";
            this.chooseTargetBucketSizeToolStripMenuItem.Click += new System.EventHandler(this.chooseTargetBucketSizeToolStripMenuItem_Click);
            // 
            // manualQToolStripMenuItem
            // 
            this.manualQToolStripMenuItem.Name = "manualQToolStripMenuItem";
            this.manualQToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.manualQToolStripMenuItem.Text = "Choose Q";
            this.manualQToolStripMenuItem.Click += new System.EventHandler(this.manualQToolStripMenuItem_Click);
            // 
            // resolutionToolStripMenuItem
            // 
            this.resolutionToolStripMenuItem.Name = "resolutionToolStripMenuItem";
            this.resolutionToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.resolutionToolStripMenuItem.Text = "Choose Resolution";
            this.resolutionToolStripMenuItem.Click += new System.EventHandler(this.resolutionToolStripMenuItem_Click);
            // 
            // useRandomInputsToolStripMenuItem
            // 
            this.useRandomInputsToolStripMenuItem.Name = "useRandomInputsToolStripMenuItem";
            this.useRandomInputsToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.useRandomInputsToolStripMenuItem.Text = "Choose Random Noise for Input";
            this.useRandomInputsToolStripMenuItem.Click += new System.EventHandler(this.useRandomInputsToolStripMenuItem_Click);
            // 
            // parametricStudiesToolStripMenuItem1
            // 
            this.parametricStudiesToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bQVsApertureJitterToolStripMenuItem,
            this.bQVsSubapertureJitterToolStripMenuItem,
            this.bQVsRelativePhaseNoiseToolStripMenuItem,
            this.bQVsSubaperturePhaseNoiseToolStripMenuItem,
            this.bQVsTurbulenceToolStripMenuItem,
            this.bQVsPitchToolStripMenuItem,
            this.pIBVsRangeToolStripMenuItem,
            this.bucketPowerVsOfBeamletsToolStripMenuItem,
            this.pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem,
            this.instantaneousPIBVsSampleToolStripMenuItem,
            this.parametricStudyDataPointsToolStripMenuItem,
            this.turnONImageSaveToolStripMenuItem,
            this.chooseBaseFilenameForFramesToolStripMenuItem,
            this.turnOffAnyStudyThatMayBeOnToolStripMenuItem});
            this.parametricStudiesToolStripMenuItem1.Name = "parametricStudiesToolStripMenuItem1";
            this.parametricStudiesToolStripMenuItem1.Size = new System.Drawing.Size(277, 22);
            this.parametricStudiesToolStripMenuItem1.Text = "Select Parametric Studies";
            // 
            // bQVsApertureJitterToolStripMenuItem
            // 
            this.bQVsApertureJitterToolStripMenuItem.Name = "bQVsApertureJitterToolStripMenuItem";
            this.bQVsApertureJitterToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.bQVsApertureJitterToolStripMenuItem.Text = "PIB and Peak I vs Aperture Jitter";
            this.bQVsApertureJitterToolStripMenuItem.Click += new System.EventHandler(this.bQVsApertureJitterToolStripMenuItem_Click);
            // 
            // bQVsSubapertureJitterToolStripMenuItem
            // 
            this.bQVsSubapertureJitterToolStripMenuItem.Name = "bQVsSubapertureJitterToolStripMenuItem";
            this.bQVsSubapertureJitterToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.bQVsSubapertureJitterToolStripMenuItem.Text = "PIB and Peak I vs Beamlet/Subaperture Jitter";
            this.bQVsSubapertureJitterToolStripMenuItem.Click += new System.EventHandler(this.bQVsSubapertureJitterToolStripMenuItem_Click);
            // 
            // bQVsRelativePhaseNoiseToolStripMenuItem
            // 
            this.bQVsRelativePhaseNoiseToolStripMenuItem.Name = "bQVsRelativePhaseNoiseToolStripMenuItem";
            this.bQVsRelativePhaseNoiseToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.bQVsRelativePhaseNoiseToolStripMenuItem.Text = "PIB and Peak I vs Beamlet Relative Phase Noise";
            this.bQVsRelativePhaseNoiseToolStripMenuItem.Click += new System.EventHandler(this.bQVsRelativePhaseNoiseToolStripMenuItem_Click);
            // 
            // bQVsSubaperturePhaseNoiseToolStripMenuItem
            // 
            this.bQVsSubaperturePhaseNoiseToolStripMenuItem.Name = "bQVsSubaperturePhaseNoiseToolStripMenuItem";
            this.bQVsSubaperturePhaseNoiseToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.bQVsSubaperturePhaseNoiseToolStripMenuItem.Text = "PIB and Peak I vs Beamlet Beam Quality (M^2)";
            this.bQVsSubaperturePhaseNoiseToolStripMenuItem.Click += new System.EventHandler(this.bQVsSubaperturePhaseNoiseToolStripMenuItem_Click);
            // 
            // bQVsTurbulenceToolStripMenuItem
            // 
            this.bQVsTurbulenceToolStripMenuItem.Name = "bQVsTurbulenceToolStripMenuItem";
            this.bQVsTurbulenceToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.bQVsTurbulenceToolStripMenuItem.Text = "PIB and Peak I vs Turbulence";
            this.bQVsTurbulenceToolStripMenuItem.Click += new System.EventHandler(this.bQVsTurbulenceToolStripMenuItem_Click);
            // 
            // bQVsPitchToolStripMenuItem
            // 
            this.bQVsPitchToolStripMenuItem.Name = "bQVsPitchToolStripMenuItem";
            this.bQVsPitchToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.bQVsPitchToolStripMenuItem.Text = "PIB and Peak I vs Pitch";
            this.bQVsPitchToolStripMenuItem.Click += new System.EventHandler(this.bQVsPitchToolStripMenuItem_Click);
            // 
            // pIBVsRangeToolStripMenuItem
            // 
            this.pIBVsRangeToolStripMenuItem.Name = "pIBVsRangeToolStripMenuItem";
            this.pIBVsRangeToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.pIBVsRangeToolStripMenuItem.Text = "PIB and Peak I vs Range";
            this.pIBVsRangeToolStripMenuItem.Click += new System.EventHandler(this.pIBVsRangeToolStripMenuItem_Click);
            // 
            // bucketPowerVsOfBeamletsToolStripMenuItem
            // 
            this.bucketPowerVsOfBeamletsToolStripMenuItem.Name = "bucketPowerVsOfBeamletsToolStripMenuItem";
            this.bucketPowerVsOfBeamletsToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.bucketPowerVsOfBeamletsToolStripMenuItem.Text = "PIB and Peak I vs # of Beamlets (N)";
            this.bucketPowerVsOfBeamletsToolStripMenuItem.Click += new System.EventHandler(this.bucketPowerVsNumberOfBeamletsToolStripMenuItem_Click);
            // 
            // pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem
            // 
            this.pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem.Name = "pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem";
            this.pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem.Text = "PIB and Peak I vs Gaussian Beam Radius";
            this.pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem.Click += new System.EventHandler(this.pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem_Click);
            // 
            // instantaneousPIBVsSampleToolStripMenuItem
            // 
            this.instantaneousPIBVsSampleToolStripMenuItem.Name = "instantaneousPIBVsSampleToolStripMenuItem";
            this.instantaneousPIBVsSampleToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.instantaneousPIBVsSampleToolStripMenuItem.Text = "Instantaneous PIB vs Sample";
            this.instantaneousPIBVsSampleToolStripMenuItem.Click += new System.EventHandler(this.instantaneousPIBVsSampleToolStripMenuItem_Click);
            // 
            // parametricStudyDataPointsToolStripMenuItem
            // 
            this.parametricStudyDataPointsToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.parametricStudyDataPointsToolStripMenuItem.Name = "parametricStudyDataPointsToolStripMenuItem";
            this.parametricStudyDataPointsToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.parametricStudyDataPointsToolStripMenuItem.Text = "Set # of Data Points for Study";
            this.parametricStudyDataPointsToolStripMenuItem.Click += new System.EventHandler(this.parametricStudyDataPointsToolStripMenuItem_Click);
            // 
            // turnONImageSaveToolStripMenuItem
            // 
            this.turnONImageSaveToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.turnONImageSaveToolStripMenuItem.Name = "turnONImageSaveToolStripMenuItem";
            this.turnONImageSaveToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.turnONImageSaveToolStripMenuItem.Text = "Turn ON Image Save";
            this.turnONImageSaveToolStripMenuItem.Click += new System.EventHandler(this.turnONImageSaveToolStripMenuItem_Click);
            // 
            // chooseBaseFilenameForFramesToolStripMenuItem
            // 
            this.chooseBaseFilenameForFramesToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.chooseBaseFilenameForFramesToolStripMenuItem.Name = "chooseBaseFilenameForFramesToolStripMenuItem";
            this.chooseBaseFilenameForFramesToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.chooseBaseFilenameForFramesToolStripMenuItem.Text = "Choose Base Filename and Location for Image Files";
            this.chooseBaseFilenameForFramesToolStripMenuItem.Click += new System.EventHandler(this.chooseBaseFilenameForFramesToolStripMenuItem_Click_1);
            // 
            // turnOffAnyStudyThatMayBeOnToolStripMenuItem
            // 
            this.turnOffAnyStudyThatMayBeOnToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.turnOffAnyStudyThatMayBeOnToolStripMenuItem.Name = "turnOffAnyStudyThatMayBeOnToolStripMenuItem";
            this.turnOffAnyStudyThatMayBeOnToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.turnOffAnyStudyThatMayBeOnToolStripMenuItem.Text = "Turn OFF Parametric Study";
            this.turnOffAnyStudyThatMayBeOnToolStripMenuItem.Click += new System.EventHandler(this.turnOffAnyStudyThatMayBeOnToolStripMenuItem_Click);
            // 
            // varyCn2WithAltitudeToolStripMenuItem
            // 
            this.varyCn2WithAltitudeToolStripMenuItem.Name = "varyCn2WithAltitudeToolStripMenuItem";
            this.varyCn2WithAltitudeToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.varyCn2WithAltitudeToolStripMenuItem.Text = "Allow Turbulence to vary with Altitude";
            this.varyCn2WithAltitudeToolStripMenuItem.Click += new System.EventHandler(this.varyCn2WithAltitudeToolStripMenuItem_Click_1);
            // 
            // freezeTurbulenceToolStripMenuItem
            // 
            this.freezeTurbulenceToolStripMenuItem.Name = "freezeTurbulenceToolStripMenuItem";
            this.freezeTurbulenceToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.freezeTurbulenceToolStripMenuItem.Text = "Freeze Turbulence";
            this.freezeTurbulenceToolStripMenuItem.Click += new System.EventHandler(this.freezeTurbulenceToolStripMenuItem_Click);
            // 
            // AboutToolStripMenuItem1
            // 
            this.AboutToolStripMenuItem1.Name = "AboutToolStripMenuItem1";
            this.AboutToolStripMenuItem1.Size = new System.Drawing.Size(52, 20);
            this.AboutToolStripMenuItem1.Text = "&About";
            this.AboutToolStripMenuItem1.Click += new System.EventHandler(this.AboutToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem2
            // 
            this.helpToolStripMenuItem2.Name = "helpToolStripMenuItem2";
            this.helpToolStripMenuItem2.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem2.Text = "&Help";
            this.helpToolStripMenuItem2.Click += new System.EventHandler(this.helpToolStripMenuItem2_Click);
            // 
            // purchaseLicenseToolStripMenuItem
            // 
            this.purchaseLicenseToolStripMenuItem.Name = "purchaseLicenseToolStripMenuItem";
            this.purchaseLicenseToolStripMenuItem.Size = new System.Drawing.Size(109, 20);
            this.purchaseLicenseToolStripMenuItem.Text = "&Purchase License";
            this.purchaseLicenseToolStripMenuItem.Click += new System.EventHandler(this.purchaseLicenseToolStripMenuItem_Click);
            // 
            // timer_Propagation
            // 
            this.timer_Propagation.Tick += new System.EventHandler(this.Timer_Propagation_Tick);
            // 
            // timer_Phase_Plates
            // 
            this.timer_Phase_Plates.Tick += new System.EventHandler(this.timer_Phase_Plates_Tick);
            // 
            // timer_SPGD_Auto_Prop
            // 
            this.timer_SPGD_Auto_Prop.Tick += new System.EventHandler(this.timer_SPGD_Auto_Prop_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WindowsFormsApplication1.Properties.Resources.AM_Photonics2;
            this.pictureBox1.Location = new System.Drawing.Point(828, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(125, 23);
            this.pictureBox1.TabIndex = 44;
            this.pictureBox1.TabStop = false;
            // 
            // timer_Done
            // 
            this.timer_Done.Tick += new System.EventHandler(this.timer_Done_Tick);
            // 
            // groupBox_overall
            // 
            this.groupBox_overall.BackColor = System.Drawing.Color.White;
            this.groupBox_overall.Controls.Add(this.pictureBox3);
            this.groupBox_overall.Controls.Add(this.pictureBox2);
            this.groupBox_overall.Controls.Add(this.groupBox20);
            this.groupBox_overall.Controls.Add(this.groupBox22);
            this.groupBox_overall.Controls.Add(this.groupBox21);
            this.groupBox_overall.Controls.Add(this.groupBox16);
            this.groupBox_overall.Controls.Add(this.groupBox8);
            this.groupBox_overall.Controls.Add(this.groupBox1);
            this.groupBox_overall.Controls.Add(this.groupBox5);
            this.groupBox_overall.Controls.Add(this.groupBox_StatusInfo);
            this.groupBox_overall.Controls.Add(this.groupBox4);
            this.groupBox_overall.Controls.Add(this.groupBox3);
            this.groupBox_overall.Location = new System.Drawing.Point(7, 31);
            this.groupBox_overall.Name = "groupBox_overall";
            this.groupBox_overall.Size = new System.Drawing.Size(954, 665);
            this.groupBox_overall.TabIndex = 84;
            this.groupBox_overall.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(700, 181);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(34, 124);
            this.pictureBox3.TabIndex = 93;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(449, 181);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 124);
            this.pictureBox2.TabIndex = 92;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.imageBox3);
            this.groupBox20.Controls.Add(this.pictureBox_arrow2);
            this.groupBox20.Location = new System.Drawing.Point(737, 122);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(211, 243);
            this.groupBox20.TabIndex = 95;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Target Irradiance Distribution";
            // 
            // imageBox3
            // 
            this.imageBox3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.imageBox3.Location = new System.Drawing.Point(6, 15);
            this.imageBox3.Margin = new System.Windows.Forms.Padding(2);
            this.imageBox3.Name = "imageBox3";
            this.imageBox3.Size = new System.Drawing.Size(200, 200);
            this.imageBox3.TabIndex = 25;
            this.imageBox3.TabStop = false;
            this.imageBox3.DoubleClick += new System.EventHandler(this.imageBox3_DoubleClick_1);
            // 
            // pictureBox_arrow2
            // 
            this.pictureBox_arrow2.Location = new System.Drawing.Point(6, 217);
            this.pictureBox_arrow2.Name = "pictureBox_arrow2";
            this.pictureBox_arrow2.Size = new System.Drawing.Size(200, 21);
            this.pictureBox_arrow2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_arrow2.TabIndex = 82;
            this.pictureBox_arrow2.TabStop = false;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.pictureBox_arrow1);
            this.groupBox22.Controls.Add(this.imageBox1);
            this.groupBox22.Location = new System.Drawing.Point(236, 122);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(211, 243);
            this.groupBox22.TabIndex = 88;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Source Irradiance Distribution";
            // 
            // pictureBox_arrow1
            // 
            this.pictureBox_arrow1.Location = new System.Drawing.Point(7, 217);
            this.pictureBox_arrow1.Name = "pictureBox_arrow1";
            this.pictureBox_arrow1.Size = new System.Drawing.Size(200, 21);
            this.pictureBox_arrow1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_arrow1.TabIndex = 81;
            this.pictureBox_arrow1.TabStop = false;
            // 
            // imageBox1
            // 
            this.imageBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.imageBox1.Location = new System.Drawing.Point(7, 15);
            this.imageBox1.Margin = new System.Windows.Forms.Padding(2);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.Size = new System.Drawing.Size(200, 200);
            this.imageBox1.TabIndex = 23;
            this.imageBox1.TabStop = false;
            this.imageBox1.DoubleClick += new System.EventHandler(this.imageBox1_DoubleClick_1);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.imageBox2);
            this.groupBox21.Location = new System.Drawing.Point(487, 122);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(211, 243);
            this.groupBox21.TabIndex = 94;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Typical Turbulence Distribution";
            // 
            // imageBox2
            // 
            this.imageBox2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.imageBox2.Location = new System.Drawing.Point(6, 15);
            this.imageBox2.Margin = new System.Windows.Forms.Padding(2);
            this.imageBox2.Name = "imageBox2";
            this.imageBox2.Size = new System.Drawing.Size(200, 200);
            this.imageBox2.TabIndex = 24;
            this.imageBox2.TabStop = false;
            this.imageBox2.DoubleClick += new System.EventHandler(this.imageBox2_DoubleClick_1);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.linkLabel1);
            this.groupBox16.Controls.Add(this.button_BeamRadius);
            this.groupBox16.Controls.Add(this.textBox1);
            this.groupBox16.Controls.Add(this.button_Param_Study);
            this.groupBox16.Controls.Add(this.button_PIB_Curve);
            this.groupBox16.Controls.Add(this.button_Propagate);
            this.groupBox16.Location = new System.Drawing.Point(6, 150);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(224, 215);
            this.groupBox16.TabIndex = 87;
            this.groupBox16.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(127, 190);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(73, 13);
            this.linkLabel1.TabIndex = 80;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Northwind Optics";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
            // 
            // button_BeamRadius
            // 
            this.button_BeamRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_BeamRadius.Location = new System.Drawing.Point(6, 110);
            this.button_BeamRadius.Name = "button_BeamRadius";
            this.button_BeamRadius.Size = new System.Drawing.Size(105, 45);
            this.button_BeamRadius.TabIndex = 7;
            this.button_BeamRadius.Text = "Beam Radius vs Distance";
            this.button_BeamRadius.UseVisualStyleBackColor = true;
            this.button_BeamRadius.Click += new System.EventHandler(this.button_BeamRadius_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.PowderBlue;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(116, 14);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(102, 169);
            this.textBox1.TabIndex = 48;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "All distance units are meters and all power units are Watts.  Therefore, irradianc" +
    "e units are W/m^2.  Double click on images to save as bitmap files.";
            // 
            // button_Param_Study
            // 
            this.button_Param_Study.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Param_Study.Location = new System.Drawing.Point(6, 161);
            this.button_Param_Study.Name = "button_Param_Study";
            this.button_Param_Study.Size = new System.Drawing.Size(105, 43);
            this.button_Param_Study.TabIndex = 8;
            this.button_Param_Study.Text = "Parametric Study Curves";
            this.button_Param_Study.UseVisualStyleBackColor = true;
            this.button_Param_Study.Click += new System.EventHandler(this.button_Param_Study_Click_1);
            // 
            // button_PIB_Curve
            // 
            this.button_PIB_Curve.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_PIB_Curve.Location = new System.Drawing.Point(6, 72);
            this.button_PIB_Curve.Name = "button_PIB_Curve";
            this.button_PIB_Curve.Size = new System.Drawing.Size(105, 33);
            this.button_PIB_Curve.TabIndex = 6;
            this.button_PIB_Curve.Text = "PIB-F Curve";
            this.button_PIB_Curve.UseVisualStyleBackColor = true;
            this.button_PIB_Curve.Click += new System.EventHandler(this.button_PIB_Curve_Click_1);
            // 
            // button_Propagate
            // 
            this.button_Propagate.BackColor = System.Drawing.Color.Red;
            this.button_Propagate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Propagate.Location = new System.Drawing.Point(6, 14);
            this.button_Propagate.Name = "button_Propagate";
            this.button_Propagate.Size = new System.Drawing.Size(105, 52);
            this.button_Propagate.TabIndex = 5;
            this.button_Propagate.Text = "Propagate or Solve";
            this.button_Propagate.UseVisualStyleBackColor = false;
            this.button_Propagate.EnabledChanged += new System.EventHandler(this.button_Propagate_EnabledChanged_1);
            this.button_Propagate.Click += new System.EventHandler(this.button_Propagate_Click_1);
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.groupBox8.Controls.Add(this.button_Reset_Turb);
            this.groupBox8.Controls.Add(this.button_Phase_Distribution);
            this.groupBox8.Controls.Add(this.groupBox2);
            this.groupBox8.Controls.Add(this.groupBox6);
            this.groupBox8.Controls.Add(this.label26);
            this.groupBox8.Controls.Add(this.label35);
            this.groupBox8.Controls.Add(this.button_Reset);
            this.groupBox8.Controls.Add(this.button_Pause);
            this.groupBox8.Controls.Add(this.label_SPGD_Prop_Count);
            this.groupBox8.Controls.Add(this.label38);
            this.groupBox8.Controls.Add(this.numericUpDown_SPGD_Iterations);
            this.groupBox8.Controls.Add(this.radioButton_SPGD_No);
            this.groupBox8.Controls.Add(this.radioButton_SPGD_Yes);
            this.groupBox8.ForeColor = System.Drawing.Color.Black;
            this.groupBox8.Location = new System.Drawing.Point(6, 371);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(115, 289);
            this.groupBox8.TabIndex = 89;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Target-in-the-loop beam control?";
            // 
            // button_Reset_Turb
            // 
            this.button_Reset_Turb.Location = new System.Drawing.Point(6, 260);
            this.button_Reset_Turb.Name = "button_Reset_Turb";
            this.button_Reset_Turb.Size = new System.Drawing.Size(100, 26);
            this.button_Reset_Turb.TabIndex = 128;
            this.button_Reset_Turb.Text = "Full Reset";
            this.button_Reset_Turb.UseVisualStyleBackColor = true;
            this.button_Reset_Turb.Click += new System.EventHandler(this.button_Reset_Turb_Click_1);
            // 
            // button_Phase_Distribution
            // 
            this.button_Phase_Distribution.Location = new System.Drawing.Point(6, 232);
            this.button_Phase_Distribution.Name = "button_Phase_Distribution";
            this.button_Phase_Distribution.Size = new System.Drawing.Size(100, 28);
            this.button_Phase_Distribution.TabIndex = 57;
            this.button_Phase_Distribution.Text = "View Phase";
            this.button_Phase_Distribution.UseVisualStyleBackColor = true;
            this.button_Phase_Distribution.Click += new System.EventHandler(this.button_Phase_Distribution_Click_1);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton_Piston_No);
            this.groupBox2.Controls.Add(this.radioButton_Piston_Yes);
            this.groupBox2.Location = new System.Drawing.Point(5, 91);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(105, 41);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Use Piston?";
            // 
            // radioButton_Piston_No
            // 
            this.radioButton_Piston_No.AutoSize = true;
            this.radioButton_Piston_No.Checked = true;
            this.radioButton_Piston_No.ForeColor = System.Drawing.Color.Black;
            this.radioButton_Piston_No.Location = new System.Drawing.Point(58, 17);
            this.radioButton_Piston_No.Name = "radioButton_Piston_No";
            this.radioButton_Piston_No.Size = new System.Drawing.Size(39, 17);
            this.radioButton_Piston_No.TabIndex = 5;
            this.radioButton_Piston_No.TabStop = true;
            this.radioButton_Piston_No.Text = "No";
            this.radioButton_Piston_No.UseVisualStyleBackColor = true;
            this.radioButton_Piston_No.CheckedChanged += new System.EventHandler(this.radioButton_Piston_No_CheckedChanged_1);
            // 
            // radioButton_Piston_Yes
            // 
            this.radioButton_Piston_Yes.AutoSize = true;
            this.radioButton_Piston_Yes.ForeColor = System.Drawing.Color.Black;
            this.radioButton_Piston_Yes.Location = new System.Drawing.Point(8, 17);
            this.radioButton_Piston_Yes.Name = "radioButton_Piston_Yes";
            this.radioButton_Piston_Yes.Size = new System.Drawing.Size(43, 17);
            this.radioButton_Piston_Yes.TabIndex = 4;
            this.radioButton_Piston_Yes.Text = "Yes";
            this.radioButton_Piston_Yes.UseVisualStyleBackColor = true;
            this.radioButton_Piston_Yes.CheckedChanged += new System.EventHandler(this.radioButton_Piston_Yes_CheckedChanged_1);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButton_TipTilt_No);
            this.groupBox6.Controls.Add(this.radioButton_TipTilt_Yes);
            this.groupBox6.Location = new System.Drawing.Point(4, 49);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(105, 41);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Use tip/tilt?";
            // 
            // radioButton_TipTilt_No
            // 
            this.radioButton_TipTilt_No.AutoSize = true;
            this.radioButton_TipTilt_No.Checked = true;
            this.radioButton_TipTilt_No.ForeColor = System.Drawing.Color.Black;
            this.radioButton_TipTilt_No.Location = new System.Drawing.Point(58, 17);
            this.radioButton_TipTilt_No.Name = "radioButton_TipTilt_No";
            this.radioButton_TipTilt_No.Size = new System.Drawing.Size(39, 17);
            this.radioButton_TipTilt_No.TabIndex = 3;
            this.radioButton_TipTilt_No.TabStop = true;
            this.radioButton_TipTilt_No.Text = "No";
            this.radioButton_TipTilt_No.UseVisualStyleBackColor = true;
            this.radioButton_TipTilt_No.CheckedChanged += new System.EventHandler(this.radioButton_TipTilt_No_CheckedChanged_1);
            // 
            // radioButton_TipTilt_Yes
            // 
            this.radioButton_TipTilt_Yes.AutoSize = true;
            this.radioButton_TipTilt_Yes.ForeColor = System.Drawing.Color.Black;
            this.radioButton_TipTilt_Yes.Location = new System.Drawing.Point(8, 17);
            this.radioButton_TipTilt_Yes.Name = "radioButton_TipTilt_Yes";
            this.radioButton_TipTilt_Yes.Size = new System.Drawing.Size(43, 17);
            this.radioButton_TipTilt_Yes.TabIndex = 2;
            this.radioButton_TipTilt_Yes.Text = "Yes";
            this.radioButton_TipTilt_Yes.UseVisualStyleBackColor = true;
            this.radioButton_TipTilt_Yes.CheckedChanged += new System.EventHandler(this.radioButton_TipTilt_Yes_CheckedChanged_1);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 296);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(36, 13);
            this.label26.TabIndex = 56;
            this.label26.Text = "meter.";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(6, 159);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(70, 13);
            this.label35.TabIndex = 12;
            this.label35.Text = "Loop count =";
            // 
            // button_Reset
            // 
            this.button_Reset.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_Reset.Location = new System.Drawing.Point(6, 174);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(100, 29);
            this.button_Reset.TabIndex = 5;
            this.button_Reset.Text = "Reset Count";
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click_1);
            // 
            // button_Pause
            // 
            this.button_Pause.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_Pause.Location = new System.Drawing.Point(6, 203);
            this.button_Pause.Name = "button_Pause";
            this.button_Pause.Size = new System.Drawing.Size(100, 29);
            this.button_Pause.TabIndex = 6;
            this.button_Pause.Text = "Pause";
            this.button_Pause.UseVisualStyleBackColor = true;
            this.button_Pause.Click += new System.EventHandler(this.button_Pause_Click_1);
            // 
            // label_SPGD_Prop_Count
            // 
            this.label_SPGD_Prop_Count.AutoSize = true;
            this.label_SPGD_Prop_Count.ForeColor = System.Drawing.Color.Black;
            this.label_SPGD_Prop_Count.Location = new System.Drawing.Point(77, 159);
            this.label_SPGD_Prop_Count.Name = "label_SPGD_Prop_Count";
            this.label_SPGD_Prop_Count.Size = new System.Drawing.Size(31, 13);
            this.label_SPGD_Prop_Count.TabIndex = 9;
            this.label_SPGD_Prop_Count.Text = "0000";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(6, 141);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(54, 13);
            this.label38.TabIndex = 8;
            this.label38.Text = "# of loops";
            // 
            // numericUpDown_SPGD_Iterations
            // 
            this.numericUpDown_SPGD_Iterations.Location = new System.Drawing.Point(62, 136);
            this.numericUpDown_SPGD_Iterations.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown_SPGD_Iterations.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SPGD_Iterations.Name = "numericUpDown_SPGD_Iterations";
            this.numericUpDown_SPGD_Iterations.Size = new System.Drawing.Size(46, 20);
            this.numericUpDown_SPGD_Iterations.TabIndex = 4;
            this.numericUpDown_SPGD_Iterations.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_SPGD_Iterations.ValueChanged += new System.EventHandler(this.numericUpDown_SPGD_Iterations_ValueChanged);
            // 
            // radioButton_SPGD_No
            // 
            this.radioButton_SPGD_No.AutoSize = true;
            this.radioButton_SPGD_No.Checked = true;
            this.radioButton_SPGD_No.ForeColor = System.Drawing.Color.Black;
            this.radioButton_SPGD_No.Location = new System.Drawing.Point(62, 30);
            this.radioButton_SPGD_No.Name = "radioButton_SPGD_No";
            this.radioButton_SPGD_No.Size = new System.Drawing.Size(39, 17);
            this.radioButton_SPGD_No.TabIndex = 1;
            this.radioButton_SPGD_No.TabStop = true;
            this.radioButton_SPGD_No.Text = "No";
            this.radioButton_SPGD_No.UseVisualStyleBackColor = true;
            this.radioButton_SPGD_No.CheckedChanged += new System.EventHandler(this.radioButton_SPGD_No_CheckedChanged_1);
            // 
            // radioButton_SPGD_Yes
            // 
            this.radioButton_SPGD_Yes.AutoSize = true;
            this.radioButton_SPGD_Yes.ForeColor = System.Drawing.Color.Black;
            this.radioButton_SPGD_Yes.Location = new System.Drawing.Point(12, 30);
            this.radioButton_SPGD_Yes.Name = "radioButton_SPGD_Yes";
            this.radioButton_SPGD_Yes.Size = new System.Drawing.Size(43, 17);
            this.radioButton_SPGD_Yes.TabIndex = 0;
            this.radioButton_SPGD_Yes.Text = "Yes";
            this.radioButton_SPGD_Yes.UseVisualStyleBackColor = true;
            this.radioButton_SPGD_Yes.CheckedChanged += new System.EventHandler(this.radioButton_SPGD_Yes_CheckedChanged_1);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.groupBox1.Controls.Add(this.groupBox13);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.hScrollBar_display_threshold);
            this.groupBox1.Controls.Add(this.radioButton_Gray);
            this.groupBox1.Controls.Add(this.radioButton_Color);
            this.groupBox1.Location = new System.Drawing.Point(706, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(242, 110);
            this.groupBox1.TabIndex = 86;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Display";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.radioButton_NonLinearI);
            this.groupBox13.Controls.Add(this.radioButton_LinearI);
            this.groupBox13.Location = new System.Drawing.Point(105, 0);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(131, 56);
            this.groupBox13.TabIndex = 6;
            this.groupBox13.TabStop = false;
            // 
            // radioButton_NonLinearI
            // 
            this.radioButton_NonLinearI.AutoSize = true;
            this.radioButton_NonLinearI.Location = new System.Drawing.Point(12, 33);
            this.radioButton_NonLinearI.Name = "radioButton_NonLinearI";
            this.radioButton_NonLinearI.Size = new System.Drawing.Size(112, 17);
            this.radioButton_NonLinearI.TabIndex = 34;
            this.radioButton_NonLinearI.Text = "Nonlinear Intensity";
            this.radioButton_NonLinearI.UseVisualStyleBackColor = true;
            this.radioButton_NonLinearI.CheckedChanged += new System.EventHandler(this.radioButton_NonLinearI_CheckedChanged_1);
            // 
            // radioButton_LinearI
            // 
            this.radioButton_LinearI.AutoSize = true;
            this.radioButton_LinearI.Checked = true;
            this.radioButton_LinearI.Location = new System.Drawing.Point(12, 13);
            this.radioButton_LinearI.Name = "radioButton_LinearI";
            this.radioButton_LinearI.Size = new System.Drawing.Size(96, 17);
            this.radioButton_LinearI.TabIndex = 33;
            this.radioButton_LinearI.TabStop = true;
            this.radioButton_LinearI.Text = "Linear Intensity";
            this.radioButton_LinearI.UseVisualStyleBackColor = true;
            this.radioButton_LinearI.CheckedChanged += new System.EventHandler(this.radioButton_LinearI_CheckedChanged_1);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(49, 60);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(148, 13);
            this.label17.TabIndex = 30;
            this.label17.Text = "Peak Display Level Threshold";
            // 
            // hScrollBar_display_threshold
            // 
            this.hScrollBar_display_threshold.Location = new System.Drawing.Point(9, 76);
            this.hScrollBar_display_threshold.Minimum = 10;
            this.hScrollBar_display_threshold.Name = "hScrollBar_display_threshold";
            this.hScrollBar_display_threshold.Size = new System.Drawing.Size(224, 26);
            this.hScrollBar_display_threshold.TabIndex = 7;
            this.hScrollBar_display_threshold.Value = 100;
            this.hScrollBar_display_threshold.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_display_threshold_Scroll_1);
            // 
            // radioButton_Gray
            // 
            this.radioButton_Gray.AutoSize = true;
            this.radioButton_Gray.Location = new System.Drawing.Point(11, 19);
            this.radioButton_Gray.Name = "radioButton_Gray";
            this.radioButton_Gray.Size = new System.Drawing.Size(72, 17);
            this.radioButton_Gray.TabIndex = 4;
            this.radioButton_Gray.Text = "Grayscale";
            this.radioButton_Gray.UseVisualStyleBackColor = true;
            this.radioButton_Gray.CheckedChanged += new System.EventHandler(this.radioButton_Gray_CheckedChanged);
            // 
            // radioButton_Color
            // 
            this.radioButton_Color.AutoSize = true;
            this.radioButton_Color.Checked = true;
            this.radioButton_Color.Location = new System.Drawing.Point(11, 39);
            this.radioButton_Color.Name = "radioButton_Color";
            this.radioButton_Color.Size = new System.Drawing.Size(49, 17);
            this.radioButton_Color.TabIndex = 5;
            this.radioButton_Color.TabStop = true;
            this.radioButton_Color.Text = "Color";
            this.radioButton_Color.UseVisualStyleBackColor = true;
            this.radioButton_Color.CheckedChanged += new System.EventHandler(this.radioButton_Color_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.radioButton_EMA);
            this.groupBox5.Controls.Add(this.pictureBox4);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.radioButton_FD_BPM);
            this.groupBox5.Controls.Add(this.label41);
            this.groupBox5.Controls.Add(this.label40);
            this.groupBox5.Controls.Add(this.label39);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.radioButton_FFT_BPM);
            this.groupBox5.Controls.Add(this.radioButton_Fraunhofer);
            this.groupBox5.Controls.Add(this.radioButton_HE_BPM);
            this.groupBox5.Controls.Add(this.radioButton_Fresnel);
            this.groupBox5.Location = new System.Drawing.Point(6, 10);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(224, 148);
            this.groupBox5.TabIndex = 84;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Step 1: Choose Desired Solution Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Slow";
            // 
            // radioButton_EMA
            // 
            this.radioButton_EMA.AutoSize = true;
            this.radioButton_EMA.Location = new System.Drawing.Point(52, 73);
            this.radioButton_EMA.Name = "radioButton_EMA";
            this.radioButton_EMA.Size = new System.Drawing.Size(48, 17);
            this.radioButton_EMA.TabIndex = 14;
            this.radioButton_EMA.Text = "EMA";
            this.radioButton_EMA.UseVisualStyleBackColor = true;
            this.radioButton_EMA.CheckedChanged += new System.EventHandler(this.radioButton_EMA_CheckedChanged_1);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(120, 21);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(28, 69);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 13;
            this.pictureBox4.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 56);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 13);
            this.label19.TabIndex = 12;
            this.label19.Text = "Slow";
            // 
            // radioButton_FD_BPM
            // 
            this.radioButton_FD_BPM.AutoSize = true;
            this.radioButton_FD_BPM.Location = new System.Drawing.Point(52, 54);
            this.radioButton_FD_BPM.Name = "radioButton_FD_BPM";
            this.radioButton_FD_BPM.Size = new System.Drawing.Size(65, 17);
            this.radioButton_FD_BPM.TabIndex = 11;
            this.radioButton_FD_BPM.Text = "FD-BPM";
            this.radioButton_FD_BPM.UseVisualStyleBackColor = true;
            this.radioButton_FD_BPM.CheckedChanged += new System.EventHandler(this.radioButton_FD_BPM_CheckedChanged_1);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(153, 53);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(61, 13);
            this.label41.TabIndex = 9;
            this.label41.Text = "Turbulence";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(153, 39);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(59, 13);
            this.label40.TabIndex = 8;
            this.label40.Text = "Support for";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 94);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(27, 13);
            this.label39.TabIndex = 7;
            this.label39.Text = "Fast";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 113);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(44, 13);
            this.label25.TabIndex = 6;
            this.label25.Text = "Slowest";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 39);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(27, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = "Fast";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Fastest";
            // 
            // radioButton_FFT_BPM
            // 
            this.radioButton_FFT_BPM.AutoSize = true;
            this.radioButton_FFT_BPM.Location = new System.Drawing.Point(52, 36);
            this.radioButton_FFT_BPM.Name = "radioButton_FFT_BPM";
            this.radioButton_FFT_BPM.Size = new System.Drawing.Size(70, 17);
            this.radioButton_FFT_BPM.TabIndex = 3;
            this.radioButton_FFT_BPM.Text = "FFT-BPM";
            this.radioButton_FFT_BPM.UseVisualStyleBackColor = true;
            this.radioButton_FFT_BPM.CheckedChanged += new System.EventHandler(this.radioButton_FFT_BPM_CheckedChanged_1);
            // 
            // radioButton_Fraunhofer
            // 
            this.radioButton_Fraunhofer.AutoSize = true;
            this.radioButton_Fraunhofer.Location = new System.Drawing.Point(52, 92);
            this.radioButton_Fraunhofer.Name = "radioButton_Fraunhofer";
            this.radioButton_Fraunhofer.Size = new System.Drawing.Size(112, 17);
            this.radioButton_Fraunhofer.TabIndex = 2;
            this.radioButton_Fraunhofer.Text = "Fraunhofer Approx";
            this.radioButton_Fraunhofer.UseVisualStyleBackColor = true;
            this.radioButton_Fraunhofer.CheckedChanged += new System.EventHandler(this.radioButton_Fraunhofer_CheckedChanged_1);
            // 
            // radioButton_HE_BPM
            // 
            this.radioButton_HE_BPM.AutoSize = true;
            this.radioButton_HE_BPM.Checked = true;
            this.radioButton_HE_BPM.Location = new System.Drawing.Point(52, 18);
            this.radioButton_HE_BPM.Name = "radioButton_HE_BPM";
            this.radioButton_HE_BPM.Size = new System.Drawing.Size(66, 17);
            this.radioButton_HE_BPM.TabIndex = 0;
            this.radioButton_HE_BPM.TabStop = true;
            this.radioButton_HE_BPM.Text = "HE-BPM";
            this.radioButton_HE_BPM.UseVisualStyleBackColor = true;
            this.radioButton_HE_BPM.CheckedChanged += new System.EventHandler(this.radioButton_HE_BPM_CheckedChanged_1);
            // 
            // radioButton_Fresnel
            // 
            this.radioButton_Fresnel.AutoSize = true;
            this.radioButton_Fresnel.Location = new System.Drawing.Point(52, 111);
            this.radioButton_Fresnel.Name = "radioButton_Fresnel";
            this.radioButton_Fresnel.Size = new System.Drawing.Size(95, 17);
            this.radioButton_Fresnel.TabIndex = 1;
            this.radioButton_Fresnel.Text = "Fresnel Approx";
            this.radioButton_Fresnel.UseVisualStyleBackColor = true;
            this.radioButton_Fresnel.CheckedChanged += new System.EventHandler(this.radioButton_Fresnel_CheckedChanged_1);
            // 
            // groupBox_StatusInfo
            // 
            this.groupBox_StatusInfo.BackColor = System.Drawing.Color.PowderBlue;
            this.groupBox_StatusInfo.Controls.Add(this.progressBar2);
            this.groupBox_StatusInfo.Controls.Add(this.progressBar1);
            this.groupBox_StatusInfo.Controls.Add(this.label_Status);
            this.groupBox_StatusInfo.Location = new System.Drawing.Point(234, 64);
            this.groupBox_StatusInfo.Name = "groupBox_StatusInfo";
            this.groupBox_StatusInfo.Size = new System.Drawing.Size(468, 57);
            this.groupBox_StatusInfo.TabIndex = 91;
            this.groupBox_StatusInfo.TabStop = false;
            this.groupBox_StatusInfo.Text = "Status Information";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(217, 33);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(245, 18);
            this.progressBar2.TabIndex = 2;
            this.progressBar2.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(217, 15);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(245, 18);
            this.progressBar1.TabIndex = 1;
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Status.Location = new System.Drawing.Point(5, 23);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(25, 24);
            this.label_Status.TabIndex = 0;
            this.label_Status.Text = "   ";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.PowderBlue;
            this.groupBox4.Controls.Add(this.label_resSource);
            this.groupBox4.Controls.Add(this.groupBox19);
            this.groupBox4.Controls.Add(this.groupBox18);
            this.groupBox4.Controls.Add(this.groupBox17);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label_Averages);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label_Steps);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label_Step_Size);
            this.groupBox4.Controls.Add(this.label_ActiveAreaRadius);
            this.groupBox4.Controls.Add(this.label_AAR);
            this.groupBox4.Controls.Add(this.label_DM_N);
            this.groupBox4.Controls.Add(this.label_DM_V);
            this.groupBox4.Controls.Add(this.label_DM_L);
            this.groupBox4.Controls.Add(this.label_Coherent);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label_resTarget);
            this.groupBox4.Controls.Add(this.groupBox7);
            this.groupBox4.Controls.Add(this.groupBox12);
            this.groupBox4.Controls.Add(this.label_resolution);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.groupBox11);
            this.groupBox4.Controls.Add(this.groupBox10);
            this.groupBox4.Controls.Add(this.label_Beamlet_Type);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label_Z);
            this.groupBox4.Controls.Add(this.label_wavelength);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(121, 371);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(827, 289);
            this.groupBox4.TabIndex = 90;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Other Info";
            // 
            // label_resSource
            // 
            this.label_resSource.AutoSize = true;
            this.label_resSource.Location = new System.Drawing.Point(31, 68);
            this.label_resSource.Name = "label_resSource";
            this.label_resSource.Size = new System.Drawing.Size(54, 13);
            this.label_resSource.TabIndex = 142;
            this.label_resSource.Text = "200 x 200";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.label_ParamStudyDataPoints);
            this.groupBox19.Controls.Add(this.label_ParamDataPoints);
            this.groupBox19.Controls.Add(this.label_Param_Study);
            this.groupBox19.Controls.Add(this.label36);
            this.groupBox19.Location = new System.Drawing.Point(208, 152);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(268, 57);
            this.groupBox19.TabIndex = 141;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Parametric Study";
            // 
            // label_ParamStudyDataPoints
            // 
            this.label_ParamStudyDataPoints.AutoSize = true;
            this.label_ParamStudyDataPoints.Location = new System.Drawing.Point(77, 36);
            this.label_ParamStudyDataPoints.Name = "label_ParamStudyDataPoints";
            this.label_ParamStudyDataPoints.Size = new System.Drawing.Size(13, 13);
            this.label_ParamStudyDataPoints.TabIndex = 104;
            this.label_ParamStudyDataPoints.Text = "0";
            // 
            // label_ParamDataPoints
            // 
            this.label_ParamDataPoints.AutoSize = true;
            this.label_ParamDataPoints.Location = new System.Drawing.Point(5, 36);
            this.label_ParamDataPoints.Name = "label_ParamDataPoints";
            this.label_ParamDataPoints.Size = new System.Drawing.Size(71, 13);
            this.label_ParamDataPoints.TabIndex = 103;
            this.label_ParamDataPoints.Text = "Data Points =";
            // 
            // label_Param_Study
            // 
            this.label_Param_Study.AutoSize = true;
            this.label_Param_Study.Location = new System.Drawing.Point(77, 18);
            this.label_Param_Study.Name = "label_Param_Study";
            this.label_Param_Study.Size = new System.Drawing.Size(13, 13);
            this.label_Param_Study.TabIndex = 102;
            this.label_Param_Study.Text = "0";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(5, 18);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(70, 13);
            this.label36.TabIndex = 101;
            this.label36.Text = "Study Type =";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.label_strehl_phase_noise);
            this.groupBox18.Controls.Add(this.label37);
            this.groupBox18.Controls.Add(this.label_Phase_Noise);
            this.groupBox18.Controls.Add(this.label_Residual_Jitter);
            this.groupBox18.Controls.Add(this.label_JitterAngle);
            this.groupBox18.Controls.Add(this.label31);
            this.groupBox18.Controls.Add(this.label16);
            this.groupBox18.Controls.Add(this.label13);
            this.groupBox18.Location = new System.Drawing.Point(207, 64);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(269, 85);
            this.groupBox18.TabIndex = 140;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Random Noise";
            // 
            // label_strehl_phase_noise
            // 
            this.label_strehl_phase_noise.AutoSize = true;
            this.label_strehl_phase_noise.Location = new System.Drawing.Point(158, 65);
            this.label_strehl_phase_noise.Name = "label_strehl_phase_noise";
            this.label_strehl_phase_noise.Size = new System.Drawing.Size(13, 13);
            this.label_strehl_phase_noise.TabIndex = 106;
            this.label_strehl_phase_noise.Text = "1";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 65);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(149, 13);
            this.label37.TabIndex = 105;
            this.label37.Text = "Beamlet Beam Quality (M^2) =";
            // 
            // label_Phase_Noise
            // 
            this.label_Phase_Noise.AutoSize = true;
            this.label_Phase_Noise.Location = new System.Drawing.Point(164, 48);
            this.label_Phase_Noise.Name = "label_Phase_Noise";
            this.label_Phase_Noise.Size = new System.Drawing.Size(13, 13);
            this.label_Phase_Noise.TabIndex = 100;
            this.label_Phase_Noise.Text = "0";
            // 
            // label_Residual_Jitter
            // 
            this.label_Residual_Jitter.AutoSize = true;
            this.label_Residual_Jitter.Location = new System.Drawing.Point(176, 31);
            this.label_Residual_Jitter.Name = "label_Residual_Jitter";
            this.label_Residual_Jitter.Size = new System.Drawing.Size(13, 13);
            this.label_Residual_Jitter.TabIndex = 99;
            this.label_Residual_Jitter.Text = "0";
            // 
            // label_JitterAngle
            // 
            this.label_JitterAngle.AutoSize = true;
            this.label_JitterAngle.Location = new System.Drawing.Point(176, 15);
            this.label_JitterAngle.Name = "label_JitterAngle";
            this.label_JitterAngle.Size = new System.Drawing.Size(13, 13);
            this.label_JitterAngle.TabIndex = 98;
            this.label_JitterAngle.Text = "0";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 48);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(153, 13);
            this.label31.TabIndex = 97;
            this.label31.Text = "Relative Phase Error (waves) =";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(172, 13);
            this.label16.TabIndex = 96;
            this.label16.Text = "Subaperture Jitter Angle (radians) =";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(173, 13);
            this.label13.TabIndex = 95;
            this.label13.Text = "Full Aperture Jitter Angle (radians) =";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label1);
            this.groupBox17.Controls.Add(this.label_MQ);
            this.groupBox17.Controls.Add(this.label_Q);
            this.groupBox17.Location = new System.Drawing.Point(5, 149);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(196, 34);
            this.groupBox17.TabIndex = 139;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "HE-BPM Only";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 130;
            this.label1.Text = "Q =";
            // 
            // label_MQ
            // 
            this.label_MQ.AutoSize = true;
            this.label_MQ.Location = new System.Drawing.Point(98, 16);
            this.label_MQ.Name = "label_MQ";
            this.label_MQ.Size = new System.Drawing.Size(16, 13);
            this.label_MQ.TabIndex = 138;
            this.label_MQ.Text = "M";
            this.label_MQ.Visible = false;
            // 
            // label_Q
            // 
            this.label_Q.AutoSize = true;
            this.label_Q.Location = new System.Drawing.Point(27, 16);
            this.label_Q.Name = "label_Q";
            this.label_Q.Size = new System.Drawing.Size(13, 13);
            this.label_Q.TabIndex = 137;
            this.label_Q.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(212, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(121, 13);
            this.label9.TabIndex = 131;
            this.label9.Text = "Propagation Step Size =";
            // 
            // label_Averages
            // 
            this.label_Averages.AutoSize = true;
            this.label_Averages.Location = new System.Drawing.Point(124, 132);
            this.label_Averages.Name = "label_Averages";
            this.label_Averages.Size = new System.Drawing.Size(13, 13);
            this.label_Averages.TabIndex = 136;
            this.label_Averages.Text = "1";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 132);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(113, 13);
            this.label18.TabIndex = 133;
            this.label18.Text = "Number of Averages =";
            // 
            // label_Steps
            // 
            this.label_Steps.AutoSize = true;
            this.label_Steps.Location = new System.Drawing.Point(311, 45);
            this.label_Steps.Name = "label_Steps";
            this.label_Steps.Size = new System.Drawing.Size(25, 13);
            this.label_Steps.TabIndex = 135;
            this.label_Steps.Text = "100";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(212, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(103, 13);
            this.label11.TabIndex = 132;
            this.label11.Text = "Propagation Steps =";
            // 
            // label_Step_Size
            // 
            this.label_Step_Size.AutoSize = true;
            this.label_Step_Size.Location = new System.Drawing.Point(333, 29);
            this.label_Step_Size.Name = "label_Step_Size";
            this.label_Step_Size.Size = new System.Drawing.Size(25, 13);
            this.label_Step_Size.TabIndex = 134;
            this.label_Step_Size.Text = "100";
            // 
            // label_ActiveAreaRadius
            // 
            this.label_ActiveAreaRadius.AutoSize = true;
            this.label_ActiveAreaRadius.Location = new System.Drawing.Point(116, 116);
            this.label_ActiveAreaRadius.Name = "label_ActiveAreaRadius";
            this.label_ActiveAreaRadius.Size = new System.Drawing.Size(13, 13);
            this.label_ActiveAreaRadius.TabIndex = 129;
            this.label_ActiveAreaRadius.Text = "0";
            // 
            // label_AAR
            // 
            this.label_AAR.AutoSize = true;
            this.label_AAR.Location = new System.Drawing.Point(11, 116);
            this.label_AAR.Name = "label_AAR";
            this.label_AAR.Size = new System.Drawing.Size(110, 13);
            this.label_AAR.TabIndex = 128;
            this.label_AAR.Text = "Active Area Radius = ";
            // 
            // label_DM_N
            // 
            this.label_DM_N.AutoSize = true;
            this.label_DM_N.Location = new System.Drawing.Point(154, 100);
            this.label_DM_N.Name = "label_DM_N";
            this.label_DM_N.Size = new System.Drawing.Size(13, 13);
            this.label_DM_N.TabIndex = 127;
            this.label_DM_N.Text = "0";
            // 
            // label_DM_V
            // 
            this.label_DM_V.AutoSize = true;
            this.label_DM_V.Location = new System.Drawing.Point(109, 100);
            this.label_DM_V.Name = "label_DM_V";
            this.label_DM_V.Size = new System.Drawing.Size(29, 13);
            this.label_DM_V.TabIndex = 126;
            this.label_DM_V.Text = "True";
            // 
            // label_DM_L
            // 
            this.label_DM_L.AutoSize = true;
            this.label_DM_L.Location = new System.Drawing.Point(11, 100);
            this.label_DM_L.Name = "label_DM_L";
            this.label_DM_L.Size = new System.Drawing.Size(102, 13);
            this.label_DM_L.TabIndex = 125;
            this.label_DM_L.Text = "Deformable Mirror = ";
            // 
            // label_Coherent
            // 
            this.label_Coherent.AutoSize = true;
            this.label_Coherent.ForeColor = System.Drawing.Color.Red;
            this.label_Coherent.Location = new System.Drawing.Point(96, 83);
            this.label_Coherent.Name = "label_Coherent";
            this.label_Coherent.Size = new System.Drawing.Size(29, 13);
            this.label_Coherent.TabIndex = 124;
            this.label_Coherent.Text = "True";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(11, 83);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 13);
            this.label23.TabIndex = 123;
            this.label23.Text = "Coherent Array = ";
            // 
            // label_resTarget
            // 
            this.label_resTarget.AutoSize = true;
            this.label_resTarget.Location = new System.Drawing.Point(118, 68);
            this.label_resTarget.Name = "label_resTarget";
            this.label_resTarget.Size = new System.Drawing.Size(54, 13);
            this.label_resTarget.TabIndex = 122;
            this.label_resTarget.Text = "200 x 200";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label_Frozen_Turb);
            this.groupBox7.Controls.Add(this.label_Rytov);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.label_Fried);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.label_Target_Altitude);
            this.groupBox7.Controls.Add(this.label_target_alt);
            this.groupBox7.Controls.Add(this.label_Source_Altitude);
            this.groupBox7.Controls.Add(this.label_source_alt);
            this.groupBox7.Controls.Add(this.label_Cn2);
            this.groupBox7.Controls.Add(this.label_Cn2_title);
            this.groupBox7.Location = new System.Drawing.Point(208, 213);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(268, 69);
            this.groupBox7.TabIndex = 121;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Turbulence";
            // 
            // label_Frozen_Turb
            // 
            this.label_Frozen_Turb.AutoSize = true;
            this.label_Frozen_Turb.ForeColor = System.Drawing.Color.Red;
            this.label_Frozen_Turb.Location = new System.Drawing.Point(142, 18);
            this.label_Frozen_Turb.Name = "label_Frozen_Turb";
            this.label_Frozen_Turb.Size = new System.Drawing.Size(39, 13);
            this.label_Frozen_Turb.TabIndex = 104;
            this.label_Frozen_Turb.Text = "Frozen";
            this.label_Frozen_Turb.Visible = false;
            // 
            // label_Rytov
            // 
            this.label_Rytov.AutoSize = true;
            this.label_Rytov.Location = new System.Drawing.Point(184, 50);
            this.label_Rytov.Name = "label_Rytov";
            this.label_Rytov.Size = new System.Drawing.Size(13, 13);
            this.label_Rytov.TabIndex = 103;
            this.label_Rytov.Text = "  ";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(142, 50);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(44, 13);
            this.label24.TabIndex = 102;
            this.label24.Text = "Rytov =";
            // 
            // label_Fried
            // 
            this.label_Fried.AutoSize = true;
            this.label_Fried.Location = new System.Drawing.Point(184, 35);
            this.label_Fried.Name = "label_Fried";
            this.label_Fried.Size = new System.Drawing.Size(13, 13);
            this.label_Fried.TabIndex = 101;
            this.label_Fried.Text = "  ";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(142, 35);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(39, 13);
            this.label22.TabIndex = 100;
            this.label22.Text = "Fried =";
            // 
            // label_Target_Altitude
            // 
            this.label_Target_Altitude.AutoSize = true;
            this.label_Target_Altitude.Location = new System.Drawing.Point(77, 50);
            this.label_Target_Altitude.Name = "label_Target_Altitude";
            this.label_Target_Altitude.Size = new System.Drawing.Size(13, 13);
            this.label_Target_Altitude.TabIndex = 99;
            this.label_Target_Altitude.Text = "  ";
            // 
            // label_target_alt
            // 
            this.label_target_alt.AutoSize = true;
            this.label_target_alt.Location = new System.Drawing.Point(5, 50);
            this.label_target_alt.Name = "label_target_alt";
            this.label_target_alt.Size = new System.Drawing.Size(68, 13);
            this.label_target_alt.TabIndex = 98;
            this.label_target_alt.Text = "Target Alt. = ";
            // 
            // label_Source_Altitude
            // 
            this.label_Source_Altitude.AutoSize = true;
            this.label_Source_Altitude.Location = new System.Drawing.Point(77, 35);
            this.label_Source_Altitude.Name = "label_Source_Altitude";
            this.label_Source_Altitude.Size = new System.Drawing.Size(13, 13);
            this.label_Source_Altitude.TabIndex = 97;
            this.label_Source_Altitude.Text = "  ";
            // 
            // label_source_alt
            // 
            this.label_source_alt.AutoSize = true;
            this.label_source_alt.Location = new System.Drawing.Point(6, 35);
            this.label_source_alt.Name = "label_source_alt";
            this.label_source_alt.Size = new System.Drawing.Size(71, 13);
            this.label_source_alt.TabIndex = 96;
            this.label_source_alt.Text = "Source Alt. = ";
            // 
            // label_Cn2
            // 
            this.label_Cn2.AutoSize = true;
            this.label_Cn2.Location = new System.Drawing.Point(43, 18);
            this.label_Cn2.Name = "label_Cn2";
            this.label_Cn2.Size = new System.Drawing.Size(35, 13);
            this.label_Cn2.TabIndex = 72;
            this.label_Cn2.Text = "1E-16";
            // 
            // label_Cn2_title
            // 
            this.label_Cn2_title.AutoSize = true;
            this.label_Cn2_title.Location = new System.Drawing.Point(6, 18);
            this.label_Cn2_title.Name = "label_Cn2_title";
            this.label_Cn2_title.Size = new System.Drawing.Size(41, 13);
            this.label_Cn2_title.TabIndex = 60;
            this.label_Cn2_title.Text = "Cn^2 =";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label_Time);
            this.groupBox12.Controls.Add(this.label_time_l);
            this.groupBox12.Controls.Add(this.groupBox9);
            this.groupBox12.Controls.Add(this.groupBox_Bucket);
            this.groupBox12.Controls.Add(this.label_Fill_Factor);
            this.groupBox12.Controls.Add(this.label27);
            this.groupBox12.Location = new System.Drawing.Point(491, 13);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(331, 269);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Results";
            // 
            // label_Time
            // 
            this.label_Time.AutoSize = true;
            this.label_Time.Location = new System.Drawing.Point(113, 17);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(16, 13);
            this.label_Time.TabIndex = 117;
            this.label_Time.Text = " 0";
            // 
            // label_time_l
            // 
            this.label_time_l.AutoSize = true;
            this.label_time_l.Location = new System.Drawing.Point(18, 17);
            this.label_time_l.Name = "label_time_l";
            this.label_time_l.Size = new System.Drawing.Size(97, 13);
            this.label_time_l.TabIndex = 116;
            this.label_time_l.Text = "Calculation Time = ";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label34);
            this.groupBox9.Controls.Add(this.label_Output_Peak_I);
            this.groupBox9.Controls.Add(this.label_Output_Power);
            this.groupBox9.Controls.Add(this.label15);
            this.groupBox9.Location = new System.Drawing.Point(11, 50);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(320, 45);
            this.groupBox9.TabIndex = 105;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Power and Peak Irradiance in Calculation Window";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 21);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(23, 13);
            this.label34.TabIndex = 100;
            this.label34.Text = "P =";
            // 
            // label_Output_Peak_I
            // 
            this.label_Output_Peak_I.AutoSize = true;
            this.label_Output_Peak_I.Location = new System.Drawing.Point(125, 22);
            this.label_Output_Peak_I.Name = "label_Output_Peak_I";
            this.label_Output_Peak_I.Size = new System.Drawing.Size(31, 13);
            this.label_Output_Peak_I.TabIndex = 83;
            this.label_Output_Peak_I.Text = "1000";
            // 
            // label_Output_Power
            // 
            this.label_Output_Power.AutoSize = true;
            this.label_Output_Power.Location = new System.Drawing.Point(28, 21);
            this.label_Output_Power.Name = "label_Output_Power";
            this.label_Output_Power.Size = new System.Drawing.Size(31, 13);
            this.label_Output_Power.TabIndex = 82;
            this.label_Output_Power.Text = "1000";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(102, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(25, 13);
            this.label15.TabIndex = 58;
            this.label15.Text = "Ip =";
            // 
            // groupBox_Bucket
            // 
            this.groupBox_Bucket.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.groupBox_Bucket.Controls.Add(this.label_PhotonsPerSec);
            this.groupBox_Bucket.Controls.Add(this.label42);
            this.groupBox_Bucket.Controls.Add(this.label_PIB_Calculated_Watts);
            this.groupBox_Bucket.Controls.Add(this.label43);
            this.groupBox_Bucket.Controls.Add(this.label_PIB_attempt);
            this.groupBox_Bucket.Controls.Add(this.label_lastPIB);
            this.groupBox_Bucket.Controls.Add(this.groupBox15);
            this.groupBox_Bucket.Controls.Add(this.groupBox14);
            this.groupBox_Bucket.Controls.Add(this.button_spot_size);
            this.groupBox_Bucket.Controls.Add(this.label_Spot_Size);
            this.groupBox_Bucket.Controls.Add(this.label21);
            this.groupBox_Bucket.Controls.Add(this.label5);
            this.groupBox_Bucket.Controls.Add(this.label_PIB_Calculated);
            this.groupBox_Bucket.Controls.Add(this.label33);
            this.groupBox_Bucket.Controls.Add(this.label_SpotSizeY);
            this.groupBox_Bucket.Controls.Add(this.label29);
            this.groupBox_Bucket.Controls.Add(this.label_SpotSizeX);
            this.groupBox_Bucket.Controls.Add(this.label_ManualSpotSize);
            this.groupBox_Bucket.Controls.Add(this.label28);
            this.groupBox_Bucket.Location = new System.Drawing.Point(11, 95);
            this.groupBox_Bucket.Name = "groupBox_Bucket";
            this.groupBox_Bucket.Size = new System.Drawing.Size(320, 174);
            this.groupBox_Bucket.TabIndex = 0;
            this.groupBox_Bucket.TabStop = false;
            this.groupBox_Bucket.Text = "Fractional Power in Target Bucket (BQ)";
            // 
            // label_PhotonsPerSec
            // 
            this.label_PhotonsPerSec.AutoSize = true;
            this.label_PhotonsPerSec.Location = new System.Drawing.Point(60, 93);
            this.label_PhotonsPerSec.Name = "label_PhotonsPerSec";
            this.label_PhotonsPerSec.Size = new System.Drawing.Size(13, 13);
            this.label_PhotonsPerSec.TabIndex = 111;
            this.label_PhotonsPerSec.Text = "0";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(48, 91);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(13, 13);
            this.label42.TabIndex = 110;
            this.label42.Text = "=";
            // 
            // label_PIB_Calculated_Watts
            // 
            this.label_PIB_Calculated_Watts.AutoSize = true;
            this.label_PIB_Calculated_Watts.Location = new System.Drawing.Point(60, 80);
            this.label_PIB_Calculated_Watts.Name = "label_PIB_Calculated_Watts";
            this.label_PIB_Calculated_Watts.Size = new System.Drawing.Size(13, 13);
            this.label_PIB_Calculated_Watts.TabIndex = 109;
            this.label_PIB_Calculated_Watts.Text = "0";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(48, 80);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(13, 13);
            this.label43.TabIndex = 108;
            this.label43.Text = "=";
            // 
            // label_PIB_attempt
            // 
            this.label_PIB_attempt.AutoSize = true;
            this.label_PIB_attempt.Location = new System.Drawing.Point(119, 106);
            this.label_PIB_attempt.Name = "label_PIB_attempt";
            this.label_PIB_attempt.Size = new System.Drawing.Size(13, 13);
            this.label_PIB_attempt.TabIndex = 107;
            this.label_PIB_attempt.Text = "0";
            this.label_PIB_attempt.Visible = false;
            // 
            // label_lastPIB
            // 
            this.label_lastPIB.AutoSize = true;
            this.label_lastPIB.Location = new System.Drawing.Point(7, 106);
            this.label_lastPIB.Name = "label_lastPIB";
            this.label_lastPIB.Size = new System.Drawing.Size(114, 13);
            this.label_lastPIB.TabIndex = 106;
            this.label_lastPIB.Text = "PIB-F for last attempt =";
            this.label_lastPIB.Visible = false;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.radioButton_PIB_S);
            this.groupBox15.Controls.Add(this.radioButton_PIB_T);
            this.groupBox15.Location = new System.Drawing.Point(197, 58);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(114, 57);
            this.groupBox15.TabIndex = 1;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "PIB-F Reference";
            // 
            // radioButton_PIB_S
            // 
            this.radioButton_PIB_S.AutoSize = true;
            this.radioButton_PIB_S.Location = new System.Drawing.Point(9, 15);
            this.radioButton_PIB_S.Name = "radioButton_PIB_S";
            this.radioButton_PIB_S.Size = new System.Drawing.Size(81, 17);
            this.radioButton_PIB_S.TabIndex = 3;
            this.radioButton_PIB_S.Text = "Target Area";
            this.radioButton_PIB_S.UseVisualStyleBackColor = true;
            this.radioButton_PIB_S.CheckedChanged += new System.EventHandler(this.radioButton_PIB_S_CheckedChanged_1);
            // 
            // radioButton_PIB_T
            // 
            this.radioButton_PIB_T.AutoSize = true;
            this.radioButton_PIB_T.Checked = true;
            this.radioButton_PIB_T.Location = new System.Drawing.Point(9, 33);
            this.radioButton_PIB_T.Name = "radioButton_PIB_T";
            this.radioButton_PIB_T.Size = new System.Drawing.Size(98, 17);
            this.radioButton_PIB_T.TabIndex = 2;
            this.radioButton_PIB_T.TabStop = true;
            this.radioButton_PIB_T.Text = "Target Window";
            this.radioButton_PIB_T.UseVisualStyleBackColor = true;
            this.radioButton_PIB_T.CheckedChanged += new System.EventHandler(this.radioButton_PIB_T_CheckedChanged_1);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.radioButton_display_bucket_no);
            this.groupBox14.Controls.Add(this.radioButton_display_bucket_yes);
            this.groupBox14.Location = new System.Drawing.Point(197, 11);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(114, 47);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Show bucket?";
            // 
            // radioButton_display_bucket_no
            // 
            this.radioButton_display_bucket_no.AutoSize = true;
            this.radioButton_display_bucket_no.Checked = true;
            this.radioButton_display_bucket_no.Location = new System.Drawing.Point(65, 19);
            this.radioButton_display_bucket_no.Name = "radioButton_display_bucket_no";
            this.radioButton_display_bucket_no.Size = new System.Drawing.Size(39, 17);
            this.radioButton_display_bucket_no.TabIndex = 1;
            this.radioButton_display_bucket_no.TabStop = true;
            this.radioButton_display_bucket_no.Text = "No";
            this.radioButton_display_bucket_no.UseVisualStyleBackColor = true;
            this.radioButton_display_bucket_no.CheckedChanged += new System.EventHandler(this.radioButton_display_bucket_no_CheckedChanged_1);
            // 
            // radioButton_display_bucket_yes
            // 
            this.radioButton_display_bucket_yes.AutoSize = true;
            this.radioButton_display_bucket_yes.Location = new System.Drawing.Point(9, 19);
            this.radioButton_display_bucket_yes.Name = "radioButton_display_bucket_yes";
            this.radioButton_display_bucket_yes.Size = new System.Drawing.Size(43, 17);
            this.radioButton_display_bucket_yes.TabIndex = 0;
            this.radioButton_display_bucket_yes.Text = "Yes";
            this.radioButton_display_bucket_yes.UseVisualStyleBackColor = true;
            this.radioButton_display_bucket_yes.CheckedChanged += new System.EventHandler(this.radioButton_display_bucket_yes_CheckedChanged_1);
            // 
            // button_spot_size
            // 
            this.button_spot_size.Location = new System.Drawing.Point(9, 142);
            this.button_spot_size.Name = "button_spot_size";
            this.button_spot_size.Size = new System.Drawing.Size(229, 26);
            this.button_spot_size.TabIndex = 2;
            this.button_spot_size.Text = "Set bucket size = expected target spot size";
            this.button_spot_size.UseVisualStyleBackColor = true;
            this.button_spot_size.Click += new System.EventHandler(this.button_spot_size_Click_1);
            // 
            // label_Spot_Size
            // 
            this.label_Spot_Size.AutoSize = true;
            this.label_Spot_Size.Location = new System.Drawing.Point(173, 127);
            this.label_Spot_Size.Name = "label_Spot_Size";
            this.label_Spot_Size.Size = new System.Drawing.Size(13, 13);
            this.label_Spot_Size.TabIndex = 105;
            this.label_Spot_Size.Text = "0";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 127);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(165, 13);
            this.label21.TabIndex = 104;
            this.label21.Text = "Expected Target Spot Diameter =";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 13);
            this.label5.TabIndex = 103;
            this.label5.Text = "Target Bucket Diameter:";
            // 
            // label_PIB_Calculated
            // 
            this.label_PIB_Calculated.AutoSize = true;
            this.label_PIB_Calculated.Location = new System.Drawing.Point(119, 67);
            this.label_PIB_Calculated.Name = "label_PIB_Calculated";
            this.label_PIB_Calculated.Size = new System.Drawing.Size(13, 13);
            this.label_PIB_Calculated.TabIndex = 87;
            this.label_PIB_Calculated.Text = "0";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(7, 33);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(44, 13);
            this.label33.TabIndex = 2;
            this.label33.Text = "Width =";
            // 
            // label_SpotSizeY
            // 
            this.label_SpotSizeY.AutoSize = true;
            this.label_SpotSizeY.Location = new System.Drawing.Point(56, 47);
            this.label_SpotSizeY.Name = "label_SpotSizeY";
            this.label_SpotSizeY.Size = new System.Drawing.Size(13, 13);
            this.label_SpotSizeY.TabIndex = 99;
            this.label_SpotSizeY.Text = "0";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(7, 67);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(112, 13);
            this.label29.TabIndex = 86;
            this.label29.Text = "PIB-F for this bucket =";
            // 
            // label_SpotSizeX
            // 
            this.label_SpotSizeX.AutoSize = true;
            this.label_SpotSizeX.Location = new System.Drawing.Point(56, 33);
            this.label_SpotSizeX.Name = "label_SpotSizeX";
            this.label_SpotSizeX.Size = new System.Drawing.Size(13, 13);
            this.label_SpotSizeX.TabIndex = 95;
            this.label_SpotSizeX.Text = "0";
            // 
            // label_ManualSpotSize
            // 
            this.label_ManualSpotSize.AutoSize = true;
            this.label_ManualSpotSize.Location = new System.Drawing.Point(122, 48);
            this.label_ManualSpotSize.Name = "label_ManualSpotSize";
            this.label_ManualSpotSize.Size = new System.Drawing.Size(16, 13);
            this.label_ManualSpotSize.TabIndex = 97;
            this.label_ManualSpotSize.Text = "M";
            this.label_ManualSpotSize.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(7, 47);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(47, 13);
            this.label28.TabIndex = 3;
            this.label28.Text = "Height =";
            // 
            // label_Fill_Factor
            // 
            this.label_Fill_Factor.AutoSize = true;
            this.label_Fill_Factor.Location = new System.Drawing.Point(90, 33);
            this.label_Fill_Factor.Name = "label_Fill_Factor";
            this.label_Fill_Factor.Size = new System.Drawing.Size(19, 13);
            this.label_Fill_Factor.TabIndex = 85;
            this.label_Fill_Factor.Text = "70";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(18, 33);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(72, 13);
            this.label27.TabIndex = 84;
            this.label27.Text = "Fill Factor % =";
            // 
            // label_resolution
            // 
            this.label_resolution.AutoSize = true;
            this.label_resolution.Location = new System.Drawing.Point(76, 50);
            this.label_resolution.Name = "label_resolution";
            this.label_resolution.Size = new System.Drawing.Size(43, 13);
            this.label_resolution.TabIndex = 119;
            this.label_resolution.Text = " Normal";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 118;
            this.label6.Text = "Resolution = ";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label_Focus_Type);
            this.groupBox11.Controls.Add(this.label32);
            this.groupBox11.Controls.Add(this.label_Focused);
            this.groupBox11.ForeColor = System.Drawing.Color.Red;
            this.groupBox11.Location = new System.Drawing.Point(5, 181);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(196, 53);
            this.groupBox11.TabIndex = 107;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Focused";
            // 
            // label_Focus_Type
            // 
            this.label_Focus_Type.AutoSize = true;
            this.label_Focus_Type.Location = new System.Drawing.Point(43, 33);
            this.label_Focus_Type.Name = "label_Focus_Type";
            this.label_Focus_Type.Size = new System.Drawing.Size(23, 13);
            this.label_Focus_Type.TabIndex = 93;
            this.label_Focus_Type.Text = "Full";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(5, 33);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(40, 13);
            this.label32.TabIndex = 92;
            this.label32.Text = "Type =";
            // 
            // label_Focused
            // 
            this.label_Focused.AutoSize = true;
            this.label_Focused.Location = new System.Drawing.Point(5, 16);
            this.label_Focused.Name = "label_Focused";
            this.label_Focused.Size = new System.Drawing.Size(29, 13);
            this.label_Focused.TabIndex = 91;
            this.label_Focused.Text = "True";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label_Input_Power);
            this.groupBox10.Controls.Add(this.label10);
            this.groupBox10.Controls.Add(this.label14);
            this.groupBox10.Controls.Add(this.label_Input_Peak_I);
            this.groupBox10.Location = new System.Drawing.Point(5, 235);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(196, 47);
            this.groupBox10.TabIndex = 106;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Power and Peak Irradiance at Source Output";
            // 
            // label_Input_Power
            // 
            this.label_Input_Power.AutoSize = true;
            this.label_Input_Power.Location = new System.Drawing.Point(27, 29);
            this.label_Input_Power.Name = "label_Input_Power";
            this.label_Input_Power.Size = new System.Drawing.Size(31, 13);
            this.label_Input_Power.TabIndex = 75;
            this.label_Input_Power.Text = "1000";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(89, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 13);
            this.label10.TabIndex = 64;
            this.label10.Text = "Ip =";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(23, 13);
            this.label14.TabIndex = 56;
            this.label14.Text = "P =";
            // 
            // label_Input_Peak_I
            // 
            this.label_Input_Peak_I.AutoSize = true;
            this.label_Input_Peak_I.Location = new System.Drawing.Point(113, 29);
            this.label_Input_Peak_I.Name = "label_Input_Peak_I";
            this.label_Input_Peak_I.Size = new System.Drawing.Size(26, 13);
            this.label_Input_Peak_I.TabIndex = 76;
            this.label_Input_Peak_I.Text = "1E6";
            // 
            // label_Beamlet_Type
            // 
            this.label_Beamlet_Type.AutoSize = true;
            this.label_Beamlet_Type.ForeColor = System.Drawing.Color.Red;
            this.label_Beamlet_Type.Location = new System.Drawing.Point(90, 34);
            this.label_Beamlet_Type.Name = "label_Beamlet_Type";
            this.label_Beamlet_Type.Size = new System.Drawing.Size(103, 13);
            this.label_Beamlet_Type.TabIndex = 89;
            this.label_Beamlet_Type.Text = "Truncated Gaussian";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point(10, 34);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(81, 13);
            this.label30.TabIndex = 88;
            this.label30.Text = "Beamlet Type =";
            // 
            // label_Z
            // 
            this.label_Z.AutoSize = true;
            this.label_Z.ForeColor = System.Drawing.Color.Red;
            this.label_Z.Location = new System.Drawing.Point(333, 13);
            this.label_Z.Name = "label_Z";
            this.label_Z.Size = new System.Drawing.Size(26, 13);
            this.label_Z.TabIndex = 77;
            this.label_Z.Text = "1E5";
            // 
            // label_wavelength
            // 
            this.label_wavelength.AutoSize = true;
            this.label_wavelength.Location = new System.Drawing.Point(83, 18);
            this.label_wavelength.Name = "label_wavelength";
            this.label_wavelength.Size = new System.Drawing.Size(29, 13);
            this.label_wavelength.TabIndex = 73;
            this.label_wavelength.Text = "1E-6";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 13);
            this.label12.TabIndex = 52;
            this.label12.Text = "Wavelength =";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(212, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "Propagation Distance = ";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.groupBox3.Controls.Add(this.textBox_Project_Name);
            this.groupBox3.Location = new System.Drawing.Point(234, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(468, 56);
            this.groupBox3.TabIndex = 85;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Project Name:";
            // 
            // textBox_Project_Name
            // 
            this.textBox_Project_Name.BackColor = System.Drawing.SystemColors.Menu;
            this.textBox_Project_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Project_Name.Location = new System.Drawing.Point(12, 19);
            this.textBox_Project_Name.Name = "textBox_Project_Name";
            this.textBox_Project_Name.Size = new System.Drawing.Size(450, 29);
            this.textBox_Project_Name.TabIndex = 3;
            // 
            // Main_Window
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Gray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(954, 692);
            this.Controls.Add(this.groupBox_overall);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main_Window";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HeWoP for Free Space V5.0-- Main Menu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_Window_FormClosing);
            this.Load += new System.EventHandler(this.Main_Menu_Load);
            this.Resize += new System.EventHandler(this.Main_Window_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_overall.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arrow2)).EndInit();
            this.groupBox22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).EndInit();
            this.groupBox21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox2)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SPGD_Iterations)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox_StatusInfo.ResumeLayout(false);
            this.groupBox_StatusInfo.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox_Bucket.ResumeLayout(false);
            this.groupBox_Bucket.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
