using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public class Structure_Circular : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Structure_Circular));
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_Pitch = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button_Done = new System.Windows.Forms.Button();
            this.textBox_Radius_of_Subapertures = new System.Windows.Forms.TextBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.numericUpDown_Rings = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton_beamletType_FlatTop = new System.Windows.Forms.RadioButton();
            this.radioButton_beamletType_Gaussian = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_Beamlet_Radius = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_focus_Yes = new System.Windows.Forms.RadioButton();
            this.radioButton_focus_No = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_Full_Focus = new System.Windows.Forms.RadioButton();
            this.radioButton_TipTilt_Focus = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button_imageUpdate = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label_OC_Radius = new System.Windows.Forms.Label();
            this.textBox_OC_radius = new System.Windows.Forms.TextBox();
            this.radioButton_CO_Yes = new System.Windows.Forms.RadioButton();
            this.radioButton_CO_No = new System.Windows.Forms.RadioButton();
            this.groupBox_AO1 = new System.Windows.Forms.GroupBox();
            this.radioButton_DM91 = new System.Windows.Forms.RadioButton();
            this.radioButton_DM0 = new System.Windows.Forms.RadioButton();
            this.radioButton_DM7 = new System.Windows.Forms.RadioButton();
            this.radioButton_DM19 = new System.Windows.Forms.RadioButton();
            this.radioButton_DM37 = new System.Windows.Forms.RadioButton();
            this.radioButton_DM61 = new System.Windows.Forms.RadioButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rings)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox_AO1.SuspendLayout();
            this.groupBox_AO.SuspendLayout();
            this.groupBox_AO3.SuspendLayout();
            this.groupBox_AO2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(184, 236);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(147, 13);
            this.label10.TabIndex = 16;
            this.label10.Text = "Number of Subaperture Rings";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(184, 297);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(255, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "Pitch (in meters).  Must be >= 2 * Subaperture radius.";
            // 
            // textBox_Pitch
            // 
            this.textBox_Pitch.Location = new System.Drawing.Point(117, 294);
            this.textBox_Pitch.Name = "textBox_Pitch";
            this.textBox_Pitch.Size = new System.Drawing.Size(61, 20);
            this.textBox_Pitch.TabIndex = 7;
            this.textBox_Pitch.Text = "0.04";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(184, 266);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(169, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "Radius of Subapertures (in meters)";
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Done.Location = new System.Drawing.Point(12, 300);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(84, 48);
            this.button_Done.TabIndex = 10;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            this.button_Done.Click += new System.EventHandler(this.button_Done_Click);
            // 
            // textBox_Radius_of_Subapertures
            // 
            this.textBox_Radius_of_Subapertures.Location = new System.Drawing.Point(117, 263);
            this.textBox_Radius_of_Subapertures.Name = "textBox_Radius_of_Subapertures";
            this.textBox_Radius_of_Subapertures.Size = new System.Drawing.Size(61, 20);
            this.textBox_Radius_of_Subapertures.TabIndex = 6;
            this.textBox_Radius_of_Subapertures.Text = "0.02";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Cancel.Location = new System.Drawing.Point(792, 300);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(87, 48);
            this.button_Cancel.TabIndex = 11;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // numericUpDown_Rings
            // 
            this.numericUpDown_Rings.Location = new System.Drawing.Point(117, 234);
            this.numericUpDown_Rings.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDown_Rings.Name = "numericUpDown_Rings";
            this.numericUpDown_Rings.Size = new System.Drawing.Size(61, 20);
            this.numericUpDown_Rings.TabIndex = 5;
            this.numericUpDown_Rings.ValueChanged += new System.EventHandler(this.numericUpDown_Rings_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(218, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 13);
            this.label1.TabIndex = 75;
            this.label1.Text = "Subapertures will be arranged in hexagonal format.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(291, 13);
            this.label2.TabIndex = 76;
            this.label2.Text = "Pitch is the center-to-center distance between subapertures.";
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
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_beamletType_FlatTop);
            this.groupBox1.Controls.Add(this.radioButton_beamletType_Gaussian);
            this.groupBox1.Location = new System.Drawing.Point(221, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(95, 67);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Beamlet Type";
            // 
            // textBox_Beamlet_Radius
            // 
            this.textBox_Beamlet_Radius.Location = new System.Drawing.Point(117, 325);
            this.textBox_Beamlet_Radius.Name = "textBox_Beamlet_Radius";
            this.textBox_Beamlet_Radius.Size = new System.Drawing.Size(61, 20);
            this.textBox_Beamlet_Radius.TabIndex = 8;
            this.textBox_Beamlet_Radius.Text = "0.01";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(184, 328);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(204, 13);
            this.label3.TabIndex = 82;
            this.label3.Text = "Radius of Beamlets (in meters) if Gaussian";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(218, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(186, 13);
            this.label4.TabIndex = 83;
            this.label4.Text = "Each subaperture contains a beamlet.";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox2.Controls.Add(this.radioButton_focus_Yes);
            this.groupBox2.Controls.Add(this.radioButton_focus_No);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(221, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(229, 91);
            this.groupBox2.TabIndex = 2;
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
            this.radioButton_Full_Focus.CheckedChanged += new System.EventHandler(this.radioButton_Full_Focus_CheckedChanged);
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
            this.radioButton_TipTilt_Focus.CheckedChanged += new System.EventHandler(this.radioButton_TipTilt_Focus_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(198, 198);
            this.pictureBox1.TabIndex = 89;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(681, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(198, 198);
            this.pictureBox2.TabIndex = 90;
            this.pictureBox2.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Blue;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(29, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 20);
            this.label5.TabIndex = 91;
            this.label5.Text = "Example";
            // 
            // button_imageUpdate
            // 
            this.button_imageUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_imageUpdate.Location = new System.Drawing.Point(778, 210);
            this.button_imageUpdate.Name = "button_imageUpdate";
            this.button_imageUpdate.Size = new System.Drawing.Size(101, 55);
            this.button_imageUpdate.TabIndex = 9;
            this.button_imageUpdate.Text = "Update Image";
            this.button_imageUpdate.UseVisualStyleBackColor = true;
            this.button_imageUpdate.Click += new System.EventHandler(this.button_imageUpdate_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(677, 212);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 93;
            this.label6.Text = "Actual Beam";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox4.Controls.Add(this.label_OC_Radius);
            this.groupBox4.Controls.Add(this.textBox_OC_radius);
            this.groupBox4.Controls.Add(this.radioButton_CO_Yes);
            this.groupBox4.Controls.Add(this.radioButton_CO_No);
            this.groupBox4.Location = new System.Drawing.Point(315, 56);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(135, 67);
            this.groupBox4.TabIndex = 1;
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
            this.radioButton_CO_Yes.CheckedChanged += new System.EventHandler(this.radioButton_CO_Yes_CheckedChanged);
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
            this.radioButton_CO_No.CheckedChanged += new System.EventHandler(this.radioButton_CO_No_CheckedChanged);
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
            this.radioButton_DM91.CheckedChanged += new System.EventHandler(this.radioButton_DM91_CheckedChanged);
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
            this.radioButton_DM0.CheckedChanged += new System.EventHandler(this.radioButton_DM0_CheckedChanged);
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
            this.radioButton_DM7.CheckedChanged += new System.EventHandler(this.radioButton_DM7_CheckedChanged);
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
            this.radioButton_DM19.CheckedChanged += new System.EventHandler(this.radioButton_DM19_CheckedChanged);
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
            this.radioButton_DM37.CheckedChanged += new System.EventHandler(this.radioButton_DM37_CheckedChanged);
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
            this.radioButton_DM61.CheckedChanged += new System.EventHandler(this.radioButton_DM61_CheckedChanged);
            // 
            // groupBox_AO
            // 
            this.groupBox_AO.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox_AO.Controls.Add(this.groupBox_AO3);
            this.groupBox_AO.Controls.Add(this.groupBox_AO2);
            this.groupBox_AO.Controls.Add(this.groupBox_AO1);
            this.groupBox_AO.Location = new System.Drawing.Point(449, 56);
            this.groupBox_AO.Name = "groupBox_AO";
            this.groupBox_AO.Size = new System.Drawing.Size(221, 292);
            this.groupBox_AO.TabIndex = 95;
            this.groupBox_AO.TabStop = false;
            this.groupBox_AO.Text = "Adaptive Optics";
            this.groupBox_AO.EnabledChanged += new System.EventHandler(this.groupBox_AO_EnabledChanged);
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
            this.groupBox_AO2.EnabledChanged += new System.EventHandler(this.groupBox_AO2_EnabledChanged);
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
            this.radioButton_YesAutoAO.CheckedChanged += new System.EventHandler(this.radioButton_YesAutoAO_CheckedChanged);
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
            this.radioButton_NoAutoAO.CheckedChanged += new System.EventHandler(this.radioButton_NoAutoAO_CheckedChanged);
            // 
            // Structure_Circular
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(893, 363);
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
            this.Controls.Add(this.textBox_Radius_of_Subapertures);
            this.Controls.Add(this.numericUpDown_Rings);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBox_Pitch);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Structure_Circular";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hexagonal Array Setup";
            this.Load += new System.EventHandler(this.Structure_Circular_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rings)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox_AO1.ResumeLayout(false);
            this.groupBox_AO1.PerformLayout();
            this.groupBox_AO.ResumeLayout(false);
            this.groupBox_AO3.ResumeLayout(false);
            this.groupBox_AO3.PerformLayout();
            this.groupBox_AO2.ResumeLayout(false);
            this.groupBox_AO2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button_Done;
        public System.Windows.Forms.TextBox textBox_Pitch;
        public System.Windows.Forms.TextBox textBox_Radius_of_Subapertures;
        private System.Windows.Forms.Button button_Cancel;
        public System.Windows.Forms.NumericUpDown numericUpDown_Rings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox textBox_Beamlet_Radius;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.RadioButton radioButton_beamletType_FlatTop;
        public System.Windows.Forms.RadioButton radioButton_beamletType_Gaussian;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton radioButton_focus_Yes;
        public System.Windows.Forms.RadioButton radioButton_focus_No;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.RadioButton radioButton_Full_Focus;
        public System.Windows.Forms.RadioButton radioButton_TipTilt_Focus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button_imageUpdate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label_OC_Radius;
        public System.Windows.Forms.TextBox textBox_OC_radius;
        public System.Windows.Forms.RadioButton radioButton_CO_Yes;
        public System.Windows.Forms.RadioButton radioButton_CO_No;
        public System.Windows.Forms.RadioButton radioButton_DM7;
        public System.Windows.Forms.RadioButton radioButton_DM19;
        public System.Windows.Forms.RadioButton radioButton_DM37;
        public System.Windows.Forms.RadioButton radioButton_DM0;
        public System.Windows.Forms.GroupBox groupBox_AO1;
        private System.Windows.Forms.GroupBox groupBox_AO;
        private System.Windows.Forms.GroupBox groupBox_AO2;
        public System.Windows.Forms.RadioButton radioButton_YesAutoAO;
        public System.Windows.Forms.RadioButton radioButton_NoAutoAO;
        private System.Windows.Forms.GroupBox groupBox_AO3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox textBox_ActuatorSD;
        public System.Windows.Forms.TextBox textBox_ActuatorPitch;
        public System.Windows.Forms.RadioButton radioButton_DM91;
        public System.Windows.Forms.RadioButton radioButton_DM61;

        private DrawImage DI = new DrawImage();
        private int beamletRings = 0;               //Rings used in beamlet configuration
        public int beamletRingsInObscuration = 0;  //Only relevant if the center obscuration is NOT in the center ring. If not, set to 0.

        private double pitch = 0;                      //Pitch of aperture.
        private double subapertureRadius = 0;          //Radius of the subaperture.
        private double hexApertureWidth = 0;           // Aperture width of the hexagon making up the subaperture (ie from midpoint of parallel sides).
        private string beamletType = Main_Window.GaussianCircular;              //Type of beamlet. Default is circular gaussian.
        private double waistRadius = 0;             //Only relevant if beamlet type = GaussianCircular.
        private bool focusBeam = true;              //True = focus. False = collimated.
        private string focusType = "Full";          //Either "Full" or "Piston Tilt".
        private int radialGrids = 100;              //Not changeable from this dialog.
        private int angleGrids = 400;               //Not changeable from this dialog.
        
        private double max_Radius = 0;              //Total radius of array.
        private bool obscuration = false;            //If true, a center obscuration will be used.
        private double obscurationRadius = .1;      //Default obscuration radius.
        private string displayType = "";            //Type of image displayed in pictureBox2.
        private bool linearIntensity;                  //Decides if the output field values are printed on a linear scale (if true) or a logarithmic one (if false).

        private double wavelength = 1.0e-6; //1 micron. Used to calculate asymmetry gratings.
        private double range = 100e3;      //100 km. Used to calculate asymmetry gratings.
        private double power = 1e3;         //1 kilowatt. Used for displaying image only.

        private InputField2 IF = new InputField2(); //Allows us to create the beamlets using this function.

        //AO Values:
        private double[] radialVector;          // Unitless radial vector to be consistent with the other beamlet configurations.
        private double[] angleVector;           // Angular vector providing explicit angles to be used.
        private int actuatorRings = 0;
        private double[] SPGD_Piston;
        private double[] SPGD_tip_x;
        private double[] SPGD_tilt_y;

        private Rect_Coordinate[] RC = new Rect_Coordinate[10];   // Only useful for rectangular packed beam arrays
        private double rectWidth = 0;
        private double rectHeight = 0;
        private int rect_Subapertures = 0;
        
        /// <summary>
        /// Constructor to be used.
        /// </summary>
        public Structure_Circular(int BeamletRings, int BeamletRingsInObscuration, double Pitch, double SubapertureRadius, string BeamletType, double WaistRadius,
            bool FocusBeam, string FocusType, int RadialGrids, int AngleGrids, double[] RadialVector, double[] AngleVector, double Max_Radius,
            bool Obscuration, double ObscurationRadius, string DisplayType, bool LinearIntensity, int PistonActuators,
            double ActuatorSD, double ActuatorPitch, bool ManualActuatorValues, bool ManBucketSize,
            int maxStrehlPhaseChanges, int n)
        {
            InitializeComponent();
            N = n;
            MaxStrehlPhaseChanges = maxStrehlPhaseChanges;
            manBucketSize = ManBucketSize;
            beamletRings = BeamletRings;
            beamletRingsInObscuration = BeamletRingsInObscuration;
            pitch = Pitch;
            subapertureRadius = SubapertureRadius;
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

            if(BeamletRings >= 0) numericUpDown_Rings.Value = Convert.ToInt32(BeamletRings);
            else numericUpDown_Rings.Value = 0;
            

            manualActuatorValues = ManualActuatorValues;
            actuatorPitch = ActuatorPitch;
            actuatorSD = ActuatorSD;
            pistonActuators = PistonActuators;

            textBox_Pitch.Text = String.Format("{0:0.000E0}", Pitch);
            textBox_Radius_of_Subapertures.Text = String.Format("{0:0.000E0}", SubapertureRadius);
            textBox_Beamlet_Radius.Text = String.Format("{0:0.000E0}", WaistRadius);
            textBox_OC_radius.Text = String.Format("{0:0.000E00}", ObscurationRadius);

            textBox_ActuatorPitch.Text = String.Format("{0:0.000E0}", ActuatorPitch);
            textBox_ActuatorSD.Text = String.Format("{0:0.000E0}", ActuatorSD);


            radioButton_focus_Yes.Checked = FocusBeam;
            
            if (ManualActuatorValues) this.radioButton_NoAutoAO.Checked = true;
            else this.radioButton_YesAutoAO.Checked = true;

            if (FocusType == "Full") this.radioButton_Full_Focus.Checked = true;
            else this.radioButton_TipTilt_Focus.Checked = true;
            
            radioButton_CO_Yes.Checked = Obscuration;
            

            if (beamletType == Main_Window.GaussianCircular || beamletType == Main_Window.GaussianHex ||
                IF.isSemiHexSubaperture(beamletType))
            {
                radioButton_beamletType_Gaussian.Checked = true;
                beamletType = Main_Window.GaussianCircular;
            }
            else
                if (beamletType == Main_Window.FlatTopCircular || beamletType == Main_Window.FlatTopHex
                    || beamletType == Main_Window.FlatTopRectangular)
                {
                    radioButton_beamletType_FlatTop.Checked = true;
                    beamletType = Main_Window.FlatTopCircular;
                }
                else radioButton_beamletType_FlatTop.Checked = true;
            
            if (PistonActuators == 0) this.radioButton_DM0.Checked = true;
            else
                if (PistonActuators == 7) this.radioButton_DM7.Checked = true;
                else
                    if (PistonActuators == 19) this.radioButton_DM19.Checked = true;
                    else
                        if(PistonActuators == 37) this.radioButton_DM37.Checked = true;
                        else
                        if(PistonActuators == 61) this.radioButton_DM61.Checked = true;
                        else
					    if(PistonActuators == 91) this.radioButton_DM91.Checked = true;
                        else this.radioButton_DM0.Checked = true;

            if (BeamletRings == 0) //If there is only the center beamlet
            {
                groupBox_AO.Enabled = true;
                if (PistonActuators > 0) // 0 Actuators foreces no AO.
                {
                    groupBox_AO2.Enabled = true;
                    if (ManualActuatorValues)
                    { //Manual Parameter Input
                        groupBox_AO3.Enabled = true;
                    }
                    else//Automatic parameter input
                    {
                        groupBox_AO3.Enabled = false;
                    }
                }
                else
                {
                    groupBox_AO2.Enabled = false;
                    groupBox_AO3.Enabled = false;
                }
            }
            else //if there are beamlet rings, we cannot perform AO.
                groupBox_AO.Enabled = false;

            if (!ManualActuatorValues)
            {
                actuatorRings = IF.findActuatorRings(pistonActuators); 
                calculateAOValuesAndDisplay(); 
            }
            
            SPGD_Piston = new double[N];
            SPGD_tip_x = new double[N];
            SPGD_tilt_y = new double[N];

            drawInput();
        }

        private void drawInput()
        {
            double[] piston = new double[N];
            double[] tiltY = new double[N];
            double[] tipX = new double[N];
            double[] bucketSize = new double[2];
            double[] jitterAngle = new double[2];
            double[] subapertureJitterAngle = new double[2 * N];
            double[] relativePhaseNoise = new double[N];
            double[,] strehlPhaseNoise = new double[MaxStrehlPhaseChanges + 1, MaxStrehlPhaseChanges + 1];
            int strehlPhaseChanges = 0;

            Meta.Numerics.Complex[,] field = IF.generateInputFieldInCartesianCoord(-1, beamletRings, beamletRingsInObscuration,
            subapertureRadius, hexApertureWidth, 0, pitch,
                    radialVector, angleVector, focusBeam, focusType, wavelength, range, beamletType, waistRadius, power,
                    obscuration, obscurationRadius,   //Center Obscuration Variables
                    RC, rectWidth, rectHeight, rect_Subapertures, false, //Last one is rectangularLattice.
                    //AO variables:
                    piston, tipX, tiltY, 0, 0, 0, 0, false, jitterAngle, subapertureJitterAngle, relativePhaseNoise,
                    strehlPhaseNoise, strehlPhaseChanges, false, 100, 0, 0, false);

            double[,] intensity = MM.Intensity(ref field);
            double max = MM.Max(ref intensity);

            if (pictureBox2.Image != null) pictureBox2.Image.Dispose();
            pictureBox2.Image = DI.DrawMatrix(ref intensity, 0, max, max_Radius,
                displayType, false, bucketSize, 0, linearIntensity, manBucketSize);
            
            
        }

        private void button_Done_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_imageUpdate_Click(object sender, EventArgs e)
        {
            //First, we need to convert all the text to values.
            try
            {
                beamletRings = Convert.ToInt32(numericUpDown_Rings.Value);
                pitch = Double.Parse(textBox_Pitch.Text);
                subapertureRadius = Double.Parse(textBox_Radius_of_Subapertures.Text);
                waistRadius = Double.Parse(textBox_Beamlet_Radius.Text);
                obscurationRadius = Double.Parse(textBox_OC_radius.Text);

                if (radioButton_beamletType_FlatTop.Checked) beamletType = Main_Window.FlatTopCircular;
                else if (radioButton_beamletType_Gaussian.Checked) beamletType = Main_Window.GaussianCircular;
              

                focusBeam = radioButton_focus_Yes.Checked;

                if (radioButton_Full_Focus.Checked) focusType = "Full";
                else focusType = "Piston Tilt";

                //Check for inconsistent input:
                if (pitch < (2.01 * subapertureRadius) && beamletRings > 0) //Pitch is too small. Subapertures overlap.
                {
                    pitch = 2.01 * subapertureRadius;
                    textBox_Pitch.Text = String.Format("{0:0.00E00}", pitch);
                    System.Windows.Forms.MessageBox.Show("Pitch was too small so I adjusted it.", "Notice");
                }

                obscuration = radioButton_CO_Yes.Checked;
                beamletRingsInObscuration = 0;

                if (beamletRings > 0 && obscuration) //Check if obscuration is too large.
                {
                    for (int rowNum = 1; rowNum <= beamletRings; rowNum++)
                    {
                        if (obscurationRadius > (1.02 * (rowNum * pitch - subapertureRadius))
                            && obscurationRadius < (0.98 * (rowNum * pitch + subapertureRadius)))//Obstruction radius overlaps with a subaperture.
                        {
                            if (obscurationRadius < (rowNum * pitch - subapertureRadius * 0.5)) obscurationRadius = ((rowNum * pitch - subapertureRadius * 1.01));
                            else obscurationRadius = ((rowNum * pitch + subapertureRadius * 1.01));
                            textBox_OC_radius.Text = String.Format("{0:0.00E00}", obscurationRadius);
                            System.Windows.Forms.MessageBox.Show("The obscuration radius did not lie between two rings so I adjusted it.", "Notice");

                        }
                        if (obscurationRadius > (rowNum * pitch + subapertureRadius)) beamletRingsInObscuration = rowNum;
                    }

                    if ((obscurationRadius > (beamletRings * pitch + subapertureRadius)))//All beams blocked. Reset to the last row.
                    {
                        obscurationRadius = ((beamletRings * pitch - subapertureRadius * 1.01));
                        textBox_OC_radius.Text = String.Format("{0:0.00E00}", obscurationRadius);
                        System.Windows.Forms.MessageBox.Show("The obscuration was blocking all beamlets so I adjusted it down.", "Notice");
                        beamletRingsInObscuration = beamletRings - 1;
                    }
                }
                else if (beamletRings == 0 && obscuration) //Check if obscuration size is too large for the beamlet itself.
                {
                    if (obscurationRadius > .98 * subapertureRadius)
                    {
                        obscurationRadius = .98 * subapertureRadius;
                        textBox_OC_radius.Text = String.Format("{0:0.00E00}", obscurationRadius);
                        System.Windows.Forms.MessageBox.Show("The obscuration radius was too large so I adjusted it.", "Notice");
                    }
                }

            }
            catch (FormatException formatException)
            {
                System.Windows.Forms.MessageBox.Show(formatException.Message);
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }

            this.Cursor = Cursors.WaitCursor;
            N = IF.NumberOfSubapertures(beamletRings, 0);
            drawInput();
            this.Cursor = Cursors.Arrow;
        }

        private void radioButton_beamletType_FlatTop_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_beamletType_FlatTop.Checked) beamletType = Main_Window.FlatTopCircular;
            else beamletType = Main_Window.GaussianCircular;
        }

        private void radioButton_beamletType_Gaussian_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_beamletType_Gaussian.Checked) beamletType = Main_Window.GaussianCircular;
            else beamletType = Main_Window.FlatTopCircular;
        }

        private void radioButton_focus_Yes_CheckedChanged(object sender, EventArgs e)
        {
            focusBeam = true;
        }

        private void radioButton_focus_No_CheckedChanged(object sender, EventArgs e)
        {
            focusBeam = false;
        }

        private void radioButton_Full_Focus_CheckedChanged(object sender, EventArgs e)
        {
            focusType = "Full";
        }

        private void radioButton_TipTilt_Focus_CheckedChanged(object sender, EventArgs e)
        {
            focusType = "Piston Tilt";
        }       

        private void radioButton_CO_Yes_CheckedChanged(object sender, EventArgs e)
        {
            obscuration = true;
        }

        private void radioButton_CO_No_CheckedChanged(object sender, EventArgs e)
        {
            obscuration = false;
        }

        private void numericUpDown_Rings_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown_Rings.Value == 0)
            {
                groupBox_AO.Enabled = true;
            }
            else //If the beamlet rings is not 0, no AO. 
            {
                groupBox_AO.Enabled = false;
                radioButton_DM0.Checked = true;
            }
        }

        private void groupBox_AO2_EnabledChanged(object sender, EventArgs e)
        {
            if (radioButton_YesAutoAO.Checked)
            {
                groupBox_AO3.Enabled = false;
            }
            else
            {
                groupBox_AO3.Enabled = true;
            }
        }

        private void radioButton_NoAutoAO_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_NoAutoAO.Checked)
            {
                manualActuatorValues = true;
                groupBox_AO3.Enabled = true;
            }
        }

        private void radioButton_YesAutoAO_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_YesAutoAO.Checked)
            {
                manualActuatorValues = false;
                calculateAOValuesAndDisplay();
                groupBox_AO3.Enabled = false;
            }
        }

        private void calculateAOValuesAndDisplay()
        {
            actuatorRings = IF.findActuatorRings(pistonActuators);
            actuatorPitch = subapertureRadius / (actuatorRings + .5);
            actuatorSD = actuatorPitch / Math.Sqrt(2);
            textBox_ActuatorPitch.Text = String.Format("{0:0.00E0}", actuatorPitch);
            textBox_ActuatorSD.Text = String.Format("{0:0.00E0}", actuatorSD);
        }

        private void Structure_Circular_Load(object sender, EventArgs e)
        {

        }
        private bool manualActuatorValues;
        private double actuatorSD;
        private double actuatorPitch;

        private int pistonActuators;
        private bool manBucketSize;

        private void groupBox_AO_EnabledChanged(object sender, EventArgs e)
        {
            if (radioButton_YesAutoAO.Checked)
            {
                groupBox_AO3.Enabled = false;
            }
            else if (radioButton_NoAutoAO.Checked)
            {
                groupBox_AO3.Enabled = true;
            }
        }

        private void radioButton_DM0_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DM0.Checked)
            {
                pistonActuators = 0;
                groupBox_AO2.Enabled = false;
                groupBox_AO3.Enabled = false;
            }
        }

        private void radioButton_DM7_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DM7.Checked)
            {
                pistonActuators = 7;
                groupBox_AO2.Enabled = true;
                if (!manualActuatorValues) calculateAOValuesAndDisplay();
                else groupBox_AO3.Enabled = true;
            }
        }

        private void radioButton_DM19_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DM19.Checked)
            {
                pistonActuators = 19;
                groupBox_AO2.Enabled = true;
                if (!manualActuatorValues) calculateAOValuesAndDisplay();
                else groupBox_AO3.Enabled = true;
            }
        }

        private void radioButton_DM37_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DM37.Checked)
            {
                pistonActuators = 37;
                groupBox_AO2.Enabled = true;
                if (!manualActuatorValues) calculateAOValuesAndDisplay();
                else groupBox_AO3.Enabled = true;
            }
        }
        private void radioButton_DM61_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DM61.Checked)
            {
                pistonActuators = 61;
                groupBox_AO2.Enabled = true;
                if (!manualActuatorValues) calculateAOValuesAndDisplay();
                else groupBox_AO3.Enabled = true;
            }
        }

        private void radioButton_DM91_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_DM91.Checked)
            {
                pistonActuators = 91;
                groupBox_AO2.Enabled = true;
                if (!manualActuatorValues) calculateAOValuesAndDisplay();
                else groupBox_AO3.Enabled = true;
            }
        }






        /********
        * Note: Unlike the other structures, the SPGD vectors, radialGrids, and angleGrids are not used.
        ********/
        private int N;  //Number of subapertures.
        private int MaxStrehlPhaseChanges;

        public Structure_Circular()
        {
            InitializeComponent();

            
        }
        
    }



}
