namespace WindowsFormsApplication1
{
    partial class Structure_HexBeamlets
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Structure_HexBeamlets));
            this.groupBox_AO = new System.Windows.Forms.GroupBox();
            this.groupBox_AO3 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_ActuatorSD = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_ActuatorPitch = new System.Windows.Forms.TextBox();
            this.groupBox_AO2 = new System.Windows.Forms.GroupBox();
            this.radioButton_YesAutoAO = new System.Windows.Forms.RadioButton();
            this.radioButton_NoAutoAO = new System.Windows.Forms.RadioButton();
            this.groupBox_AO1 = new System.Windows.Forms.GroupBox();
            this.radioButton_DM91 = new System.Windows.Forms.RadioButton();
            this.radioButton_DM0 = new System.Windows.Forms.RadioButton();
            this.radioButton_DM7 = new System.Windows.Forms.RadioButton();
            this.radioButton_DM19 = new System.Windows.Forms.RadioButton();
            this.radioButton_DM37 = new System.Windows.Forms.RadioButton();
            this.radioButton_DM61 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label_OC_Radius = new System.Windows.Forms.Label();
            this.textBox_OC_radius = new System.Windows.Forms.TextBox();
            this.radioButton_CO_Yes = new System.Windows.Forms.RadioButton();
            this.radioButton_CO_No = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.button_imageUpdate = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_focus_Yes = new System.Windows.Forms.RadioButton();
            this.radioButton_focus_No = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_Full_Focus = new System.Windows.Forms.RadioButton();
            this.radioButton_TipTilt_Focus = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Beamlet_Radius = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_beamletType_FlatTop = new System.Windows.Forms.RadioButton();
            this.radioButton_beamletType_Gaussian = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_Width_of_Subapertures = new System.Windows.Forms.TextBox();
            this.numericUpDown_Rings = new System.Windows.Forms.NumericUpDown();
            this.button_Done = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_Pitch = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_SemiHex = new System.Windows.Forms.GroupBox();
            this.radioButton_SemiHexYes = new System.Windows.Forms.RadioButton();
            this.radioButton_SemiHexNo = new System.Windows.Forms.RadioButton();
            this.textBox_SemiHexLensDiameter = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox_AO.SuspendLayout();
            this.groupBox_AO3.SuspendLayout();
            this.groupBox_AO2.SuspendLayout();
            this.groupBox_AO1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_SemiHex.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_AO
            // 
            this.groupBox_AO.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox_AO.Controls.Add(this.groupBox_AO3);
            this.groupBox_AO.Controls.Add(this.groupBox_AO2);
            this.groupBox_AO.Controls.Add(this.groupBox_AO1);
            this.groupBox_AO.Location = new System.Drawing.Point(452, 62);
            this.groupBox_AO.Name = "groupBox_AO";
            this.groupBox_AO.Size = new System.Drawing.Size(221, 292);
            this.groupBox_AO.TabIndex = 117;
            this.groupBox_AO.TabStop = false;
            this.groupBox_AO.Text = "Adaptive Optics";
            // 
            // groupBox_AO3
            // 
            this.groupBox_AO3.Controls.Add(this.label9);
            this.groupBox_AO3.Controls.Add(this.textBox_ActuatorSD);
            this.groupBox_AO3.Controls.Add(this.label8);
            this.groupBox_AO3.Controls.Add(this.label7);
            this.groupBox_AO3.Controls.Add(this.textBox_ActuatorPitch);
            this.groupBox_AO3.Location = new System.Drawing.Point(7, 183);
            this.groupBox_AO3.Name = "groupBox_AO3";
            this.groupBox_AO3.Size = new System.Drawing.Size(204, 96);
            this.groupBox_AO3.TabIndex = 99;
            this.groupBox_AO3.TabStop = false;
            this.groupBox_AO3.Text = "Actuator Design";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 100;
            this.label9.Text = "Deviation =";
            // 
            // textBox_ActuatorSD
            // 
            this.textBox_ActuatorSD.Location = new System.Drawing.Point(70, 62);
            this.textBox_ActuatorSD.Name = "textBox_ActuatorSD";
            this.textBox_ActuatorSD.Size = new System.Drawing.Size(84, 20);
            this.textBox_ActuatorSD.TabIndex = 99;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 13);
            this.label8.TabIndex = 98;
            this.label8.Text = "Deformation Standard";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 97;
            this.label7.Text = "Pitch =";
            // 
            // textBox_ActuatorPitch
            // 
            this.textBox_ActuatorPitch.Location = new System.Drawing.Point(49, 23);
            this.textBox_ActuatorPitch.Name = "textBox_ActuatorPitch";
            this.textBox_ActuatorPitch.Size = new System.Drawing.Size(84, 20);
            this.textBox_ActuatorPitch.TabIndex = 96;
            // 
            // groupBox_AO2
            // 
            this.groupBox_AO2.Controls.Add(this.radioButton_YesAutoAO);
            this.groupBox_AO2.Controls.Add(this.radioButton_NoAutoAO);
            this.groupBox_AO2.Location = new System.Drawing.Point(7, 108);
            this.groupBox_AO2.Name = "groupBox_AO2";
            this.groupBox_AO2.Size = new System.Drawing.Size(204, 70);
            this.groupBox_AO2.TabIndex = 95;
            this.groupBox_AO2.TabStop = false;
            this.groupBox_AO2.Text = "Allow software to choose actuator pitch and deformation?";
            // 
            // radioButton_YesAutoAO
            // 
            this.radioButton_YesAutoAO.AutoSize = true;
            this.radioButton_YesAutoAO.Checked = true;
            this.radioButton_YesAutoAO.Location = new System.Drawing.Point(12, 37);
            this.radioButton_YesAutoAO.Name = "radioButton_YesAutoAO";
            this.radioButton_YesAutoAO.Size = new System.Drawing.Size(43, 17);
            this.radioButton_YesAutoAO.TabIndex = 6;
            this.radioButton_YesAutoAO.TabStop = true;
            this.radioButton_YesAutoAO.Text = "Yes";
            this.radioButton_YesAutoAO.UseVisualStyleBackColor = true;
            this.radioButton_YesAutoAO.CheckedChanged += new System.EventHandler(this.radioButton_YesAutoAO_CheckedChanged_1);
            // 
            // radioButton_NoAutoAO
            // 
            this.radioButton_NoAutoAO.AutoSize = true;
            this.radioButton_NoAutoAO.Location = new System.Drawing.Point(85, 37);
            this.radioButton_NoAutoAO.Name = "radioButton_NoAutoAO";
            this.radioButton_NoAutoAO.Size = new System.Drawing.Size(39, 17);
            this.radioButton_NoAutoAO.TabIndex = 5;
            this.radioButton_NoAutoAO.Text = "No";
            this.radioButton_NoAutoAO.UseVisualStyleBackColor = true;
            this.radioButton_NoAutoAO.CheckedChanged += new System.EventHandler(this.radioButton_NoAutoAO_CheckedChanged_1);
            // 
            // groupBox_AO1
            // 
            this.groupBox_AO1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox_AO1.Controls.Add(this.radioButton_DM91);
            this.groupBox_AO1.Controls.Add(this.radioButton_DM0);
            this.groupBox_AO1.Controls.Add(this.radioButton_DM7);
            this.groupBox_AO1.Controls.Add(this.radioButton_DM19);
            this.groupBox_AO1.Controls.Add(this.radioButton_DM37);
            this.groupBox_AO1.Controls.Add(this.radioButton_DM61);
            this.groupBox_AO1.Location = new System.Drawing.Point(7, 23);
            this.groupBox_AO1.Name = "groupBox_AO1";
            this.groupBox_AO1.Size = new System.Drawing.Size(204, 80);
            this.groupBox_AO1.TabIndex = 94;
            this.groupBox_AO1.TabStop = false;
            this.groupBox_AO1.Text = "Number of Deformable Mirror Actuators";
            // 
            // radioButton_DM91
            // 
            this.radioButton_DM91.AutoSize = true;
            this.radioButton_DM91.Location = new System.Drawing.Point(131, 49);
            this.radioButton_DM91.Name = "radioButton_DM91";
            this.radioButton_DM91.Size = new System.Drawing.Size(37, 17);
            this.radioButton_DM91.TabIndex = 5;
            this.radioButton_DM91.Text = "91";
            this.radioButton_DM91.UseVisualStyleBackColor = true;
            this.radioButton_DM91.CheckedChanged += new System.EventHandler(this.radioButton_DM91_CheckedChanged_1);
            // 
            // radioButton_DM0
            // 
            this.radioButton_DM0.AutoSize = true;
            this.radioButton_DM0.Checked = true;
            this.radioButton_DM0.Location = new System.Drawing.Point(12, 26);
            this.radioButton_DM0.Name = "radioButton_DM0";
            this.radioButton_DM0.Size = new System.Drawing.Size(31, 17);
            this.radioButton_DM0.TabIndex = 4;
            this.radioButton_DM0.TabStop = true;
            this.radioButton_DM0.Text = "0";
            this.radioButton_DM0.UseVisualStyleBackColor = true;
            this.radioButton_DM0.CheckedChanged += new System.EventHandler(this.radioButton_DM0_CheckedChanged_1);
            // 
            // radioButton_DM7
            // 
            this.radioButton_DM7.AutoSize = true;
            this.radioButton_DM7.Location = new System.Drawing.Point(12, 49);
            this.radioButton_DM7.Name = "radioButton_DM7";
            this.radioButton_DM7.Size = new System.Drawing.Size(31, 17);
            this.radioButton_DM7.TabIndex = 3;
            this.radioButton_DM7.Text = "7";
            this.radioButton_DM7.UseVisualStyleBackColor = true;
            this.radioButton_DM7.CheckedChanged += new System.EventHandler(this.radioButton_DM7_CheckedChanged_1);
            // 
            // radioButton_DM19
            // 
            this.radioButton_DM19.AutoSize = true;
            this.radioButton_DM19.Location = new System.Drawing.Point(68, 26);
            this.radioButton_DM19.Name = "radioButton_DM19";
            this.radioButton_DM19.Size = new System.Drawing.Size(37, 17);
            this.radioButton_DM19.TabIndex = 2;
            this.radioButton_DM19.Text = "19";
            this.radioButton_DM19.UseVisualStyleBackColor = true;
            this.radioButton_DM19.CheckedChanged += new System.EventHandler(this.radioButton_DM19_CheckedChanged_1);
            // 
            // radioButton_DM37
            // 
            this.radioButton_DM37.AutoSize = true;
            this.radioButton_DM37.Location = new System.Drawing.Point(68, 49);
            this.radioButton_DM37.Name = "radioButton_DM37";
            this.radioButton_DM37.Size = new System.Drawing.Size(37, 17);
            this.radioButton_DM37.TabIndex = 1;
            this.radioButton_DM37.Text = "37";
            this.radioButton_DM37.UseVisualStyleBackColor = true;
            this.radioButton_DM37.CheckedChanged += new System.EventHandler(this.radioButton_DM37_CheckedChanged_1);
            // 
            // radioButton_DM61
            // 
            this.radioButton_DM61.AutoSize = true;
            this.radioButton_DM61.Location = new System.Drawing.Point(131, 27);
            this.radioButton_DM61.Name = "radioButton_DM61";
            this.radioButton_DM61.Size = new System.Drawing.Size(37, 17);
            this.radioButton_DM61.TabIndex = 1;
            this.radioButton_DM61.Text = "61";
            this.radioButton_DM61.UseVisualStyleBackColor = true;
            this.radioButton_DM61.CheckedChanged += new System.EventHandler(this.radioButton_DM61_CheckedChanged_1);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox4.Controls.Add(this.label_OC_Radius);
            this.groupBox4.Controls.Add(this.textBox_OC_radius);
            this.groupBox4.Controls.Add(this.radioButton_CO_Yes);
            this.groupBox4.Controls.Add(this.radioButton_CO_No);
            this.groupBox4.Location = new System.Drawing.Point(318, 62);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(135, 67);
            this.groupBox4.TabIndex = 97;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Center Obscuration?";
            // 
            // label_OC_Radius
            // 
            this.label_OC_Radius.AutoSize = true;
            this.label_OC_Radius.Location = new System.Drawing.Point(63, 23);
            this.label_OC_Radius.Name = "label_OC_Radius";
            this.label_OC_Radius.Size = new System.Drawing.Size(43, 13);
            this.label_OC_Radius.TabIndex = 95;
            this.label_OC_Radius.Text = "Radius:";
            // 
            // textBox_OC_radius
            // 
            this.textBox_OC_radius.Location = new System.Drawing.Point(66, 39);
            this.textBox_OC_radius.Name = "textBox_OC_radius";
            this.textBox_OC_radius.Size = new System.Drawing.Size(62, 20);
            this.textBox_OC_radius.TabIndex = 2;
            this.textBox_OC_radius.Text = "0.02";
            // 
            // radioButton_CO_Yes
            // 
            this.radioButton_CO_Yes.AutoSize = true;
            this.radioButton_CO_Yes.Location = new System.Drawing.Point(6, 19);
            this.radioButton_CO_Yes.Name = "radioButton_CO_Yes";
            this.radioButton_CO_Yes.Size = new System.Drawing.Size(43, 17);
            this.radioButton_CO_Yes.TabIndex = 1;
            this.radioButton_CO_Yes.TabStop = true;
            this.radioButton_CO_Yes.Text = "Yes";
            this.radioButton_CO_Yes.UseVisualStyleBackColor = true;
            this.radioButton_CO_Yes.CheckedChanged += new System.EventHandler(this.radioButton_CO_Yes_CheckedChanged_1);
            // 
            // radioButton_CO_No
            // 
            this.radioButton_CO_No.AutoSize = true;
            this.radioButton_CO_No.Checked = true;
            this.radioButton_CO_No.Location = new System.Drawing.Point(6, 44);
            this.radioButton_CO_No.Name = "radioButton_CO_No";
            this.radioButton_CO_No.Size = new System.Drawing.Size(39, 17);
            this.radioButton_CO_No.TabIndex = 1;
            this.radioButton_CO_No.TabStop = true;
            this.radioButton_CO_No.Text = "No";
            this.radioButton_CO_No.UseVisualStyleBackColor = true;
            this.radioButton_CO_No.CheckedChanged += new System.EventHandler(this.radioButton_CO_No_CheckedChanged_1);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(680, 218);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 116;
            this.label6.Text = "Actual Beam";
            // 
            // button_imageUpdate
            // 
            this.button_imageUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_imageUpdate.Location = new System.Drawing.Point(781, 216);
            this.button_imageUpdate.Name = "button_imageUpdate";
            this.button_imageUpdate.Size = new System.Drawing.Size(101, 55);
            this.button_imageUpdate.TabIndex = 103;
            this.button_imageUpdate.Text = "Update Image";
            this.button_imageUpdate.UseVisualStyleBackColor = true;
            this.button_imageUpdate.Click += new System.EventHandler(this.button_imageUpdate_Click_1);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Blue;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(32, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 20);
            this.label5.TabIndex = 115;
            this.label5.Text = "Example";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox2.Controls.Add(this.radioButton_focus_Yes);
            this.groupBox2.Controls.Add(this.radioButton_focus_No);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(224, 129);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(229, 91);
            this.groupBox2.TabIndex = 98;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Focused?";
            // 
            // radioButton_focus_Yes
            // 
            this.radioButton_focus_Yes.AutoSize = true;
            this.radioButton_focus_Yes.Location = new System.Drawing.Point(6, 19);
            this.radioButton_focus_Yes.Name = "radioButton_focus_Yes";
            this.radioButton_focus_Yes.Size = new System.Drawing.Size(43, 17);
            this.radioButton_focus_Yes.TabIndex = 3;
            this.radioButton_focus_Yes.TabStop = true;
            this.radioButton_focus_Yes.Text = "Yes";
            this.radioButton_focus_Yes.UseVisualStyleBackColor = true;
            this.radioButton_focus_Yes.CheckedChanged += new System.EventHandler(this.radioButton_focus_Yes_CheckedChanged);
            // 
            // radioButton_focus_No
            // 
            this.radioButton_focus_No.AutoSize = true;
            this.radioButton_focus_No.Checked = true;
            this.radioButton_focus_No.Location = new System.Drawing.Point(6, 42);
            this.radioButton_focus_No.Name = "radioButton_focus_No";
            this.radioButton_focus_No.Size = new System.Drawing.Size(39, 17);
            this.radioButton_focus_No.TabIndex = 3;
            this.radioButton_focus_No.TabStop = true;
            this.radioButton_focus_No.Text = "No";
            this.radioButton_focus_No.UseVisualStyleBackColor = true;
            this.radioButton_focus_No.CheckedChanged += new System.EventHandler(this.radioButton_focus_No_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_Full_Focus);
            this.groupBox3.Controls.Add(this.radioButton_TipTilt_Focus);
            this.groupBox3.Location = new System.Drawing.Point(94, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(128, 65);
            this.groupBox3.TabIndex = 88;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Focus Type";
            // 
            // radioButton_Full_Focus
            // 
            this.radioButton_Full_Focus.AutoSize = true;
            this.radioButton_Full_Focus.Checked = true;
            this.radioButton_Full_Focus.Location = new System.Drawing.Point(6, 19);
            this.radioButton_Full_Focus.Name = "radioButton_Full_Focus";
            this.radioButton_Full_Focus.Size = new System.Drawing.Size(41, 17);
            this.radioButton_Full_Focus.TabIndex = 4;
            this.radioButton_Full_Focus.TabStop = true;
            this.radioButton_Full_Focus.Text = "Full";
            this.radioButton_Full_Focus.UseVisualStyleBackColor = true;
            this.radioButton_Full_Focus.CheckedChanged += new System.EventHandler(this.radioButton_Full_Focus_CheckedChanged_1);
            // 
            // radioButton_TipTilt_Focus
            // 
            this.radioButton_TipTilt_Focus.AutoSize = true;
            this.radioButton_TipTilt_Focus.Location = new System.Drawing.Point(6, 42);
            this.radioButton_TipTilt_Focus.Name = "radioButton_TipTilt_Focus";
            this.radioButton_TipTilt_Focus.Size = new System.Drawing.Size(112, 17);
            this.radioButton_TipTilt_Focus.TabIndex = 4;
            this.radioButton_TipTilt_Focus.TabStop = true;
            this.radioButton_TipTilt_Focus.Text = "Piston and Tip/Tilt";
            this.radioButton_TipTilt_Focus.UseVisualStyleBackColor = true;
            this.radioButton_TipTilt_Focus.CheckedChanged += new System.EventHandler(this.radioButton_TipTilt_Focus_CheckedChanged_1);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(221, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(186, 13);
            this.label4.TabIndex = 112;
            this.label4.Text = "Each subaperture contains a beamlet.";
            // 
            // textBox_Beamlet_Radius
            // 
            this.textBox_Beamlet_Radius.Location = new System.Drawing.Point(124, 306);
            this.textBox_Beamlet_Radius.Name = "textBox_Beamlet_Radius";
            this.textBox_Beamlet_Radius.Size = new System.Drawing.Size(61, 20);
            this.textBox_Beamlet_Radius.TabIndex = 102;
            this.textBox_Beamlet_Radius.Text = "0.01";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(191, 309);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(204, 13);
            this.label3.TabIndex = 111;
            this.label3.Text = "Radius of Beamlets (in meters) if Gaussian";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_beamletType_FlatTop);
            this.groupBox1.Controls.Add(this.radioButton_beamletType_Gaussian);
            this.groupBox1.Location = new System.Drawing.Point(224, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(95, 67);
            this.groupBox1.TabIndex = 96;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Beamlet Type";
            // 
            // radioButton_beamletType_FlatTop
            // 
            this.radioButton_beamletType_FlatTop.AutoSize = true;
            this.radioButton_beamletType_FlatTop.Location = new System.Drawing.Point(6, 19);
            this.radioButton_beamletType_FlatTop.Name = "radioButton_beamletType_FlatTop";
            this.radioButton_beamletType_FlatTop.Size = new System.Drawing.Size(64, 17);
            this.radioButton_beamletType_FlatTop.TabIndex = 0;
            this.radioButton_beamletType_FlatTop.Text = "Flat Top";
            this.radioButton_beamletType_FlatTop.UseVisualStyleBackColor = true;
            this.radioButton_beamletType_FlatTop.CheckedChanged += new System.EventHandler(this.radioButton_beamletType_FlatTop_CheckedChanged);
            // 
            // radioButton_beamletType_Gaussian
            // 
            this.radioButton_beamletType_Gaussian.AutoSize = true;
            this.radioButton_beamletType_Gaussian.Checked = true;
            this.radioButton_beamletType_Gaussian.Location = new System.Drawing.Point(6, 44);
            this.radioButton_beamletType_Gaussian.Name = "radioButton_beamletType_Gaussian";
            this.radioButton_beamletType_Gaussian.Size = new System.Drawing.Size(69, 17);
            this.radioButton_beamletType_Gaussian.TabIndex = 0;
            this.radioButton_beamletType_Gaussian.TabStop = true;
            this.radioButton_beamletType_Gaussian.Text = "Gaussian";
            this.radioButton_beamletType_Gaussian.UseVisualStyleBackColor = true;
            this.radioButton_beamletType_Gaussian.CheckedChanged += new System.EventHandler(this.radioButton_beamletType_Gaussian_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(221, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(291, 13);
            this.label2.TabIndex = 110;
            this.label2.Text = "Pitch is the center-to-center distance between subapertures.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(221, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 13);
            this.label1.TabIndex = 109;
            this.label1.Text = "Subapertures will be arranged in hexagonal format.";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Cancel.Location = new System.Drawing.Point(795, 306);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(87, 48);
            this.button_Cancel.TabIndex = 105;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // textBox_Width_of_Subapertures
            // 
            this.textBox_Width_of_Subapertures.Location = new System.Drawing.Point(124, 254);
            this.textBox_Width_of_Subapertures.Name = "textBox_Width_of_Subapertures";
            this.textBox_Width_of_Subapertures.Size = new System.Drawing.Size(61, 20);
            this.textBox_Width_of_Subapertures.TabIndex = 100;
            this.textBox_Width_of_Subapertures.Text = "0.02";
            // 
            // numericUpDown_Rings
            // 
            this.numericUpDown_Rings.Location = new System.Drawing.Point(124, 228);
            this.numericUpDown_Rings.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDown_Rings.Name = "numericUpDown_Rings";
            this.numericUpDown_Rings.Size = new System.Drawing.Size(61, 20);
            this.numericUpDown_Rings.TabIndex = 99;
            this.numericUpDown_Rings.ValueChanged += new System.EventHandler(this.numericUpDown_Rings_ValueChanged_1);
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Done.Location = new System.Drawing.Point(15, 306);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(103, 48);
            this.button_Done.TabIndex = 104;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(191, 257);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(173, 13);
            this.label12.TabIndex = 108;
            this.label12.Text = "Width of Subapertures (d in meters)";
            // 
            // textBox_Pitch
            // 
            this.textBox_Pitch.Location = new System.Drawing.Point(124, 280);
            this.textBox_Pitch.Name = "textBox_Pitch";
            this.textBox_Pitch.Size = new System.Drawing.Size(61, 20);
            this.textBox_Pitch.TabIndex = 101;
            this.textBox_Pitch.Text = "0.04";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(191, 283);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(255, 13);
            this.label11.TabIndex = 107;
            this.label11.Text = "Pitch (in meters).  Must be >= 2 * Subaperture radius.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(191, 230);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(147, 13);
            this.label10.TabIndex = 106;
            this.label10.Text = "Number of Subaperture Rings";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(684, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(198, 198);
            this.pictureBox2.TabIndex = 114;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(198, 198);
            this.pictureBox1.TabIndex = 113;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_SemiHex
            // 
            this.groupBox_SemiHex.Controls.Add(this.radioButton_SemiHexYes);
            this.groupBox_SemiHex.Controls.Add(this.radioButton_SemiHexNo);
            this.groupBox_SemiHex.Location = new System.Drawing.Point(15, 222);
            this.groupBox_SemiHex.Name = "groupBox_SemiHex";
            this.groupBox_SemiHex.Size = new System.Drawing.Size(103, 74);
            this.groupBox_SemiHex.TabIndex = 118;
            this.groupBox_SemiHex.TabStop = false;
            this.groupBox_SemiHex.Text = "SemiHex?";
            // 
            // radioButton_SemiHexYes
            // 
            this.radioButton_SemiHexYes.AutoSize = true;
            this.radioButton_SemiHexYes.Location = new System.Drawing.Point(10, 46);
            this.radioButton_SemiHexYes.Name = "radioButton_SemiHexYes";
            this.radioButton_SemiHexYes.Size = new System.Drawing.Size(43, 17);
            this.radioButton_SemiHexYes.TabIndex = 1;
            this.radioButton_SemiHexYes.Text = "Yes";
            this.radioButton_SemiHexYes.UseVisualStyleBackColor = true;
            this.radioButton_SemiHexYes.CheckedChanged += new System.EventHandler(this.radioButton_SemiHexYes_CheckedChanged);
            // 
            // radioButton_SemiHexNo
            // 
            this.radioButton_SemiHexNo.AutoSize = true;
            this.radioButton_SemiHexNo.Checked = true;
            this.radioButton_SemiHexNo.Location = new System.Drawing.Point(11, 20);
            this.radioButton_SemiHexNo.Name = "radioButton_SemiHexNo";
            this.radioButton_SemiHexNo.Size = new System.Drawing.Size(39, 17);
            this.radioButton_SemiHexNo.TabIndex = 0;
            this.radioButton_SemiHexNo.TabStop = true;
            this.radioButton_SemiHexNo.Text = "No";
            this.radioButton_SemiHexNo.UseVisualStyleBackColor = true;
            this.radioButton_SemiHexNo.CheckedChanged += new System.EventHandler(this.radioButton_SemiHexNo_CheckedChanged);
            // 
            // textBox_SemiHexLensDiameter
            // 
            this.textBox_SemiHexLensDiameter.Location = new System.Drawing.Point(124, 332);
            this.textBox_SemiHexLensDiameter.Name = "textBox_SemiHexLensDiameter";
            this.textBox_SemiHexLensDiameter.Size = new System.Drawing.Size(61, 20);
            this.textBox_SemiHexLensDiameter.TabIndex = 119;
            this.textBox_SemiHexLensDiameter.Text = "0.01";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(191, 335);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(133, 13);
            this.label13.TabIndex = 120;
            this.label13.Text = "Diameter of Semi-hex Lens";
            // 
            // Structure_HexBeamlets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(897, 366);
            this.Controls.Add(this.textBox_SemiHexLensDiameter);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.groupBox_SemiHex);
            this.Controls.Add(this.groupBox_AO);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.button_imageUpdate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_Beamlet_Radius);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.textBox_Width_of_Subapertures);
            this.Controls.Add(this.numericUpDown_Rings);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBox_Pitch);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Structure_HexBeamlets";
            this.Text = "Hexagonal Beamlets";
            this.groupBox_AO.ResumeLayout(false);
            this.groupBox_AO3.ResumeLayout(false);
            this.groupBox_AO3.PerformLayout();
            this.groupBox_AO2.ResumeLayout(false);
            this.groupBox_AO2.PerformLayout();
            this.groupBox_AO1.ResumeLayout(false);
            this.groupBox_AO1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_SemiHex.ResumeLayout(false);
            this.groupBox_SemiHex.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox_AO;
        private System.Windows.Forms.GroupBox groupBox_AO3;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox textBox_ActuatorSD;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox textBox_ActuatorPitch;
        private System.Windows.Forms.GroupBox groupBox_AO2;
        public System.Windows.Forms.RadioButton radioButton_YesAutoAO;
        public System.Windows.Forms.RadioButton radioButton_NoAutoAO;
        public System.Windows.Forms.GroupBox groupBox_AO1;
        public System.Windows.Forms.RadioButton radioButton_DM91;
        public System.Windows.Forms.RadioButton radioButton_DM0;
        public System.Windows.Forms.RadioButton radioButton_DM7;
        public System.Windows.Forms.RadioButton radioButton_DM19;
        public System.Windows.Forms.RadioButton radioButton_DM37;
        public System.Windows.Forms.RadioButton radioButton_DM61;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label_OC_Radius;
        public System.Windows.Forms.TextBox textBox_OC_radius;
        public System.Windows.Forms.RadioButton radioButton_CO_Yes;
        public System.Windows.Forms.RadioButton radioButton_CO_No;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_imageUpdate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton radioButton_focus_Yes;
        public System.Windows.Forms.RadioButton radioButton_focus_No;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.RadioButton radioButton_Full_Focus;
        public System.Windows.Forms.RadioButton radioButton_TipTilt_Focus;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textBox_Beamlet_Radius;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButton_beamletType_FlatTop;
        public System.Windows.Forms.RadioButton radioButton_beamletType_Gaussian;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_Cancel;
        public System.Windows.Forms.TextBox textBox_Width_of_Subapertures;
        public System.Windows.Forms.NumericUpDown numericUpDown_Rings;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox textBox_Pitch;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox_SemiHex;
        public System.Windows.Forms.RadioButton radioButton_SemiHexYes;
        public System.Windows.Forms.RadioButton radioButton_SemiHexNo;
        public System.Windows.Forms.TextBox textBox_SemiHexLensDiameter;
        private System.Windows.Forms.Label label13;
    }
}
