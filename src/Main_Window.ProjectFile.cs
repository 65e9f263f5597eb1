/*
 * Loads and saves a project made of a colon-keyed text file plus optional sidecar files that share
 * its base name and hold arrays written one value at a time, and also exports the three displayed
 * images as bitmaps. Opening resets settings to defaults, lets readData assign whatever keys the
 * text file contains, resizes arrays when grid sizes changed, fills those arrays from the
 * sidecars, and rebuilds coefficients or turbulence when the sidecars are incomplete before
 * refreshing the controls. Saving calls saveData for the text part, then writes each sidecar the
 * current settings call for and deletes ones that no longer apply, so a later open does not pick
 * them up. Sidecar values go through the shared formatter in the same nested-loop order on both
 * sides, and their counts come from fields in the text file, so writer and reader must agree on
 * those sizes. Every handler except exit returns at once while SPGD is set and Pause is clear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Meta.Numerics.Matrices;
using Meta.Numerics;
using StringParsing;

namespace WindowsFormsApplication1
{
    public partial class Main_Window : Form
    {
        /// <summary>
        /// Handles the open command: confirms discarding unsaved work, picks a .txt project, then
        /// rebuilds state in a fixed order of defaults, text keys, array sizes, sidecar arrays,
        /// derived data and finally controls. Any exception inside the try, including parse
        /// failures from readData or a sidecar of the wrong size, is shown as a message; fields
        /// assigned before the error keep their new values. The Propagate button, cursor and status
        /// are restored at the end of every path that passes the guard.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returns without changing anything while SPGD is true and Pause is false; only a
            // paused or disabled SPGD run lets the project be replaced.
            if (SPGD)
                if (!Pause)
                    return;
            // Propagate is disabled and the wait cursor shown for the whole load; both are undone
            // in the cleanup after the dialog block.
            button_Propagate.Enabled = false;
            Cursor = Cursors.WaitCursor;
            DialogResult MessageResult = DialogResult.None;
            // Defaults to Yes so a project that is already saved opens without asking; the prompt
            // below can only turn it to No.
            MessageResult = DialogResult.Yes;
            // The confirmation appears only when ProjectSaved is false; answering No skips
            // straight to the cleanup.
            if (!ProjectSaved)
                MessageResult = MessageBox.Show("You have not saved your current project. Are you sure you want to open a different one?", "Confirm", MessageBoxButtons.YesNo);
            if (MessageResult == DialogResult.Yes)
            {
                StatusInfo(Color.White, Color.Blue, "Opening File");
                OpenFileDialog OpenFile = new OpenFileDialog();
                OpenFile.Filter = "Text files (*.txt)|*.txt";
                OpenFile.CheckFileExists = true;
                OpenFile.CheckPathExists = true;
                // Cancelling the dialog also skips everything up to the shared cleanup.
                if (OpenFile.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The dialog already has CheckFileExists set; this recheck gives a missing
                        // path its own message in the else branch.
                        if (File.Exists(OpenFile.FileName))
                        {
                            // some initializations which might not be included in the file which is open
                            Coherent = true;
                            // readData assigns only the fields whose keys appear in the file, so
                            // each field reset here keeps this default when its key is absent
                            // instead of carrying over the value from the project that was open
                            // before.
                            TurbModel = "H-V 57";
                            TurbTableLength = 0;
                            Manual_Q = false;
                            RandomNoise = false;
                            JitterAngleStandDev = 0.0;
                            SubapertureJitterStandDev = 0.0;
                            RelativePhaseErrorStandDev = 0.0;
                            ParametricStudyType = "None";
                            // Progress labels and bars start hidden; the SPGD branch further down
                            // shows progressBar1 again when the file resumes an SPGD run.
                            label_PIB_attempt.Visible = false;
                            label_lastPIB.Visible = false;
                            progressBar1.Visible = false;
                            progressBar2.Visible = false;
                            AllowTurbulenceToVary = false;
                            // SPGD and study buttons start disabled; restoring a paused SPGD run
                            // later enables Phase Distribution and Reset Turb again and disables
                            // both PIB radio buttons that are enabled here.
                            button_Phase_Distribution.Enabled = false;
                            button_Reset_Turb.Enabled = false;
                            button_Param_Study.Enabled = false;
                            button_PIB_Curve.Enabled = false;
                            button_spot_size.Enabled = true;
                            radioButton_PIB_S.Enabled = true;
                            radioButton_PIB_T.Enabled = true;
                            UsingImportedField = false;
                            PistonActuators = 0;
                            BucketXOffset = 0.0;
                            DisplayBucket = false;
                            LinearIntensity = true;
                            // SPGD stays false unless the file has the controller key set to true.
                            SPGD = false;
                            Piston = false;
                            TipTilt = false;
                            // Max_RadiusAtTarget, RadialVectorLenAtTarget and Resolution are reset
                            // to exactly the values the make_RT_same test checks after reading,
                            // which is how a file without target-grid keys is recognised.
                            Max_RadiusAtTarget = 0.0;
                            RadialVectorLenAtTarget = 0;
                            Resolution = "0";
                            ManSpotSize = false;
                            PIBBasedOnSource = false;
                            ActuatorPitch = 0.0;
                            ActuatorSD = 0.0;
                            ManualActuatorValues = false;
                            SaveFrames = false;
                            FrameFileName = "";
                            label_Time.Text = "";
                            FreezeTurbulence = false;
                            label_Frozen_Turb.Visible = false;
                            // end of initializations

                            int ii = 0;
                            // IndexOf finds the first dot, so a file named run.v2.txt gives the
                            // project name run, not run.v2.
                            int indx = OpenFile.SafeFileName.IndexOf('.');
                            string proj_name = OpenFile.SafeFileName.Substring(0, indx);
                            textBox_Project_Name.Text = proj_name;
                            // Grid sizes and Q are captured before readData overwrites them; the
                            // comparisons after reading use them to resize arrays only when a size
                            // really changed.
                            int old_rVectorLen = RadialVectorLen;
                            int old_rVectorLenAtTarget = RadialVectorLenAtTarget;
                            int old_angVectorLen = AngleVectorLen;
                            int old_Q = Q;
                            string old_solution = SolutionType;
                            // Cleared first so that a file without a Title key fails the title
                            // check below instead of passing with the title of the previously
                            // opened file.
                            FileTitle = "";
                            // Fills fields from the key:value lines; a parse exception propagates
                            // to the catch at the end of this method.
                            readData(OpenFile.FileName);
                            // A stored Solution Type of "Helmholtz" is mapped to HE_BPM so it
                            // matches one of the radio-button cases below.
                            if (SolutionType == "Helmholtz")
                                SolutionType = HE_BPM;

                            // Only a file whose Title equals this exact string is accepted;
                            // otherwise a notice is shown and the defaults plus whatever readData
                            // assigned remain in the fields.
                            if (FileTitle != "Project file for BELTEMEX Free Space Beam Propagator")
                            {
                                MessageBox.Show("This is not an HeWoP-F project file. Please try another file.", Notice);
                            }
                            else
                            {
                                // make_RT_same is true only when all three target-grid fields
                                // still hold their reset values after reading, meaning the file
                                // defined no separate target grid.
                                bool make_RT_same = false;
                                if (Max_RadiusAtTarget == 0.0)
                                    if (RadialVectorLenAtTarget == 0)
                                        if (Resolution == "0")
                                            make_RT_same = true;
                                if (make_RT_same)
                                {
                                    // The target grid copies the source grid, e.g. Max_Radius 0.05
                                    // and RadialVectorLen 64 become the target radius 0.05 and
                                    // target length 64, and findResolution is then called with
                                    // those copied values in place.
                                    Max_RadiusAtTarget = Max_Radius;
                                    RadialVectorLenAtTarget = RadialVectorLen;
                                    findResolution();
                                    // Updating the saved target length means the target length no
                                    // longer counts as a change in the comparisons below, because
                                    // DimensionCommonArrays has just run with the copied size.
                                    old_rVectorLenAtTarget = RadialVectorLenAtTarget;
                                    DimensionCommonArrays();
                                }
                                // N is recomputed from the loaded settings before
                                // DimensionSPGDVectors and GenerateNoiseVectors run, and it later
                                // bounds the .ptt read whenever PistonActuators is 0.
                                N = findNumberOfSubapertures();
                                DimensionSPGDVectors();
                                GenerateNoiseVectors();

                                // Common arrays are resized only when a radial length differs from
                                // the previous project, e.g. 64 before and 128 now; identical
                                // sizes keep the existing arrays.
                                if ((old_rVectorLen != RadialVectorLen) || (old_rVectorLenAtTarget != RadialVectorLenAtTarget))
                                {
                                    DimensionCommonArrays();
                                }
                                // Coefficient and delta arrays also depend on Q and
                                // AngleVectorLen, so a change in any of the four sizes resizes
                                // them.
                                if ((old_rVectorLen != RadialVectorLen) || (old_rVectorLenAtTarget != RadialVectorLenAtTarget) || (old_Q != Q) || old_angVectorLen != AngleVectorLen)
                                {
                                    DimensionArraysForCoefs(Q);
                                    DimensionArraysForDelta_n();
                                }
                                // Runs after all resizing, so it works on arrays of the loaded
                                // sizes.
                                InitializeVariables();
                                // SPGD is held false across dimensionExpF and the solution radio
                                // selection, then restored from local_SPGD, so those calls and any
                                // CheckedChanged handlers fired by the assignments see it as off.
                                bool local_SPGD = SPGD;
                                SPGD = false;
                                dimensionExpF(Q);
                                // For the HE_BPM, FFT_BPM, FD_BPM and EMA cases
                                // CheckRadioButtonWithoutAction is set only around the Checked
                                // assignment and cleared right after; the Fraunhofer case assigns
                                // Checked without it, and any other value selects Fresnel.
                                if (SolutionType == HE_BPM)
                                {
                                    CheckRadioButtonWithoutAction = true;
                                    radioButton_HE_BPM.Checked = true;
                                    CheckRadioButtonWithoutAction = false;
                                }
                                else if (SolutionType == FFT_BPM)
                                {
                                    CheckRadioButtonWithoutAction = true;
                                    radioButton_FFT_BPM.Checked = true;
                                    CheckRadioButtonWithoutAction = false;
                                }
                                else if (SolutionType == FD_BPM)
                                {
                                    CheckRadioButtonWithoutAction = true;
                                    radioButton_FD_BPM.Checked = true;
                                    CheckRadioButtonWithoutAction = false;
                                }
                                else if (SolutionType == EMA)
                                {
                                    CheckRadioButtonWithoutAction = true;
                                    radioButton_EMA.Checked = true;
                                    CheckRadioButtonWithoutAction = false;
                                }
                                else if (SolutionType == Fraunhofer) radioButton_Fraunhofer.Checked = true;
                                else  radioButton_Fresnel.Checked = true;
                                SPGD = local_SPGD;

                                // The base path drops only the last extension, and each sidecar
                                // name is built as base plus its own extension, e.g. run.txt gives
                                // run and then run.ogz.
                                int ind = OpenFile.FileName.LastIndexOf('.');
                                string fileName = OpenFile.FileName.Remove(ind);

                                // read the output intensity
                                if (File.Exists(fileName + ".ogz"))
                                {
                                    Stream theFile = File.OpenRead(fileName + ".ogz");
                                    // The output-intensity sidecar holds a square grid of
                                    // (2·RadialVectorLenAtTarget − 1)² doubles read row by row, so
                                    // a target length of 64 means 127 × 127 = 16129 values; it
                                    // must have been written with the same length the text file
                                    // now declares.
                                    for (int i = 0; i < 2 * RadialVectorLenAtTarget - 1; i++)
                                        for (int j = 0; j < 2 * RadialVectorLenAtTarget - 1; j++)
                                        {
                                            OutXYIntensity[i, j] = (double)formatter.Deserialize(theFile);
                                        }
                                    theFile.Close();
                                }

                                // read the initial field
                                if (File.Exists(fileName + ".igz"))
                                {
                                    // The input field is (2·RadialVectorLen − 1)² complex values
                                    // in the same row order; when no .igz exists InputField is
                                    // left as it is.
                                    Stream theFile = File.OpenRead(fileName + ".igz");
                                    for (int i = 0; i < 2 * RadialVectorLen - 1; i++)
                                        for (int j = 0; j < 2 * RadialVectorLen - 1; j++)
                                        {
                                            InputField[i, j] = (Complex)formatter.Deserialize(theFile);
                                        }
                                    theFile.Close();
                                }

                                // largestRV sets the first dimension of every coefficient and
                                // index read below, matching the value the save handler uses when
                                // writing them.
                                int largestRV = largest(RadialVectorLenAtTarget, RadialVectorLen);

                                // read parameter study data
                                if (ParametricStudyType != "None")
                                {
                                    // A fresh 2 × ParamStudyDataPoints array is made whenever a
                                    // study type is set, even without a sidecar, so study data
                                    // from the previous project is dropped; new double arrays
                                    // start at zero.
                                    ParamStudyData = new double[2, ParamStudyDataPoints];
                                    // .pgs holds both rows, all of row 0 then all of row 1, as the
                                    // save handler writes them; .pgz is tried only when .pgs is
                                    // missing and fills row 0, leaving row 1 at zero.
                                    if (File.Exists(fileName + ".pgs"))
                                    {
                                        Stream theFile = File.OpenRead(fileName + ".pgs");
                                        for (int i = 0; i < 2; i++)
                                        {
                                            for (int k = 0; k < ParamStudyDataPoints; k++)
                                            {
                                                ParamStudyData[i, k] = (double)formatter.Deserialize(theFile);
                                            }
                                        }
                                        theFile.Close();
                                    }
                                    else if (File.Exists(fileName + ".pgz"))
                                    {
                                        Stream theFile = File.OpenRead(fileName + ".pgz");
                                        for (int k = 0; k < ParamStudyDataPoints; k++)
                                        {
                                            ParamStudyData[0, k] = (double)formatter.Deserialize(theFile);
                                        }
                                        theFile.Close();
                                    }
                                }

                                // read data for turbulence table if needed
                                if (File.Exists(fileName + ".tur") && AllowTurbulenceToVary)
                                {
                                    // The table is read only when AllowTurbulenceToVary is true
                                    // and the file exists, as TurbTableLength pairs in column 0
                                    // then column 1 order; TurbVsAlt must already be large enough
                                    // for that length.
                                    Stream theFile = File.OpenRead(fileName + ".tur");
                                    for (int k = 0; k < TurbTableLength; k++)
                                    {
                                        TurbVsAlt[k, 0] = (double)formatter.Deserialize(theFile);
                                        TurbVsAlt[k, 1] = (double)formatter.Deserialize(theFile);
                                    }
                                    theFile.Close();
                                }
                                else
                                {
                                    // Otherwise the model returns to the default even if the text
                                    // file named another model, since no table data was loaded.
                                    TurbModel = "H-V 57";
                                }

                                // read data for phase distributions if needed
                                if (SPGD)
                                {
                                    // The phase sidecar is read only for a project saved with SPGD
                                    // on; it holds one piston, tip and tilt triple per actuator.
                                    if (File.Exists(fileName + ".ptt"))
                                    {
                                        Stream theFile = File.OpenRead(fileName + ".ptt");
                                        int actuators = N;
                                        // PistonActuators replaces N when positive: with N = 19
                                        // and PistonActuators 0, 19 triples are read; with
                                        // PistonActuators 37, 37 are read.
                                        if (PistonActuators > 0) actuators = PistonActuators;
                                        for (int k = 0; k < actuators; k++)
                                        {
                                            SPGD_Piston[k] = (double)formatter.Deserialize(theFile);
                                            SPGD_Tip_x[k] = (double)formatter.Deserialize(theFile);
                                            SPGD_Tilt_y[k] = (double)formatter.Deserialize(theFile);
                                        }
                                        theFile.Close();
                                    }
                                }

                                // read coefficient 1
                                if (File.Exists(fileName + ".cf1") && (Cn2 > 0.0))
                                {
                                    // The three coefficient sidecars are read only when Cn2 is
                                    // positive; each one read adds one to ii, so ii reaches 3 only
                                    // when all of them were present.
                                    Stream theFile = File.OpenRead(fileName + ".cf1");
                                    // .cf1 holds largestRV × 11 pairs interleaving Coef_a and
                                    // Coef_c in the same i-then-j order the save handler writes.
                                    for (int i = 0; i < largestRV; i++)
                                        for (int j = 0; j < 11; j++)
                                        {
                                            Coef_a[i, j] = (double)formatter.Deserialize(theFile);
                                            Coef_c[i, j] = (double)formatter.Deserialize(theFile);
                                        }
                                    theFile.Close();
                                    ii++;
                                }

                                // read coefficient 2
                                if (File.Exists(fileName + ".cf2") && (Cn2 > 0.0))
                                {
                                    Stream theFile = File.OpenRead(fileName + ".cf2");
                                    // .cf2 interleaves Coef_b and kV over largestRV × (2Q + 1) ×
                                    // 11 positions; with largestRV 64 and Q 3 that is 64 × 7 × 11
                                    // = 4928 pairs, or 9856 values.
                                    for (int i = 0; i < largestRV; i++)
                                        for (int j = 0; j < 2 * Q + 1; j++)
                                            for (int k = 0; k < 11; k++)
                                            {
                                                Coef_b[i, j, k] = (Complex)formatter.Deserialize(theFile);
                                                kV[i, j, k] = (Complex)formatter.Deserialize(theFile);
                                            }

                                    theFile.Close();
                                    ii++;
                                }

                                // read index distributions
                                if (File.Exists(fileName + ".ndx") && (Cn2 > 0.0))
                                {
                                    Stream theFile = File.OpenRead(fileName + ".ndx");
                                    // .ndx holds (2·largestRV − 1)² × 11 doubles, e.g. 127 × 127 ×
                                    // 11 = 177419 values for largestRV 64.
                                    for (int i = 0; i < 2 * largestRV - 1; i++)
                                        for (int j = 0; j < 2 * largestRV - 1; j++)
                                            for (int k = 0; k < 11; k++)
                                            {
                                                IndexDistributions[i, j, k] = (double)formatter.Deserialize(theFile);
                                            }
                                    theFile.Close();
                                    ii++;
                                }
                                // With fewer than all three sidecars the coefficients are rebuilt:
                                // generateNewTurbulence when Cn2 is positive,
                                // generateNewCoefficientsWithoutTurb when it is exactly zero; with
                                // Cn2 zero the reads above are skipped, ii stays 0 and this branch
                                // always runs.
                                if (ii < 3)
                                {
                                    if (Cn2 > 0.0) generateNewTurbulence(Q, false);
                                    if (Cn2 == 0.0) generateNewCoefficientsWithoutTurb(Q);
                                }
                                // Drawing comes only after every array has been loaded or
                                // regenerated.
                                DisplayOutputs(false, false);
                                label_ManualSpotSize.Visible = ManSpotSize;
                                // reset some variables
                                if (SPGD)
                                {
                                    // A project saved during an SPGD run comes back paused, with
                                    // the iteration limit, tip/tilt and piston choices and the
                                    // last power-in-bucket restored from the loaded fields.
                                    StatusInfo(Color.Black, Color.Red, "Pause");
                                    numericUpDown_SPGD_Iterations.Value = Convert.ToDecimal(SPGD_Iterations);
                                    radioButton_TipTilt_Yes.Checked = TipTilt;
                                    radioButton_Piston_Yes.Checked = Piston;
                                    CheckRadioButtonWithoutAction = true;
                                    radioButton_SPGD_Yes.Checked = true;
                                    CheckRadioButtonWithoutAction = false;
                                    displayPowerInBucket(LastPercentPowerInBucket);
                                    label_PIB_attempt.Text = " ";
                                    // FirstLoop is true only when SPGD_Counts is zero or negative.
                                    if (SPGD_Counts > 0)
                                        FirstLoop = false;
                                    else
                                        FirstLoop = true;
                                    label_SPGD_Prop_Count.Text = SPGD_Counts.ToString();
                                    Pause = true;
                                    // Counts below the iteration limit offer Continue; a finished
                                    // run offers Restart.
                                    if (SPGD_Counts < SPGD_Iterations) button_Pause.Text = "Continue";
                                    else button_Pause.Text = "Restart";
                                    button_Phase_Distribution.Enabled = true;
                                    button_Reset_Turb.Enabled = true;
                                    // PIB is forced to the target option, and then both PIB radio
                                    // buttons are locked, reversing the enable from the reset
                                    // block.
                                    radioButton_PIB_T.Checked = true;
                                    radioButton_PIB_S.Enabled = false;
                                    radioButton_PIB_T.Enabled = false;
                                    progressBar1.Visible = true;
                                    // Percent done, rounded: 25 counts of 100 iterations gives 25,
                                    // and 2 of 3 gives 66.67, which Convert.ToInt32 rounds to 67.
                                    progressBar1.Value = Convert.ToInt32((100D * Convert.ToDouble(SPGD_Counts)) / Convert.ToDouble(SPGD_Iterations));
                                }
                                else
                                {
                                    radioButton_SPGD_No.Checked = true;
                                }
                                // Display, bucket and colour controls follow the loaded
                                // LinearIntensity, DisplayBucket and DisplayType; any DisplayType
                                // other than "Grayscale" selects colour.
                                if (LinearIntensity) radioButton_LinearI.Checked = true;
                                else radioButton_NonLinearI.Checked = true;
                                if (DisplayBucket) radioButton_display_bucket_yes.Checked = true;
                                else radioButton_display_bucket_no.Checked = true;
                                if (DisplayType == "Grayscale") radioButton_Gray.Checked = true;
                                else radioButton_Color.Checked = true;
                                // A frozen-turbulence project shows the label and offers Unfreeze;
                                // otherwise the label stays hidden from the reset block.
                                if (FreezeTurbulence)
                                {
                                    freezeTurbulenceToolStripMenuItem.Text = "Unfreeze Turbulence";
                                    label_Frozen_Turb.Visible = true;
                                }
                                else
                                {
                                    freezeTurbulenceToolStripMenuItem.Text = "Freeze Turbulence";
                                }
                                // This can override the Manual Spot Size value read from the file,
                                // depending on what MM.IsZero returns for ManualSpotSize.
                                if (MM.IsZero(ref ManualSpotSize))
                                    ManSpotSize = false;
                                // For BeamletRings equal to -2, OverLap is recomputed as the
                                // summed beamlet diameters over the ring circumference: 10
                                // beamlets of radius 0.1 on a ring of radius 1 give 2·0.1·10 /
                                // (2π·1) ≈ 0.318.
                                if (BeamletRings == -2)
                                {
                                    double ringOfFireCircum = 2 * Math.PI * RoF_Radius;
                                    OverLap = (2 * SubapertureRadius * RoF_Beamlets) / ringOfFireCircum;
                                }
                                // InXYIntensity is rebuilt from InputField, which now holds either
                                // the .igz contents or the field as it was before loading.
                                InXYIntensity = MM.Intensity(ref InputField);
                                DrawInputImage(!UsingImportedField);
                                // For an imported field InputField_Radial is recomputed from the
                                // loaded InputField and AngleVectorLen.
                                if (UsingImportedField) InputField_Radial = MM.cart_to_cyl(ref InputField, AngleVectorLen);
                                generateOnePhasePlateForDisplay();
                                DrawIndexImage(true);
                                displayTextOnMainWindow();
                                // State now matches the files, so the project counts as saved and
                                // needs no new coefficients or turbulence; checkForMaxDelta_z runs
                                // last against the loaded settings.
                                ProjectSaved = true;
                                NeedNewCoefficients = false;
                                NeedNewTurbulence = false;
                                checkForMaxDelta_z();
                            }
                        }
                        else
                        {
                            MessageBox.Show("That file does not exist.");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from reading or deserializing ends the load here; the
                        // cleanup below still runs.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            // Cleanup runs whether the dialog was cancelled, the title was rejected or an
            // exception was caught.
            button_Propagate.Enabled = true;
            Cursor = Cursors.Arrow;
            StatusInfo(Color.White, Color.PowderBlue, "");
        }

        /// <summary>
        /// Handles the save command: saveData writes the text settings to the chosen .txt file,
        /// then each sidecar beside it is written or deleted so the set of files matches what the
        /// open handler looks for. An exception from any write or delete is shown in a message box,
        /// and ProjectSaved changes only after the last file step succeeds.
        /// </summary>
        private void saveFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same guard as the open handler: nothing happens while SPGD is true and Pause is
            // false.
            if (SPGD)
                if (!Pause)
                    return;
            button_Propagate.Enabled = false;
            StatusInfo(Color.White, Color.Blue, "Saving File");
            Cursor = Cursors.WaitCursor;
            string proposedName = textBox_Project_Name.Text;
            proposedName = StrParse.removeCharacter(proposedName, '.', '_');
            SaveFileDialog SaveFile = new SaveFileDialog();
            SaveFile.Filter = "Text files (*.txt)|*.txt";
            SaveFile.DefaultExt = "txt";
            // With DefaultExt and AddExtension a name typed without an extension gets .txt, giving
            // the dot that LastIndexOf below splits on.
            SaveFile.AddExtension = true;
            SaveFile.OverwritePrompt = true;
            SaveFile.ValidateNames = true;
            SaveFile.FileName = proposedName;
            if (SaveFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // largestRV is taken before anything is written and sizes the coefficient and
                    // index sidecars, the same expression the open handler uses for reading.
                    int largestRV = largest(RadialVectorLenAtTarget, RadialVectorLen);
                    saveData(SaveFile.FileName);
                    // LastIndexOf splits at the final dot, so dots in folder names are kept and
                    // only the extension is dropped, e.g. run.txt becomes the base run.
                    int indx = SaveFile.FileName.LastIndexOf('.');
                    string fileName = SaveFile.FileName.Remove(indx);
                    // The project name box gets the file name without folder or extension, taken
                    // after the last backslash; with no backslash past position 0 the box is left
                    // unchanged.
                    int kindx = fileName.LastIndexOf('\\');
                    if (kindx > 0)
                    {
                        textBox_Project_Name.Text = fileName.Substring(kindx + 1);
                    }

                    // save the output of the beam
                    Stream Outputfile = File.Open(fileName + ".ogz", FileMode.Create);
                    // .ogz is written on every save: (2·RadialVectorLenAtTarget − 1)² intensities
                    // row by row, in the order the open handler reads them.
                    for (int i = 0; i < 2 * RadialVectorLenAtTarget - 1; i++)
                        for (int j = 0; j < 2 * RadialVectorLenAtTarget - 1; j++)
                        {
                            formatter.Serialize(Outputfile, OutXYIntensity[i, j]);
                        }
                    Outputfile.Close();

                    // save the input field if it was imported from a file
                    if (UsingImportedField)
                    {
                        // .igz is written only for an imported field, as (2·RadialVectorLen − 1)²
                        // complex values in row order.
                        Stream InputFile = File.Open(fileName + ".igz", FileMode.Create);
                        for (int i = 0; i < 2 * RadialVectorLen - 1; i++)
                            for (int j = 0; j < 2 * RadialVectorLen - 1; j++)
                            {
                                formatter.Serialize(InputFile, InputField[i, j]);
                            }
                        InputFile.Close();
                    }

                    // save parameter study data
                    if (ParametricStudyType != "None")
                    {
                        // Both rows of ParamStudyData go to .pgs; when no study type is set an
                        // existing .pgs is deleted so reopening does not load study data.
                        Stream theFile = File.Open(fileName + ".pgs", FileMode.Create);
                        for (int i = 0; i < 2; i++)
                        {
                            for (int k = 0; k < ParamStudyDataPoints; k++)
                            {
                                formatter.Serialize(theFile, ParamStudyData[i, k]);
                            }
                        }
                        theFile.Close();
                    }
                    else
                    {
                        if (File.Exists(fileName + ".pgs"))
                        {
                            File.Delete(fileName + ".pgs");
                        }
                    }

                    // save the data for the turbulence table
                    if (TurbModel == "table")
                    {
                        // The table is saved only when TurbModel is "table", and the open handler
                        // reads it back only when AllowTurbulenceToVary is true, so both settings
                        // decide whether it survives a save and reopen.
                        Stream theFile = File.Open(fileName + ".tur", FileMode.Create);
                        for (int k = 0; k < TurbTableLength; k++)
                        {
                            formatter.Serialize(theFile, TurbVsAlt[k, 0]);
                            formatter.Serialize(theFile, TurbVsAlt[k, 1]);
                        }
                        theFile.Close();
                    }
                    else
                    {
                        // Deleting a leftover .tur keeps an older table from being read back with
                        // a project that no longer uses it.
                        if (File.Exists(fileName + ".tur"))
                        {
                            File.Delete(fileName + ".tur");
                        }
                    }

                    // save data for phase distributions
                    if (SPGD)
                    {
                        // The actuator count follows the open handler, PistonActuators when
                        // positive and N otherwise, and each actuator writes piston, tip and tilt
                        // in that order.
                        Stream theFile = File.Open(fileName + ".ptt", FileMode.Create);
                        int actuators = N;
                        if (PistonActuators > 0) actuators = PistonActuators;
                        for (int k = 0; k < actuators; k++)
                        {
                            formatter.Serialize(theFile, SPGD_Piston[k]);
                            formatter.Serialize(theFile, SPGD_Tip_x[k]);
                            formatter.Serialize(theFile, SPGD_Tilt_y[k]);
                        }
                        theFile.Close();
                    }
                    else
                    {
                        if (File.Exists(fileName + ".ptt"))
                        {
                            File.Delete(fileName + ".ptt");
                        }
                    }

                    // save coefficients
                    if ((SolutionType != Fresnel) && (SolutionType != Fraunhofer) && (Cn2 > 0.0))
                    {
                        // Coefficients are saved only for solution types other than Fresnel and
                        // Fraunhofer with Cn2 above zero; otherwise all three files are deleted,
                        // and the open handler then regenerates because it finds fewer than three.
                        Stream theFile = File.Open(fileName + ".cf1", FileMode.Create);
                        // Only values are written, with no counts, so the loop order here must
                        // match the reads exactly: i outer, j inner, with Coef_a before Coef_c at
                        // each position.
                        for (int i = 0; i < largestRV; i++) for (int j = 0; j < 11; j++)
                            {
                                formatter.Serialize(theFile, Coef_a[i, j]);
                                formatter.Serialize(theFile, Coef_c[i, j]);

                            }
                        theFile.Close();
                        // Each stream is closed before the next file is opened; .cf2 interleaves
                        // Coef_b and kV in i, j, k order.
                        Stream theFile2 = File.Open(fileName + ".cf2", FileMode.Create);

                        for (int i = 0; i < largestRV; i++) for (int j = 0; j < 2 * Q + 1; j++) for (int k = 0; k < 11; k++)
                                {
                                    formatter.Serialize(theFile2, Coef_b[i, j, k]);
                                    formatter.Serialize(theFile2, kV[i, j, k]);
                                }
                        theFile2.Close();
                        Stream theFile3 = File.Open(fileName + ".ndx", FileMode.Create);
                        // .ndx is written in i, j, k order over (2·largestRV − 1)² × 11 values,
                        // the count the open handler expects.
                        for (int i = 0; i < 2 * largestRV - 1; i++) for (int j = 0; j < 2 * largestRV - 1; j++) for (int k = 0; k < 11; k++)
                                {
                                    formatter.Serialize(theFile3, IndexDistributions[i, j, k]);
                                }
                        theFile3.Close();
                    }
                    else
                    {
                        if (File.Exists(fileName + ".cf1"))
                        {
                            File.Delete(fileName + ".cf1");
                        }
                        if (File.Exists(fileName + ".cf2"))
                        {
                            File.Delete(fileName + ".cf2");
                        }
                        if (File.Exists(fileName + ".ndx"))
                        {
                            File.Delete(fileName + ".ndx");
                        }
                    }
                    // Reached only when every write and delete before it succeeded.
                    ProjectSaved = true;
                }
                catch (Exception ex)
                {
                    // On failure the message is shown and ProjectSaved keeps its previous value;
                    // files written before the error stay on disk.
                    MessageBox.Show(ex.Message);
                }
            }
            // The cleanup runs after a cancelled dialog as well as after a save or a caught
            // exception.
            progressBar2.Visible = false;
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the index, input and output images as three BMP files whose names append _Index,
        /// _Input and _Output to the chosen name, e.g. run gives run_Index.bmp.
        /// </summary>
        private void Save_Images_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD)
                if (!Pause)
                    return;
            button_Propagate.Enabled = false;
            SaveFileDialog SaveImageFiles = new SaveFileDialog();
            SaveImageFiles.AddExtension = true;
            SaveImageFiles.OverwritePrompt = true;
            SaveImageFiles.ValidateNames = true;
            // The dialog result is not used; a cancelled dialog leaves FileName empty, and the
            // length test below then skips the writes.
            SaveImageFiles.ShowDialog();
            if (SaveImageFiles.FileName.Length > 0)
            {
                // The chosen name is used as a prefix exactly as typed, so entering run.bmp
                // produces run.bmp_Index.bmp and the other two names likewise.
                imageBox2.Image.Save(SaveImageFiles.FileName + "_Index.bmp", ImageFormat.Bmp);
                imageBox1.Image.Save(SaveImageFiles.FileName + "_Input.bmp", ImageFormat.Bmp);
                imageBox3.Image.Save(SaveImageFiles.FileName + "_Output.bmp", ImageFormat.Bmp);
            }
            button_Propagate.Enabled = true;
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Application.Exit ends the message loop directly; this path does not consult
            // ProjectSaved.
            Application.Exit();
        }

        /// <summary>
        /// Reads the project text file line by line, splitting each line around ':' through
        /// StrParse and assigning the value part to the field its key names. Keys not listed are
        /// ignored, a repeated key leaves its last value, and a value that bool.Parse, int.Parse or
        /// double.Parse rejects throws out to the caller; the using block closes the reader in
        /// every case.
        /// </summary>
        private void readData(string fileName)
        {
            string stringAfterColon, stringBeforeColon;
            using (StreamReader myFile = new StreamReader(fileName))
            {
                // fileName does not change inside the body; the loop ends through the break when
                // ReadLine returns null at end of file.
                while (fileName != null)
                {
                    string line = myFile.ReadLine();
                    if (line == null) break;
                    // Only exact, case-sensitive matches of the labels below assign a field; any
                    // other key falls through the switch with no effect.
                    stringBeforeColon = StrParse.findStringBeforeCharacter(line, ':');
                    stringAfterColon = StrParse.findStringAfterCharacter(line, ':', true);
                    switch (stringBeforeColon)
                    {
                        // The title is only stored here; the open handler decides whether it is
                        // acceptable.
                        case "Title":
                            FileTitle = stringAfterColon;
                            break;
                        case "Coherent":
                            Coherent = bool.Parse(stringAfterColon);
                            break;
                        // The radial and angle lengths read here size the arrays the open handler
                        // redimensions and every sidecar read.
                        case "RadialVectorLength":
                            RadialVectorLen = int.Parse(stringAfterColon);
                            break;
                        case "RadialVectorLenAtTarget":
                            RadialVectorLenAtTarget = int.Parse(stringAfterColon);
                            break;
                        case "AngleVectorLength":
                            AngleVectorLen = int.Parse(stringAfterColon);
                            break;
                        // double.Parse uses the current culture, so a value written with a
                        // different decimal separator can fail to parse or be read differently.
                        case "Max Radius":
                            Max_Radius = double.Parse(stringAfterColon);
                            break;
                        case "Max Radius At Target":
                            Max_RadiusAtTarget = double.Parse(stringAfterColon);
                            break;
                        // Resolution is kept as text; the open handler compares it with "0" to
                        // detect a file without target-grid settings.
                        case "Resolution":
                            Resolution = stringAfterColon;
                            break;
                        case "Wavelength":
                            Wavelength = double.Parse(stringAfterColon);
                            break;
                        case "Q":
                            Q = int.Parse(stringAfterColon);
                            break;
                        case "Manual Q":
                            Manual_Q = bool.Parse(stringAfterColon);
                            break;
                        case "Impedance":
                            Impedance = double.Parse(stringAfterColon);
                            break;
                        case "Beamlet Rings":
                            BeamletRings = int.Parse(stringAfterColon);
                            break;
                        case "Beamlet Rings in Obscuration":
                            BeamletRingsInObscuration = int.Parse(stringAfterColon);
                            break;
                        case "Subaperture Radius":
                            SubapertureRadius = double.Parse(stringAfterColon);
                            break;
                        case "Waist Radius":
                            WaistRadius = double.Parse(stringAfterColon);
                            break;
                        case "Pitch":
                            Pitch = double.Parse(stringAfterColon);
                            break;
                        case "Focused":
                            FocusBeam = bool.Parse(stringAfterColon);
                            break;
                        case "Focus Type":
                            FocusType = stringAfterColon;
                            break;
                        case "Air Loss":
                            AirLoss = double.Parse(stringAfterColon);
                            break;
                        case "Beamlet Type":
                            BeamletType = stringAfterColon;
                            break;
                        case "Power":
                            Power = double.Parse(stringAfterColon);
                            break;
                        case "Display Type":
                            DisplayType = stringAfterColon;
                            break;
                        case "Propagation Distance":
                            Z = double.Parse(stringAfterColon);
                            break;
                        case "Propagation Step Size":
                            Delta_z = double.Parse(stringAfterColon);
                            break;
                        case "Averages":
                            Averages = int.Parse(stringAfterColon);
                            break;
                        case "Turbulence":
                            Cn2 = double.Parse(stringAfterColon);
                            break;
                        case "Solution Type":
                            SolutionType = stringAfterColon;
                            break;
                        case "Obscuration":
                            Obscuration = bool.Parse(stringAfterColon);
                            break;
                        case "Obscuration Radius":
                            ObscurationRadius = double.Parse(stringAfterColon);
                            break;
                        // The two manual spot diameters fill indices 0 and 1 of ManualSpotSize,
                        // which must already exist.
                        case "Central Lobe X Diameter":
                            ManualSpotSize[0] = double.Parse(stringAfterColon);
                            break;
                        case "Central Lobe Y Diameter":
                            ManualSpotSize[1] = double.Parse(stringAfterColon);
                            break;
                        case "Manual Spot Size":
                            ManSpotSize = bool.Parse(stringAfterColon);
                            break;
                        case "Rectangular Subapertures":
                            Rect_Subapertures = int.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture Width":
                            RectWidth = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture Height":
                            RectHeight = double.Parse(stringAfterColon);
                            break;
                        // Rectangular subaperture coordinates are keyed per index from 0 to 9, so
                        // only the first ten RectCoord entries can be loaded, and RectCoord must
                        // already hold each index whose key appears.
                        case "Rect Subaperture_0 X-Coord":
                            RectCoord[0].Xr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_1 X-Coord":
                            RectCoord[1].Xr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_2 X-Coord":
                            RectCoord[2].Xr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_3 X-Coord":
                            RectCoord[3].Xr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_4 X-Coord":
                            RectCoord[4].Xr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_5 X-Coord":
                            RectCoord[5].Xr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_6 X-Coord":
                            RectCoord[6].Xr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_7 X-Coord":
                            RectCoord[7].Xr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_8 X-Coord":
                            RectCoord[8].Xr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_9 X-Coord":
                            RectCoord[9].Xr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_0 Y-Coord":
                            RectCoord[0].Yr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_1 Y-Coord":
                            RectCoord[1].Yr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_2 Y-Coord":
                            RectCoord[2].Yr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_3 Y-Coord":
                            RectCoord[3].Yr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_4 Y-Coord":
                            RectCoord[4].Yr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_5 Y-Coord":
                            RectCoord[5].Yr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_6 Y-Coord":
                            RectCoord[6].Yr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_7 Y-Coord":
                            RectCoord[7].Yr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_8 Y-Coord":
                            RectCoord[8].Yr = double.Parse(stringAfterColon);
                            break;
                        case "Rect Subaperture_9 Y-Coord":
                            RectCoord[9].Yr = double.Parse(stringAfterColon);
                            break;
                        case "Random Input Noise":
                            RandomNoise = bool.Parse(stringAfterColon);
                            break;
                        case "Aperture Jitter":
                            JitterAngleStandDev = double.Parse(stringAfterColon);
                            break;
                        case "Subaperture Jitter":
                            SubapertureJitterStandDev = double.Parse(stringAfterColon);
                            break;
                        case "Relative Phase Error":
                            RelativePhaseErrorStandDev = double.Parse(stringAfterColon);
                            break;
                        case "Beamlet BQ":
                            BeamletBeamQuality = double.Parse(stringAfterColon);
                            break;
                        // The study type passes through changeStudyName before assignment; the
                        // open handler compares the result with "None" to decide whether to read
                        // study data.
                        case "Parametric Study Type":
                            ParametricStudyType = changeStudyName(stringAfterColon);
                            break;
                        case "Max Aperture Jitter":
                            MaxApertureJitter = double.Parse(stringAfterColon);
                            break;
                        case "Max Subaperture Jitter":
                            MaxSubapertureJitter = double.Parse(stringAfterColon);
                            break;
                        case "Max Relative Phase Noise":
                            MaxRelativePhaseNoise = double.Parse(stringAfterColon);
                            break;
                        case "Max Beamlet BQ":
                            MaxBeamletBeamQuality = double.Parse(stringAfterColon);
                            break;
                        case "Max Turbulence":
                            MaxTurbulence = double.Parse(stringAfterColon);
                            break;
                        case "Max Pitch":
                            MaxPitch = double.Parse(stringAfterColon);
                            break;
                        case "Max Range":
                            MaxRange = double.Parse(stringAfterColon);
                            break;
                        case "Min Range":
                            MinRange = double.Parse(stringAfterColon);
                            break;
                        case "Min Gaussian Waist":
                            MinGaussianRadius = double.Parse(stringAfterColon);
                            break;
                        case "Max Gaussian Waist":
                            MaxGaussianRadius = double.Parse(stringAfterColon);
                            break;
                        // ParamStudyDataPoints sizes the study array and both study sidecar reads.
                        case "Parametric Study Data Points":
                            ParamStudyDataPoints = int.Parse(stringAfterColon);
                            break;
                        case "Save Frames":
                            SaveFrames = bool.Parse(stringAfterColon);
                            break;
                        case "Frame File Name":
                            FrameFileName = stringAfterColon;
                            break;
                        case "Allow Turbulence to Vary":
                            AllowTurbulenceToVary = bool.Parse(stringAfterColon);
                            break;
                        case "Source Altitude":
                            SourceAltitude = double.Parse(stringAfterColon);
                            break;
                        case "Target Altitude":
                            TargetAltitude = double.Parse(stringAfterColon);
                            break;
                        case "Turbulence Model":
                            TurbModel = stringAfterColon;
                            break;
                        // TurbTableLength sets how many value pairs the .tur read takes.
                        case "Turbulence Table Length":
                            TurbTableLength = int.Parse(stringAfterColon);
                            break;
                        // This key sets SPGD, which after reading decides whether the .ptt sidecar
                        // is read and the paused-run controls are restored.
                        case "Target-in-the-loop phase controller":
                            SPGD = bool.Parse(stringAfterColon);
                            break;
                        case "Using tip/tilt":
                            TipTilt = bool.Parse(stringAfterColon);
                            break;
                        case "Using piston":
                            Piston = bool.Parse(stringAfterColon);
                            break;
                        case "SPGD Iterations":
                            SPGD_Iterations = int.Parse(stringAfterColon);
                            break;
                        // SPGD_Counts compared with SPGD_Iterations drives FirstLoop, the Pause
                        // button text and the progress percent in the open handler.
                        case "SPGD Counts":
                            SPGD_Counts = int.Parse(stringAfterColon);
                            break;
                        case "Last %Power in Bucket":
                            LastPercentPowerInBucket = double.Parse(stringAfterColon);
                            break;
                        case "Pause":
                            Pause = bool.Parse(stringAfterColon);
                            break;
                        case "BucketXOffset":
                            BucketXOffset = double.Parse(stringAfterColon);
                            break;
                        // A positive count here replaces N as the number of actuator triples in
                        // the .ptt file.
                        case "Difformable Mirror Actuators":
                            PistonActuators = int.Parse(stringAfterColon);
                            break;
                        case "Actuator Pitch":
                            ActuatorPitch = double.Parse(stringAfterColon);
                            break;
                        case "Actuator Standard Deviation for Deformation":
                            ActuatorSD = double.Parse(stringAfterColon);
                            break;
                        case "Manual Actuator Values":
                            ManualActuatorValues = bool.Parse(stringAfterColon);
                            break;
                        case "PIB based on source":
                            PIBBasedOnSource = bool.Parse(stringAfterColon);
                            break;
                        case "Max Aperture Active Area Radius":
                            ApertureActiveAreaRadius = double.Parse(stringAfterColon);
                            break;
                        case "Power per beamlet":
                            PowerPerBeamlet = double.Parse(stringAfterColon);
                            break;
                        case "Display Bucket":
                            DisplayBucket = bool.Parse(stringAfterColon);
                            break;
                        case "Linear Intensity":
                            LinearIntensity = bool.Parse(stringAfterColon);
                            break;
                        case "Ring of Fire Beamlets":
                            RoF_Beamlets = int.Parse(stringAfterColon);
                            break;
                        case "Ring of Fire Radius":
                            RoF_Radius = double.Parse(stringAfterColon);
                            break;
                        case "Freeze Turbulence":
                            FreezeTurbulence = bool.Parse(stringAfterColon);
                            break;
                        case "Hex Aperture Width":
                            HexApertureWidth = double.Parse(stringAfterColon);
                            break;
                        case "Hex Lens Diameter":
                            HexLensDiameter = double.Parse(stringAfterColon);
                            break;
                        // UsingImportedField decides whether InputField_Radial is recomputed and
                        // which argument DrawInputImage gets after loading.
                        case "Imported Field":
                            UsingImportedField = bool.Parse(stringAfterColon);
                            break;
                    }
                }
            }
        }
    }
}
