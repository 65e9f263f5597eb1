/*
 * A modal dialog that edits whether turbulence varies with altitude, the two altitudes, the
 * ground-level Cn2, the model choice and a turbulence table. The constructor fills the controls
 * from the caller's values. After the dialog closes, the caller reads the results back from the
 * public controls and the turbVsAlt field; OK and Cancel only set DialogResult. Loading a file
 * builds a complete new table before anything is replaced, so a file that fails to load leaves the
 * earlier table and its label unchanged. The table's rows hold altitude and Cn2, the layout
 * Turb.TurbStrengthFromTable reads.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Lets turbulence vary with altitude between source and target, by the Hufnagel-Valley model
    /// or by a table read from a file.
    /// </summary>
    public class Turbulence : Form
    {
        /// <summary>
        /// The turbulence table, one row per altitude: altitude in metres (column 0) and Cn2
        /// (column 1). It starts as the main window's table and is replaced by a file the user
        /// chooses.
        /// </summary>
        public double[,] turbVsAlt;

        /// <summary>
        /// Shows the current turbulence-versus-altitude settings.
        /// </summary>
        public Turbulence(bool allowTurbulenceToVary, double sourceAltitude, double targetAltitude, double cn2, string turbModel, double[,] turbVsAlt)
        {
            // The controls must exist before their text and checked states can be set below.
            InitializeComponent();
            textBox_Source_Alt.Text = sourceAltitude.ToString();
            textBox_Target_Alt.Text = targetAltitude.ToString();
            textBox_Turbulence.Text = cn2.ToString();
            // Both buttons sit in groupBox1, so checking one clears the other.
            if (allowTurbulenceToVary) radioButton_Yes_Turb_Vary.Checked = true;
            else radioButton_No_Turb_Vary.Checked = true;
            // Any model string other than "table", including null, selects Hufnagel-Valley.
            if (turbModel == "table") radioButton_table.Checked = true;
            else radioButton_HV.Checked = true;
            // Keeps the caller's array reference, not a copy, until a loaded file replaces it.
            this.turbVsAlt = turbVsAlt;
            // Unless MM.IsZero holds for the table, the label shows its row count, e.g. "12 rows";
            // otherwise it keeps "No table".
            if (!MM.IsZero(ref turbVsAlt)) label_Table.Text = turbVsAlt.GetLength(0).ToString() + " rows";
        }

        /// <summary>
        /// Reads a plain-text table, one row per line: altitude (m) and Cn2, separated by blanks,
        /// tabs or a comma. Blank lines are skipped; a line that does not hold two numbers keeps
        /// the previous table and shows the error.
        /// </summary>
        private void button_Table_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // Cancelling the file dialog leaves the table, label and model choice as they were.
            if (openFile.ShowDialog() != DialogResult.OK) return;
            try
            {
                var rows = new System.Collections.Generic.List<string[]>();
                foreach (string line in File.ReadAllLines(openFile.FileName))
                {
                    // RemoveEmptyEntries merges runs of separators, so "1000, \t2e-16" gives two
                    // values; any columns after the second are ignored.
                    string[] values = line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    // Lines holding only separators or nothing are dropped, so they never become
                    // rows.
                    if (values.Length > 0) rows.Add(values);
                }
                // An empty file gives a 0 x 2 table, and the label then reads "0 rows".
                double[,] table = new double[rows.Count, 2];
                for (int i = 0; i < rows.Count; i++)
                {
                    // A line with a single value throws on the [1] index below, which the catch
                    // handles.
                    table[i, 0] = double.Parse(rows[i][0]);
                    table[i, 1] = double.Parse(rows[i][1]);
                }
                turbVsAlt = table;
                label_Table.Text = rows.Count.ToString() + " rows";
                radioButton_table.Checked = true;
            }
            catch (Exception ex)
            {
                // Parse, read and index errors all end here, before turbVsAlt is assigned.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Source_Alt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Target_Alt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Turbulence = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_Yes_Turb_Vary = new System.Windows.Forms.RadioButton();
            this.radioButton_No_Turb_Vary = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_HV = new System.Windows.Forms.RadioButton();
            this.radioButton_table = new System.Windows.Forms.RadioButton();
            this.button_Table = new System.Windows.Forms.Button();
            this.label_Table = new System.Windows.Forms.Label();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Source altitude (m):";
            // 
            // textBox_Source_Alt
            // 
            this.textBox_Source_Alt.Location = new System.Drawing.Point(300, 12);
            this.textBox_Source_Alt.Name = "textBox_Source_Alt";
            this.textBox_Source_Alt.Size = new System.Drawing.Size(130, 26);
            this.textBox_Source_Alt.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Target altitude (m):";
            // 
            // textBox_Target_Alt
            // 
            this.textBox_Target_Alt.Location = new System.Drawing.Point(300, 46);
            this.textBox_Target_Alt.Name = "textBox_Target_Alt";
            this.textBox_Target_Alt.Size = new System.Drawing.Size(130, 26);
            this.textBox_Target_Alt.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 83);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Ground-level Cn2 (m^-2/3):";
            // 
            // textBox_Turbulence
            // 
            this.textBox_Turbulence.Location = new System.Drawing.Point(300, 80);
            this.textBox_Turbulence.Name = "textBox_Turbulence";
            this.textBox_Turbulence.Size = new System.Drawing.Size(130, 26);
            this.textBox_Turbulence.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.radioButton_Yes_Turb_Vary);
            this.groupBox1.Controls.Add(this.radioButton_No_Turb_Vary);
            this.groupBox1.Location = new System.Drawing.Point(12, 114);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 86);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Vary with altitude?";
            // 
            // radioButton_Yes_Turb_Vary
            // 
            this.radioButton_Yes_Turb_Vary.AutoSize = true;
            this.radioButton_Yes_Turb_Vary.Location = new System.Drawing.Point(8, 24);
            this.radioButton_Yes_Turb_Vary.Name = "radioButton_Yes_Turb_Vary";
            this.radioButton_Yes_Turb_Vary.TabIndex = 0;
            this.radioButton_Yes_Turb_Vary.Text = "Yes";
            this.radioButton_Yes_Turb_Vary.UseVisualStyleBackColor = true;
            // 
            // radioButton_No_Turb_Vary
            // 
            this.radioButton_No_Turb_Vary.AutoSize = true;
            this.radioButton_No_Turb_Vary.Location = new System.Drawing.Point(8, 52);
            this.radioButton_No_Turb_Vary.Name = "radioButton_No_Turb_Vary";
            this.radioButton_No_Turb_Vary.TabIndex = 1;
            this.radioButton_No_Turb_Vary.Text = "No";
            this.radioButton_No_Turb_Vary.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox2.Controls.Add(this.radioButton_HV);
            this.groupBox2.Controls.Add(this.radioButton_table);
            this.groupBox2.Location = new System.Drawing.Point(230, 114);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(210, 86);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Turbulence model";
            // 
            // radioButton_HV
            // 
            this.radioButton_HV.AutoSize = true;
            this.radioButton_HV.Location = new System.Drawing.Point(8, 24);
            this.radioButton_HV.Name = "radioButton_HV";
            this.radioButton_HV.TabIndex = 0;
            this.radioButton_HV.Text = "Hufnagel-Valley";
            this.radioButton_HV.UseVisualStyleBackColor = true;
            // 
            // radioButton_table
            // 
            this.radioButton_table.AutoSize = true;
            this.radioButton_table.Location = new System.Drawing.Point(8, 52);
            this.radioButton_table.Name = "radioButton_table";
            this.radioButton_table.TabIndex = 1;
            this.radioButton_table.Text = "Table";
            this.radioButton_table.UseVisualStyleBackColor = true;
            // 
            // button_Table
            // 
            this.button_Table.Location = new System.Drawing.Point(12, 210);
            this.button_Table.Name = "button_Table";
            this.button_Table.Size = new System.Drawing.Size(270, 37);
            this.button_Table.TabIndex = 8;
            this.button_Table.Text = "Choose Turbulence Table File";
            this.button_Table.UseVisualStyleBackColor = true;
            this.button_Table.Click += new System.EventHandler(this.button_Table_Click);
            // 
            // label_Table
            // 
            this.label_Table.AutoSize = true;
            this.label_Table.Location = new System.Drawing.Point(290, 219);
            this.label_Table.Name = "label_Table";
            this.label_Table.TabIndex = 9;
            this.label_Table.Text = "No table";
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.Location = new System.Drawing.Point(12, 259);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(80, 37);
            this.button_Done.TabIndex = 10;
            this.button_Done.Text = "OK";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(368, 259);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 37);
            this.button_Cancel.TabIndex = 11;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Turbulence
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(460, 308);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.label_Table);
            this.Controls.Add(this.button_Table);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox_Turbulence);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_Target_Alt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Source_Alt);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Turbulence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Turbulence versus Altitude";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The caller reads the edited values from these public fields; the No button is private,
        /// so the choice comes from radioButton_Yes_Turb_Vary.Checked.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_Source_Alt;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox_Target_Alt;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox_Turbulence;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButton_Yes_Turb_Vary;
        private System.Windows.Forms.RadioButton radioButton_No_Turb_Vary;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton radioButton_HV;
        public System.Windows.Forms.RadioButton radioButton_table;
        private System.Windows.Forms.Button button_Table;
        private System.Windows.Forms.Label label_Table;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Cancel;
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
