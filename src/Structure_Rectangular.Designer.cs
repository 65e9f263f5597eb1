namespace WindowsFormsApplication1
{
    partial class Structure_Rectangular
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Structure_Rectangular));
            this.label6 = new System.Windows.Forms.Label();
            this.button_imageUpdate = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_focus_Yes = new System.Windows.Forms.RadioButton();
            this.radioButton_focus_No = new System.Windows.Forms.RadioButton();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_X0 = new System.Windows.Forms.TextBox();
            this.button_Done = new System.Windows.Forms.Button();
            this.textBox_X1 = new System.Windows.Forms.TextBox();
            this.textBox_X2 = new System.Windows.Forms.TextBox();
            this.textBox_X3 = new System.Windows.Forms.TextBox();
            this.textBox_X4 = new System.Windows.Forms.TextBox();
            this.textBox_X5 = new System.Windows.Forms.TextBox();
            this.textBox_X6 = new System.Windows.Forms.TextBox();
            this.textBox_X7 = new System.Windows.Forms.TextBox();
            this.textBox_X8 = new System.Windows.Forms.TextBox();
            this.textBox_X9 = new System.Windows.Forms.TextBox();
            this.textBox_Y9 = new System.Windows.Forms.TextBox();
            this.textBox_Y8 = new System.Windows.Forms.TextBox();
            this.textBox_Y7 = new System.Windows.Forms.TextBox();
            this.textBox_Y6 = new System.Windows.Forms.TextBox();
            this.textBox_Y5 = new System.Windows.Forms.TextBox();
            this.textBox_Y4 = new System.Windows.Forms.TextBox();
            this.textBox_Y3 = new System.Windows.Forms.TextBox();
            this.textBox_Y2 = new System.Windows.Forms.TextBox();
            this.textBox_Y1 = new System.Windows.Forms.TextBox();
            this.textBox_Y0 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDown_Rect_Subapertures = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_Width = new System.Windows.Forms.TextBox();
            this.textBox_Height = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_WaistRadius = new System.Windows.Forms.TextBox();
            this.radioButton_PW_Yes = new System.Windows.Forms.RadioButton();
            this.radioButton_PW_No = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rect_Subapertures)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(632, 218);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 115;
            this.label6.Text = "Actual Beam";
            // 
            // button_imageUpdate
            // 
            this.button_imageUpdate.Location = new System.Drawing.Point(733, 218);
            this.button_imageUpdate.Name = "button_imageUpdate";
            this.button_imageUpdate.Size = new System.Drawing.Size(101, 30);
            this.button_imageUpdate.TabIndex = 22;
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
            this.label5.Location = new System.Drawing.Point(28, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 20);
            this.label5.TabIndex = 113;
            this.label5.Text = "Example";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox2.Controls.Add(this.radioButton_focus_Yes);
            this.groupBox2.Controls.Add(this.radioButton_focus_No);
            this.groupBox2.Location = new System.Drawing.Point(459, 138);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(167, 56);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Focused?";
            // 
            // radioButton_focus_Yes
            // 
            this.radioButton_focus_Yes.AutoSize = true;
            this.radioButton_focus_Yes.Location = new System.Drawing.Point(6, 21);
            this.radioButton_focus_Yes.Name = "radioButton_focus_Yes";
            this.radioButton_focus_Yes.Size = new System.Drawing.Size(43, 17);
            this.radioButton_focus_Yes.TabIndex = 22;
            this.radioButton_focus_Yes.TabStop = true;
            this.radioButton_focus_Yes.Text = "Yes";
            this.radioButton_focus_Yes.UseVisualStyleBackColor = true;
            // 
            // radioButton_focus_No
            // 
            this.radioButton_focus_No.AutoSize = true;
            this.radioButton_focus_No.Checked = true;
            this.radioButton_focus_No.Location = new System.Drawing.Point(77, 21);
            this.radioButton_focus_No.Name = "radioButton_focus_No";
            this.radioButton_focus_No.Size = new System.Drawing.Size(39, 17);
            this.radioButton_focus_No.TabIndex = 22;
            this.radioButton_focus_No.TabStop = true;
            this.radioButton_focus_No.Text = "No";
            this.radioButton_focus_No.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(747, 255);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(87, 48);
            this.button_Cancel.TabIndex = 25;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // textBox_X0
            // 
            this.textBox_X0.Location = new System.Drawing.Point(294, 39);
            this.textBox_X0.Name = "textBox_X0";
            this.textBox_X0.Size = new System.Drawing.Size(65, 20);
            this.textBox_X0.TabIndex = 0;
            this.textBox_X0.Text = "0";
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(11, 255);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(84, 48);
            this.button_Done.TabIndex = 24;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // textBox_X1
            // 
            this.textBox_X1.Location = new System.Drawing.Point(294, 66);
            this.textBox_X1.Name = "textBox_X1";
            this.textBox_X1.Size = new System.Drawing.Size(65, 20);
            this.textBox_X1.TabIndex = 1;
            this.textBox_X1.Text = "0";
            // 
            // textBox_X2
            // 
            this.textBox_X2.Location = new System.Drawing.Point(294, 93);
            this.textBox_X2.Name = "textBox_X2";
            this.textBox_X2.Size = new System.Drawing.Size(65, 20);
            this.textBox_X2.TabIndex = 2;
            this.textBox_X2.Text = "0";
            // 
            // textBox_X3
            // 
            this.textBox_X3.Location = new System.Drawing.Point(294, 120);
            this.textBox_X3.Name = "textBox_X3";
            this.textBox_X3.Size = new System.Drawing.Size(65, 20);
            this.textBox_X3.TabIndex = 3;
            this.textBox_X3.Text = "0";
            // 
            // textBox_X4
            // 
            this.textBox_X4.Location = new System.Drawing.Point(294, 147);
            this.textBox_X4.Name = "textBox_X4";
            this.textBox_X4.Size = new System.Drawing.Size(65, 20);
            this.textBox_X4.TabIndex = 4;
            this.textBox_X4.Text = "0";
            // 
            // textBox_X5
            // 
            this.textBox_X5.Location = new System.Drawing.Point(294, 174);
            this.textBox_X5.Name = "textBox_X5";
            this.textBox_X5.Size = new System.Drawing.Size(65, 20);
            this.textBox_X5.TabIndex = 5;
            this.textBox_X5.Text = "0";
            // 
            // textBox_X6
            // 
            this.textBox_X6.Location = new System.Drawing.Point(294, 201);
            this.textBox_X6.Name = "textBox_X6";
            this.textBox_X6.Size = new System.Drawing.Size(65, 20);
            this.textBox_X6.TabIndex = 6;
            this.textBox_X6.Text = "0";
            // 
            // textBox_X7
            // 
            this.textBox_X7.Location = new System.Drawing.Point(294, 228);
            this.textBox_X7.Name = "textBox_X7";
            this.textBox_X7.Size = new System.Drawing.Size(65, 20);
            this.textBox_X7.TabIndex = 7;
            this.textBox_X7.Text = "0";
            // 
            // textBox_X8
            // 
            this.textBox_X8.Location = new System.Drawing.Point(294, 255);
            this.textBox_X8.Name = "textBox_X8";
            this.textBox_X8.Size = new System.Drawing.Size(65, 20);
            this.textBox_X8.TabIndex = 8;
            this.textBox_X8.Text = "0";
            // 
            // textBox_X9
            // 
            this.textBox_X9.Location = new System.Drawing.Point(294, 282);
            this.textBox_X9.Name = "textBox_X9";
            this.textBox_X9.Size = new System.Drawing.Size(65, 20);
            this.textBox_X9.TabIndex = 9;
            this.textBox_X9.Text = "0";
            // 
            // textBox_Y9
            // 
            this.textBox_Y9.Location = new System.Drawing.Point(388, 282);
            this.textBox_Y9.Name = "textBox_Y9";
            this.textBox_Y9.Size = new System.Drawing.Size(68, 20);
            this.textBox_Y9.TabIndex = 19;
            this.textBox_Y9.Text = "0";
            // 
            // textBox_Y8
            // 
            this.textBox_Y8.Location = new System.Drawing.Point(388, 255);
            this.textBox_Y8.Name = "textBox_Y8";
            this.textBox_Y8.Size = new System.Drawing.Size(68, 20);
            this.textBox_Y8.TabIndex = 18;
            this.textBox_Y8.Text = "0";
            // 
            // textBox_Y7
            // 
            this.textBox_Y7.Location = new System.Drawing.Point(388, 228);
            this.textBox_Y7.Name = "textBox_Y7";
            this.textBox_Y7.Size = new System.Drawing.Size(68, 20);
            this.textBox_Y7.TabIndex = 17;
            this.textBox_Y7.Text = "0";
            // 
            // textBox_Y6
            // 
            this.textBox_Y6.Location = new System.Drawing.Point(388, 201);
            this.textBox_Y6.Name = "textBox_Y6";
            this.textBox_Y6.Size = new System.Drawing.Size(68, 20);
            this.textBox_Y6.TabIndex = 16;
            this.textBox_Y6.Text = "0";
            // 
            // textBox_Y5
            // 
            this.textBox_Y5.Location = new System.Drawing.Point(388, 174);
            this.textBox_Y5.Name = "textBox_Y5";
            this.textBox_Y5.Size = new System.Drawing.Size(68, 20);
            this.textBox_Y5.TabIndex = 15;
            this.textBox_Y5.Text = "0";
            // 
            // textBox_Y4
            // 
            this.textBox_Y4.Location = new System.Drawing.Point(388, 147);
            this.textBox_Y4.Name = "textBox_Y4";
            this.textBox_Y4.Size = new System.Drawing.Size(68, 20);
            this.textBox_Y4.TabIndex = 14;
            this.textBox_Y4.Text = "0";
            // 
            // textBox_Y3
            // 
            this.textBox_Y3.Location = new System.Drawing.Point(388, 120);
            this.textBox_Y3.Name = "textBox_Y3";
            this.textBox_Y3.Size = new System.Drawing.Size(68, 20);
            this.textBox_Y3.TabIndex = 13;
            this.textBox_Y3.Text = "0";
            // 
            // textBox_Y2
            // 
            this.textBox_Y2.Location = new System.Drawing.Point(388, 93);
            this.textBox_Y2.Name = "textBox_Y2";
            this.textBox_Y2.Size = new System.Drawing.Size(68, 20);
            this.textBox_Y2.TabIndex = 12;
            this.textBox_Y2.Text = "0";
            // 
            // textBox_Y1
            // 
            this.textBox_Y1.Location = new System.Drawing.Point(388, 66);
            this.textBox_Y1.Name = "textBox_Y1";
            this.textBox_Y1.Size = new System.Drawing.Size(68, 20);
            this.textBox_Y1.TabIndex = 11;
            this.textBox_Y1.Text = "0";
            // 
            // textBox_Y0
            // 
            this.textBox_Y0.Location = new System.Drawing.Point(388, 39);
            this.textBox_Y0.Name = "textBox_Y0";
            this.textBox_Y0.Size = new System.Drawing.Size(68, 20);
            this.textBox_Y0.TabIndex = 10;
            this.textBox_Y0.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(292, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 142;
            this.label1.Text = "X Coord of Center";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(387, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 13);
            this.label2.TabIndex = 143;
            this.label2.Text = "Y Coord of Center (+ is down)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(220, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 144;
            this.label3.Text = "Subaperture";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(222, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 145;
            this.label4.Text = "#0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(222, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 13);
            this.label7.TabIndex = 146;
            this.label7.Text = "#1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(222, 93);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 13);
            this.label8.TabIndex = 147;
            this.label8.Text = "#2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(222, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 13);
            this.label9.TabIndex = 148;
            this.label9.Text = "#3";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(222, 147);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 13);
            this.label10.TabIndex = 149;
            this.label10.Text = "#4";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(222, 174);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(20, 13);
            this.label11.TabIndex = 150;
            this.label11.Text = "#5";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(222, 201);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 13);
            this.label12.TabIndex = 151;
            this.label12.Text = "#6";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(222, 228);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 13);
            this.label13.TabIndex = 152;
            this.label13.Text = "#7";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(222, 255);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(20, 13);
            this.label14.TabIndex = 153;
            this.label14.Text = "#8";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(222, 282);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(20, 13);
            this.label15.TabIndex = 154;
            this.label15.Text = "#9";
            // 
            // numericUpDown_Rect_Subapertures
            // 
            this.numericUpDown_Rect_Subapertures.Location = new System.Drawing.Point(164, 224);
            this.numericUpDown_Rect_Subapertures.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Rect_Subapertures.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Rect_Subapertures.Name = "numericUpDown_Rect_Subapertures";
            this.numericUpDown_Rect_Subapertures.Size = new System.Drawing.Size(43, 20);
            this.numericUpDown_Rect_Subapertures.TabIndex = 23;
            this.numericUpDown_Rect_Subapertures.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 226);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 13);
            this.label16.TabIndex = 156;
            this.label16.Text = "Number of Subapertures Used";
            // 
            // textBox_Width
            // 
            this.textBox_Width.Location = new System.Drawing.Point(7, 69);
            this.textBox_Width.Name = "textBox_Width";
            this.textBox_Width.Size = new System.Drawing.Size(68, 20);
            this.textBox_Width.TabIndex = 1;
            this.textBox_Width.Text = "0";
            // 
            // textBox_Height
            // 
            this.textBox_Height.Location = new System.Drawing.Point(81, 69);
            this.textBox_Height.Name = "textBox_Height";
            this.textBox_Height.Size = new System.Drawing.Size(72, 20);
            this.textBox_Height.TabIndex = 2;
            this.textBox_Height.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 51);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 13);
            this.label17.TabIndex = 159;
            this.label17.Text = "Width";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(78, 51);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 13);
            this.label18.TabIndex = 160;
            this.label18.Text = "Height";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(155, 13);
            this.label19.TabIndex = 161;
            this.label19.Text = "All subapertures have the same";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 33);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(62, 13);
            this.label20.TabIndex = 162;
            this.label20.Text = "dimensions.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.textBox_Width);
            this.groupBox1.Controls.Add(this.textBox_Height);
            this.groupBox1.Location = new System.Drawing.Point(459, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(167, 100);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Subaperture dimensions";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(636, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(198, 198);
            this.pictureBox2.TabIndex = 112;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.textBox_WaistRadius);
            this.groupBox3.Controls.Add(this.radioButton_PW_Yes);
            this.groupBox3.Controls.Add(this.radioButton_PW_No);
            this.groupBox3.Location = new System.Drawing.Point(459, 201);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(167, 101);
            this.groupBox3.TabIndex = 157;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Planar Waveguide?";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 55);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(85, 13);
            this.label21.TabIndex = 24;
            this.label21.Text = "Gaussian radius:";
            // 
            // textBox_WaistRadius
            // 
            this.textBox_WaistRadius.Enabled = false;
            this.textBox_WaistRadius.Location = new System.Drawing.Point(7, 71);
            this.textBox_WaistRadius.Name = "textBox_WaistRadius";
            this.textBox_WaistRadius.Size = new System.Drawing.Size(82, 20);
            this.textBox_WaistRadius.TabIndex = 23;
            this.textBox_WaistRadius.TextChanged += new System.EventHandler(this.textBox_WaistRadius_TextChanged);
            // 
            // radioButton_PW_Yes
            // 
            this.radioButton_PW_Yes.AutoSize = true;
            this.radioButton_PW_Yes.Location = new System.Drawing.Point(6, 23);
            this.radioButton_PW_Yes.Name = "radioButton_PW_Yes";
            this.radioButton_PW_Yes.Size = new System.Drawing.Size(43, 17);
            this.radioButton_PW_Yes.TabIndex = 22;
            this.radioButton_PW_Yes.TabStop = true;
            this.radioButton_PW_Yes.Text = "Yes";
            this.radioButton_PW_Yes.UseVisualStyleBackColor = true;
            this.radioButton_PW_Yes.CheckedChanged += new System.EventHandler(this.radioButton_PW_Yes_CheckedChanged);
            // 
            // radioButton_PW_No
            // 
            this.radioButton_PW_No.AutoSize = true;
            this.radioButton_PW_No.Checked = true;
            this.radioButton_PW_No.Location = new System.Drawing.Point(77, 23);
            this.radioButton_PW_No.Name = "radioButton_PW_No";
            this.radioButton_PW_No.Size = new System.Drawing.Size(39, 17);
            this.radioButton_PW_No.TabIndex = 22;
            this.radioButton_PW_No.TabStop = true;
            this.radioButton_PW_No.Text = "No";
            this.radioButton_PW_No.UseVisualStyleBackColor = true;
            this.radioButton_PW_No.CheckedChanged += new System.EventHandler(this.radioButton_PW_No_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Location = new System.Drawing.Point(11, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(198, 198);
            this.pictureBox1.TabIndex = 111;
            this.pictureBox1.TabStop = false;
            // 
            // Structure_Rectangular
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(844, 311);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.numericUpDown_Rect_Subapertures);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Y9);
            this.Controls.Add(this.textBox_Y8);
            this.Controls.Add(this.textBox_Y7);
            this.Controls.Add(this.textBox_Y6);
            this.Controls.Add(this.textBox_Y5);
            this.Controls.Add(this.textBox_Y4);
            this.Controls.Add(this.textBox_Y3);
            this.Controls.Add(this.textBox_Y2);
            this.Controls.Add(this.textBox_Y1);
            this.Controls.Add(this.textBox_Y0);
            this.Controls.Add(this.textBox_X9);
            this.Controls.Add(this.textBox_X8);
            this.Controls.Add(this.textBox_X7);
            this.Controls.Add(this.textBox_X6);
            this.Controls.Add(this.textBox_X5);
            this.Controls.Add(this.textBox_X4);
            this.Controls.Add(this.textBox_X3);
            this.Controls.Add(this.textBox_X2);
            this.Controls.Add(this.textBox_X1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.button_imageUpdate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.textBox_X0);
            this.Controls.Add(this.button_Done);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Structure_Rectangular";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rectangular Array Setup";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rect_Subapertures)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_imageUpdate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.RadioButton radioButton_focus_Yes;
        public System.Windows.Forms.RadioButton radioButton_focus_No;
        private System.Windows.Forms.Button button_Cancel;
        public System.Windows.Forms.TextBox textBox_X0;
        private System.Windows.Forms.Button button_Done;
        public System.Windows.Forms.TextBox textBox_X1;
        public System.Windows.Forms.TextBox textBox_X2;
        public System.Windows.Forms.TextBox textBox_X3;
        public System.Windows.Forms.TextBox textBox_X4;
        public System.Windows.Forms.TextBox textBox_X5;
        public System.Windows.Forms.TextBox textBox_X6;
        public System.Windows.Forms.TextBox textBox_X7;
        public System.Windows.Forms.TextBox textBox_X8;
        public System.Windows.Forms.TextBox textBox_X9;
        public System.Windows.Forms.TextBox textBox_Y9;
        public System.Windows.Forms.TextBox textBox_Y8;
        public System.Windows.Forms.TextBox textBox_Y7;
        public System.Windows.Forms.TextBox textBox_Y6;
        public System.Windows.Forms.TextBox textBox_Y5;
        public System.Windows.Forms.TextBox textBox_Y4;
        public System.Windows.Forms.TextBox textBox_Y3;
        public System.Windows.Forms.TextBox textBox_Y2;
        public System.Windows.Forms.TextBox textBox_Y1;
        public System.Windows.Forms.TextBox textBox_Y0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.NumericUpDown numericUpDown_Rect_Subapertures;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TextBox textBox_Width;
        public System.Windows.Forms.TextBox textBox_Height;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.RadioButton radioButton_PW_Yes;
        public System.Windows.Forms.RadioButton radioButton_PW_No;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox textBox_WaistRadius;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
