/*
 * Menu handlers on the main window that set up parametric studies, turbulence options, frame
 * saving and licensing. Most study handlers follow one path. They refuse to run under SPGD or an
 * imported field, and disable the Propagate and PIB Curve buttons. They open a modal dialog seeded
 * with the current settings and parse its text boxes into absolute values. They then set
 * ParametricStudyType to a study constant or "None" and replace out-of-range maxima with fallback
 * values. Finally they decide whether button_Param_Study may be enabled, clear output, zero
 * ParamStudyData and mark the project unsaved. The shared state is the ParametricStudyType string,
 * the ParamStudyData array and its point count, and the propagation buttons. Every handler that
 * reaches its end refreshes the main-window text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace WindowsFormsApplication1
{
    public partial class Main_Window : Form
    {
        #region Parametric Study Menu Items

        #region BQ vs Subaperture Jitter Menu Item
        /// <summary>
        /// Sets up the subaperture-jitter study from the PIBvsBeamletJitter dialog. On OK it stores
        /// the maximum jitter, switches random noise on, and either selects the study or turns all
        /// studies off.
        /// </summary>
        private void bQVsSubapertureJitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This guard runs before any button is touched, so returning here leaves Propagate and
            // PIB Curve in whatever state they were already in.
            if (SPGD || UsingImportedField)
            {
                MessageBox.Show(NotSupportedWhileSPGDorImportedField, Notice);
                return;
            }

            // Propagate stays off while the dialog is open and is turned back on in the tail
            // below. The tail runs after a cancel, after a rejected solver and after a caught
            // parse error alike.
            button_Propagate.Enabled = false; 
            // button_PIB_Curve is switched off here and is not switched back on anywhere in this
            // handler.
            button_PIB_Curve.Enabled = false;

            // Only the HE, FFT and FD BPM solvers and the Fresnel solver may run this study. Any
            // other choice shows a notice and drops straight to the common tail with no state
            // changed.
            if (radioButton_HE_BPM.Checked || radioButton_FFT_BPM.Checked || radioButton_FD_BPM.Checked || radioButton_Fresnel.Checked)
            {
                // The dialog gets the current study type and maximum, so reopening it shows the
                // settings already in force.
                PIBvsBeamletJitter Form1 = new PIBvsBeamletJitter(ParametricStudyType, MaxSubapertureJitter);

                // A cancelled dialog changes nothing; only the status bar reset, Propagate
                // re-enable and text refresh below still happen.
                if (Form1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The old type is captured before anything is assigned, so the check
                        // further down can tell a re-selection of the same study from a switch to
                        // a new one.
                        string OldParametricStudyType = ParametricStudyType; // only changed inside this "if" loop

                        // double.Parse throws FormatException on text that is not a number. The
                        // throw comes before any other assignment, so bad input leaves every
                        // setting unchanged. Math.Abs makes an entry of -0.3 become 0.3. The
                        // maximum is stored even when the user picks "No".
                        MaxSubapertureJitter = Math.Abs(double.Parse(Form1.textBox_Max_Beamlet_Jitter.Text)); // 0 means OFF!

                        if (Form1.radioButton_PIBvsBeamletJitter_Yes.Checked)
                        {
                            ParametricStudyType = PIBvsBeamletJitter;
                            // RandomNoise is switched on when the study is chosen. The "No" branch
                            // below does not switch it back off.
                            RandomNoise = true;
                            // An exact zero would mean no jitter at all, so it is replaced by a
                            // small positive fallback and the user is warned. Any positive entry,
                            // however small, is kept.
                            if (MaxSubapertureJitter == 0)
                            {
                                MessageBox.Show("The max subaperture jitter SD must be larger than 0! I've set it to a temporary value.", Warning);
                                MaxSubapertureJitter = 0.000001;
                            }

                            // Param Study is enabled only if results already exist and the study
                            // type did not change. Example: Old = "None" and new = this study
                            // means the types differ, so the button is disabled until a fresh run
                            // fills the data.
                            if (!MM.IsZero(ref ParamStudyData) && ParametricStudyType == OldParametricStudyType)
                            {
                                if (ParametricStudyType != "None")
                                    button_Param_Study.Enabled = true;
                            }
                            else
                            {
                                button_Param_Study.Enabled = false;
                            }

                        }
                        else // Set study back to off.
                        {
                            // Choosing "No" turns off whatever study was active, not only this
                            // one.
                            ParametricStudyType = "None"; button_Param_Study.Enabled = false;
                        }

                        // Reached only when parsing succeeded. Output is cleared and every element
                        // of ParamStudyData is set to 0, so earlier study results are dropped on
                        // each accepted dialog.
                        clearOutput();
                        MM.Initialize(ref ParamStudyData, 0);

                        // Marks the project as changed so a save is prompted for.
                        ProjectSaved = false;
                    }

                    catch (FormatException FEx)
                    {
                        // Handles the parse failure from the text box. Since the throw happened
                        // before any assignment, the study type, data and output are left as they
                        // were.
                        MessageBox.Show(FEx.Message);
                    }

                    catch (Exception ex)
                    {
                        // Any other failure inside the try is reported the same way without
                        // further cleanup.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show("You may not use this study with the currently-selected solution type.", Notice);
            }

            // Common tail: resets the status bar colours and text, turns Propagate back on and
            // redraws the settings text.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }
        #endregion BQ vs Subaperture Jitter Menu Item

        #region BQ vs Relative Phase Noise Menu Item
        /// <summary>
        /// Same flow as the jitter handler, but it uses the PIBvsPhaseNoise dialog and
        /// MaxRelativePhaseNoise, and it selects the relative-phase-noise study.
        /// </summary>
        private void bQVsRelativePhaseNoiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD || UsingImportedField)
            {
                MessageBox.Show(NotSupportedWhileSPGDorImportedField, Notice);
                return;
            }

            button_Propagate.Enabled = false; 
            button_PIB_Curve.Enabled = false;

            // Allowed solvers are the same four as for the jitter study.
            if (radioButton_HE_BPM.Checked || radioButton_FFT_BPM.Checked || radioButton_FD_BPM.Checked || radioButton_Fresnel.Checked)
            {
                PIBvsPhaseNoise Form1 = new PIBvsPhaseNoise(ParametricStudyType, MaxRelativePhaseNoise);

                if (Form1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string OldParametricStudyType = ParametricStudyType; // only changed inside this "if" loop

                        // The maximum phase-noise SD is parsed before anything else, so a
                        // FormatException leaves both the study type and the stored maximum
                        // untouched.
                        MaxRelativePhaseNoise = Math.Abs(double.Parse(Form1.textBox_Max_Phase_Noise.Text)); // 0 means OFF!

                        if (Form1.radioButton_PIBvsPhaseNoise_Yes.Checked)
                        {
                            ParametricStudyType = PIBvsRelativePhaseNoise;
                            RandomNoise = true;
                            // A zero SD is replaced with 0.2 rather than a tiny value. For
                            // example, entering 0 or -0 stores 0.2 and shows the warning.
                            if (MaxRelativePhaseNoise == 0)
                            {
                                MessageBox.Show("The max phase noise SD must be larger than 0! I've set it to a temporary value.", Warning);
                                MaxRelativePhaseNoise = 0.2;
                            }

                            // Re-selecting the same study with data already present keeps Param
                            // Study usable; a change of study type disables it.
                            if (!MM.IsZero(ref ParamStudyData) && ParametricStudyType == OldParametricStudyType)
                            {
                                if (ParametricStudyType != "None")
                                    button_Param_Study.Enabled = true;
                            }
                            else
                            {
                                button_Param_Study.Enabled = false;
                            }

                        }
                        else // Set study back to off.
                        {
                            // Turning this study off clears any active study type.
                            ParametricStudyType = "None"; button_Param_Study.Enabled = false;
                        }

                        // Existing results are discarded whenever the dialog is accepted and
                        // parsed without error.
                        clearOutput();
                        MM.Initialize(ref ParamStudyData, 0);

                        ProjectSaved = false;
                    }

                    catch (FormatException FEx)
                    {
                        // A non-numeric entry in the phase-noise box ends up here with no state
                        // changed.
                        MessageBox.Show(FEx.Message);
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show("You may not use this study with the currently-selected solution type.", Notice);
            }

            // Status bar reset, Propagate re-enable and text refresh run whether or not the dialog
            // was accepted.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }
        #endregion BQ vs Relative Phase Noise Menu Item

        #region BQ vs Beamlet Beam Quality (M^2) Menu Item
        /// <summary>
        /// Configures the beamlet M^2 study through the PIBvsStrehl dialog, storing
        /// MaxBeamletBeamQuality and selecting PIBvsBeamletBQ when the user says yes.
        /// </summary>
        private void bQVsSubaperturePhaseNoiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD || UsingImportedField)
            {
                MessageBox.Show(NotSupportedWhileSPGDorImportedField, Notice);
                return;
            }

            button_Propagate.Enabled = false; 
            button_PIB_Curve.Enabled = false;

            // Same solver restriction as the jitter and phase-noise studies.
            if (radioButton_HE_BPM.Checked || radioButton_FFT_BPM.Checked || radioButton_FD_BPM.Checked || radioButton_Fresnel.Checked)
            {
                PIBvsStrehl Form1 = new PIBvsStrehl(ParametricStudyType, MaxBeamletBeamQuality);

                if (Form1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string OldParametricStudyType = ParametricStudyType; // only changed inside this "if" loop

                        // The M^2 maximum is parsed as an absolute value; a non-number jumps to
                        // the FormatException handler before any state changes.
                        MaxBeamletBeamQuality = Math.Abs(double.Parse(Form1.textBox_Max_Beam_Quality.Text)); // 0 means OFF!

                        if (Form1.radioButton_PIBvsStrehlPhaseNoise_Yes.Checked)
                        {
                            ParametricStudyType = PIBvsBeamletBQ;
                            RandomNoise = true;
                            // The lower bound is 1, not 0. An entry of 0.5 becomes 2.0 with a
                            // warning, while exactly 1 is accepted as entered.
                            if (MaxBeamletBeamQuality < 1)
                            {
                                MessageBox.Show("The max M^2 must be larger than 1. I've set it to a temporary value.", Warning);
                                MaxBeamletBeamQuality = 2.0;
                            }

                            // Param Study stays enabled only for an unchanged study type with
                            // existing data.
                            if (!MM.IsZero(ref ParamStudyData) && ParametricStudyType == OldParametricStudyType)
                            {
                                if (ParametricStudyType != "None")
                                    button_Param_Study.Enabled = true;
                            }
                            else
                            {
                                button_Param_Study.Enabled = false;
                            }

                        }
                        else // Set study back to off.
                        {
                            // "No" resets the study type for every study, not just M^2.
                            ParametricStudyType = "None"; button_Param_Study.Enabled = false;
                        }

                        // Clears output and zeroes the stored study data after a successful parse.
                        clearOutput();
                        MM.Initialize(ref ParamStudyData, 0);

                        ProjectSaved = false;
                    }

                    catch (FormatException FEx)
                    {
                        // A bad M^2 entry is reported and nothing else is changed.
                        MessageBox.Show(FEx.Message);
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show("You may not use this study with the currently-selected solution type.", Notice);
            }

            // Common tail runs for OK, Cancel and unsupported solvers.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }
        #endregion BQ vs Beamlet Beam Quality (M^2) Menu Item

        #region BQ vs Turbulence Menu Item
        /// <summary>
        /// Configures the turbulence study. Only an active SPGD loop blocks it; an imported field
        /// is allowed here.
        /// </summary>
        private void bQVsTurbulenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }

            button_Propagate.Enabled = false; 
            button_PIB_Curve.Enabled = false;

            // Fresnel is not in the allowed list for this study, unlike the noise and jitter
            // studies.
            if (radioButton_HE_BPM.Checked || radioButton_FFT_BPM.Checked || radioButton_FD_BPM.Checked)
            {
                PIBvsTurbulence Form1 = new PIBvsTurbulence(ParametricStudyType, MaxTurbulence);

                if (Form1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string OldParametricStudyType = ParametricStudyType; // only changed inside this "if" loop

                        // The maximum turbulence is parsed first, so invalid text leaves the study
                        // and data unchanged.
                        MaxTurbulence = Math.Abs(double.Parse(Form1.textBox_Max_Turbulence.Text)); // 0 means OFF!

                        if (Form1.radioButton_PIBvsTurbulence_Yes.Checked)
                        {
                            ParametricStudyType = PIBvsTurbulence;

                            // Zero is replaced by a very small positive maximum so the study has a
                            // non-zero range to sweep.
                            if (MaxTurbulence == 0)
                            {
                                MessageBox.Show("The max turbulence must be larger than 0! I've set it to a temporary value.", Warning);
                                MaxTurbulence = 0.000000000000001;
                            }

                            // Runs the calculation-window check with the current Cn2 and a flag
                            // for whether the HE BPM solver is selected. This happens before the
                            // Param Study decision below.
                            bool Flag = calWindowTooSmall(false, (SolutionType == HE_BPM), Cn2);

                            if (!MM.IsZero(ref ParamStudyData) && ParametricStudyType == OldParametricStudyType)
                            {
                                if (ParametricStudyType != "None")
                                    button_Param_Study.Enabled = true;
                            }
                            else
                            {
                                button_Param_Study.Enabled = false;
                            }
                        }
                        else // Set study back to off.
                        {
                            // Turning the study off also redraws the index image.
                            ParametricStudyType = "None"; button_Param_Study.Enabled = false;
                            DrawIndexImage(true);
                        }

                        // Output and study data are reset only after a successful parse.
                        clearOutput();
                        MM.Initialize(ref ParamStudyData, 0);

                        ProjectSaved = false;
                    }

                    catch (FormatException FEx)
                    {
                        // A parse failure in the turbulence box is reported with settings left as
                        // they were.
                        MessageBox.Show(FEx.Message);
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show("You may not use this study with the currently-selected solution type.", Notice);
            }

            // Tail resets the status bar, re-enables Propagate and refreshes the text, even after
            // a cancel.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }
        #endregion BQ vs Turbulence Menu Item

        #region BQ vs Pitch Menu Item
        /// <summary>
        /// Configures the pitch study. Unlike the solver-restricted studies, it checks the
        /// subaperture layout instead of the solver.
        /// </summary>
        private void bQVsPitchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three guards run before the buttons are disabled, so a rejected layout leaves
            // the buttons and study untouched.
            if (SPGD || UsingImportedField)
            {
                MessageBox.Show(NotSupportedWhileSPGDorImportedField, Notice);
                return;

            }
            else if (BeamletType == FlatTopRectangular || BeamletType == PlanarWaveguide)
            {
                MessageBox.Show("This option does not work with rectangular or planar waveguide arrays.", Notice);
                return;

            }
            else if (BeamletRings == -2)
            {
                MessageBox.Show("This option does not work with the Ring of Fire subaperture structure.", Notice);
                return;
            }

            button_Propagate.Enabled = false; 
            button_PIB_Curve.Enabled = false;

            // The dialog receives the current pitch as well as the maximum, so it can show the
            // starting point of the sweep.
            PIBvsPitch Form1 = new PIBvsPitch(ParametricStudyType, Pitch, MaxPitch);

            if (Form1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string OldParametricStudyType = ParametricStudyType; // only changed inside this "if" loop

                    // MaxPitch is parsed as an absolute value before anything else changes.
                    MaxPitch = Math.Abs(double.Parse(Form1.textBox_Max_Pitch.Text)); // 0 means OFF!

                    if (Form1.radioButton_PIBvsPitch_Yes.Checked)
                    {
                        ParametricStudyType = PIBvsPitch;
                        // The sweep must extend past the current pitch. If it does not, the
                        // maximum becomes 20 percent above it; for example, Pitch 10 and an entry
                        // of 8 gives MaxPitch 12.
                        if (MaxPitch <= Pitch)
                        {
                            string P1 = Pitch.ToString();
                            MessageBox.Show("The max pitch must be larger than " + P1 + ". I've set it to a temporary value.", Warning);
                            MaxPitch = Pitch * 1.20;
                        }

                        // The button logic is the same as the other studies: enabled only for an
                        // unchanged type with existing data.
                        if (!MM.IsZero(ref ParamStudyData) && ParametricStudyType == OldParametricStudyType)
                        {
                            if (ParametricStudyType != "None")
                                button_Param_Study.Enabled = true;
                        }
                        else
                        {
                            button_Param_Study.Enabled = false;
                        }

                    }
                    else // Set study back to off.
                    {
                        ParametricStudyType = "None"; button_Param_Study.Enabled = false;
                    }

                    // Clears output and zeroes study data after a successful parse.
                    clearOutput();
                    MM.Initialize(ref ParamStudyData, 0);

                    ProjectSaved = false;
                }

                catch (FormatException FEx)
                {
                    MessageBox.Show(FEx.Message);
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Tail runs for every path that got past the layout guards.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }
        #endregion BQ vs Pitch Menu Item

        #region PIB vs Range Menu Item
        /// <summary>
        /// Configures the range study. It parses a minimum and maximum range and checks that the
        /// bucket at the farthest range still fits the target window.
        /// </summary>
        private void pIBVsRangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }

            button_Propagate.Enabled = false; 
            button_PIB_Curve.Enabled = false;

            // Both range limits are passed in so the dialog shows the current sweep.
            PIBvsRange Form1 = new PIBvsRange(ParametricStudyType, MinRange, MaxRange);

            if (Form1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string OldParametricStudyType = ParametricStudyType; // only changed inside this "if" loop

                    // MaxRange is parsed before MinRange. If only the minimum is bad, the new
                    // maximum has already been stored when the FormatException is caught.
                    MaxRange = Math.Abs(double.Parse(Form1.textBox_Max_Range.Text));
                    MinRange = Math.Abs(double.Parse(Form1.textBox_Min_Range.Text));

                    if (Form1.radioButton_PIBvsRange_Yes.Checked)
                    {
                        ParametricStudyType = PIBvsRange;
                        double[] SpotSizeAtTarget = new double[2];
                        // The spot size is computed at the maximum range as entered, before the
                        // 1E6 m cap applied below.
                        SpotSizeAtTarget = findSpotSize(MaxRange);

                        // Either of the two spot dimensions is compared against twice the target
                        // radius, i.e. the window's full width. If either is larger, the study is
                        // turned back off with a warning, but the rest of the branch still runs.
                        if (SpotSizeAtTarget[0] > 2 * Max_RadiusAtTarget || SpotSizeAtTarget[1] > 2 * Max_RadiusAtTarget)
                        {
                            MessageBox.Show("Bucket will be larger than target window. Please choose a smaller bucket size, larger target calculation window, or shorter range.", Warning);
                            ParametricStudyType = "None";
                            button_Param_Study.Enabled = false;
                        }

                        // Ranges above 1E6 m are cut to exactly 1E6 m.
                        if (MaxRange > 1000000)
                        {
                            MessageBox.Show("The max range must be less than or equal to 1E6 meters. I've set it to a temporary value.", Warning);
                            MaxRange = 1000000;
                        }

                        // After the window check has reset the type to "None", this condition can
                        // still hold when the old type was also "None". The inner "None" test then
                        // keeps the button disabled.
                        if (!MM.IsZero(ref ParamStudyData) && ParametricStudyType == OldParametricStudyType)
                        {
                            if (ParametricStudyType != "None")
                                button_Param_Study.Enabled = true;
                        }
                        else
                        {
                            button_Param_Study.Enabled = false;
                        }
                    }
                    else // Set study back to off.
                    {
                        ParametricStudyType = "None"; button_Param_Study.Enabled = false;
                    }

                    // Output and study data are cleared after a successful parse even when the
                    // window check rejected the study.
                    clearOutput();
                    MM.Initialize(ref ParamStudyData, 0);

                    ProjectSaved = false;
                }

                catch (FormatException FEx)
                {
                    MessageBox.Show(FEx.Message);
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Tail resets the status bar and re-enables Propagate regardless of outcome.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }
        #endregion PIB vs Range Menu Item

        #region PIB vs Number of Buckets Menu Item
        /// <summary>
        /// Configures the power-in-bucket versus number-of-beamlets study. It also lets the dialog
        /// choose the aperture radius, power per beamlet and a circular beamlet profile.
        /// </summary>
        private void bucketPowerVsNumberOfBeamletsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Imported fields, rectangular or planar waveguide arrays, and semi-hexagonal layouts
            // are each rejected before any button changes.
            if (SPGD || UsingImportedField)
            {
                MessageBox.Show(NotSupportedWhileSPGDorImportedField, Notice);
                return;

            }
            else if (BeamletType == FlatTopRectangular || BeamletType == PlanarWaveguide)
            {
                MessageBox.Show("This option does not work with rectangular or planar waveguide arrays.", Warning);
                return;

            }
            else if (IF.isSemiHexSubaperture(BeamletType))
            {
                MessageBox.Show("This option does not work with semi-hexagonal subaperture arrays.", Warning);
                return;

            }

            button_Propagate.Enabled = false; 
            button_PIB_Curve.Enabled = false;

            // The dialog gets the current beamlet type, aperture radius and power per beamlet to
            // prefill its fields.
            BucketPowerVsN Form1 = new BucketPowerVsN(ParametricStudyType, BeamletType, ApertureActiveAreaRadius, PowerPerBeamlet);

            if (Form1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string OldParametricStudyType = ParametricStudyType; // only changed inside this "if" loop

                    // The radius is parsed before the power. A bad power entry therefore still
                    // leaves the new radius stored.
                    ApertureActiveAreaRadius = Math.Abs(double.Parse(Form1.textBox_ApertureRadius.Text));

                    PowerPerBeamlet = Math.Abs(double.Parse(Form1.textBox_PowerPerBeamlet.Text));

                    if (Form1.radioButton_BucketPowervsN_Yes.Checked)
                    {
                        if (Form1.radioButton_BucketPowervsN_Yes.Checked)
                        {
                            // While this study is on, the data-points menu item is disabled, so
                            // the point count cannot be changed under it.
                            ParametricStudyType = PIBvsN;
                            parametricStudyDataPointsToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            ParametricStudyType = "None";
                            parametricStudyDataPointsToolStripMenuItem.Enabled = true;
                        }

                        // The beamlet type is overwritten with a circular Gaussian or circular
                        // flat-top profile depending on the dialog choice, replacing any other
                        // type that was set.
                        if (Form1.radioButton_Gaussian.Checked)
                            BeamletType = GaussianCircular;
                        else BeamletType = FlatTopCircular;

                        if (!MM.IsZero(ref ParamStudyData) && ParametricStudyType == OldParametricStudyType)
                        {
                            if (ParametricStudyType != "None")
                                button_Param_Study.Enabled = true;
                        }
                        else
                        {
                            button_Param_Study.Enabled = false;
                        }
                    }
                    else // Set study back to off.
                    {
                        // Turning the study off restores access to the data-points menu item that
                        // selecting this study disabled.
                        ParametricStudyType = "None"; button_Param_Study.Enabled = false;
                        parametricStudyDataPointsToolStripMenuItem.Enabled = true;
                    }

                    // Output and study data are reset after a successful parse.
                    clearOutput();
                    MM.Initialize(ref ParamStudyData, 0);

                    ProjectSaved = false;
                }

                catch (FormatException FEx)
                {
                    MessageBox.Show(FEx.Message);
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Tail runs after the dialog whether it was accepted or not.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }

        #endregion PIB vs Number of Buckets Menu Item

        #region PIB and Peak Irradiance vs GBWL Menu Item
        /// <summary>
        /// Configures the study over a range of Gaussian beam radii. The beamlets must be Gaussian,
        /// so flat-top circular beamlets are refused.
        /// </summary>
        private void pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD || UsingImportedField)
            {
                MessageBox.Show(NotSupportedWhileSPGDorImportedField, Notice);
                return;

            }
            else if (BeamletType == FlatTopRectangular || BeamletType == PlanarWaveguide)
            {
                MessageBox.Show("This option does not work with rectangular or planar waveguide arrays.", Warning);
                return;

            }
            else if (BeamletType == FlatTopCircular)
            {
                MessageBox.Show("You must use a Gaussian beam for this study option.", Warning);
                return;
            }



            // With BeamletRings equal to 0 and no manual spot size, only a warning is shown; the
            // handler continues to the dialog.
            if (BeamletRings == 0 && !ManSpotSize)
            {
                MessageBox.Show("You should use a fixed (manual) spot size for this study.", Warning);
            }

            button_Propagate.Enabled = false; 
            button_PIB_Curve.Enabled = false;

            PIBvsGaussianBeamRadius Form1 = new PIBvsGaussianBeamRadius(ParametricStudyType, MinGaussianRadius, MaxGaussianRadius);

            if (Form1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string OldParametricStudyType = ParametricStudyType; // only changed inside this "if" loop

                    // The minimum radius is parsed first. A bad maximum therefore leaves the new
                    // minimum already stored. Neither value is range-checked here.
                    MinGaussianRadius = Math.Abs(double.Parse(Form1.textBox_MinRadius.Text));
                    MaxGaussianRadius = Math.Abs(double.Parse(Form1.textBox_MaxRadius.Text));

                    if (Form1.radioButton_PIBvsRadius_Yes.Checked)
                    {
                        ParametricStudyType = PIBvsGaussianBeamRadius;

                        // Same Param Study rule as the other studies: an unchanged type with
                        // existing data keeps the button enabled.
                        if (!MM.IsZero(ref ParamStudyData) && ParametricStudyType == OldParametricStudyType)
                        {
                            if (ParametricStudyType != "None")
                                button_Param_Study.Enabled = true;
                        }
                        else
                        {
                            button_Param_Study.Enabled = false;
                        }
                    }
                    else // Set study back to off.
                    {
                        ParametricStudyType = "None"; button_Param_Study.Enabled = false;
                    }

                    // Output and study data are cleared after both radii parse.
                    clearOutput();
                    MM.Initialize(ref ParamStudyData, 0);

                    ProjectSaved = false;
                }

                catch (FormatException FEx)
                {
                    MessageBox.Show(FEx.Message);
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Tail resets the status bar and re-enables Propagate.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }

        #endregion PIB and Peak Irradiance vs GBWL Menu Item

        #region Instantaneous PIB versus Sample Menu Item
        /// <summary>
        /// Switches on the instantaneous PIB-versus-sample study directly, with no dialog, and
        /// forces the number of averages to 1.
        /// </summary>
        private void instantaneousPIBVsSampleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // While SPGD is running and not paused the click is ignored silently; when paused, the
            // next check shows a notice instead.
            if (SPGD && !Pause)
                return;

            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }

            button_Propagate.Enabled = false; 
            button_PIB_Curve.Enabled = false;

            // Limited to the three BPM solvers; Fresnel is not accepted.
            if (radioButton_HE_BPM.Checked || radioButton_FFT_BPM.Checked || radioButton_FD_BPM.Checked)
            {
                // Unlike the dialog-based studies, this does not clear output, reset
                // ParamStudyData, change button_Param_Study or mark the project unsaved.
                ParametricStudyType = "PIB (Instantaneous) vs Sample";
                MessageBox.Show("Averages have been set to 1 and the Instantaneous PIB vs Sample parametric study is now on. Remember to set the turbulence level.", Notice);
                Averages = 1;
            }
            else
            {
                MessageBox.Show("You may not use this study with the currently-selected solution type.", Notice);
            }

            // Propagate is re-enabled and the text refreshed, but the status bar is not reset
            // here.
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }
        #endregion Instantaneous PIB vs Sample Menu Item

        #endregion Parametric Stuy Menu Items

        #region Parametric Study Data Points Menu Item
        /// <summary>
        /// Lets the user pick how many points a parametric study records and reallocates the study
        /// data array to that size.
        /// </summary>
        private void parametricStudyDataPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD && !Pause)
                return;

            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }

            button_Propagate.Enabled = false; 
            button_PIB_Curve.Enabled = false;

            StudyDataPoints Form1 = new StudyDataPoints(ParamStudyDataPoints);

            if (Form1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Any state other than the first three radio buttons maps to 201 points.
                    if (Form1.radioButton_21.Checked)
                        ParamStudyDataPoints = 21;
                    else if (Form1.radioButton_51.Checked)
                        ParamStudyDataPoints = 51;
                    else if (Form1.radioButton_101.Checked)
                        ParamStudyDataPoints = 101;
                    else
                        ParamStudyDataPoints = 201;

                    // A new 2 by ParamStudyDataPoints array replaces the old one, so all earlier
                    // results are dropped. The new array starts zero-filled, as .NET arrays do.
                    ParamStudyData = new double[2, ParamStudyDataPoints]; // Parametric Study variable

                    // Param Study is disabled because the resized array holds no results yet.
                    button_Param_Study.Enabled = false;
                }

                catch (FormatException FEx)
                {
                    MessageBox.Show(FEx.Message);
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Re-enables Propagate and refreshes the text; the status bar is left as it was.
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }
        #endregion Parametric Study Data Points Menu Item

        #region Turn ON Image Save Menu Item

        /// <summary>
        /// Toggles SaveFrames and updates the menu caption to offer the opposite action. Blue marks
        /// saving as off and red as on, and the base-filename item is colored to match.
        /// </summary>
        private void turnONImageSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SaveFrames)
            {
                SaveFrames = false;
                turnONImageSaveToolStripMenuItem.Text = "Turn ON Image Save";
                turnONImageSaveToolStripMenuItem.ForeColor = Color.Blue;
                chooseBaseFilenameForFramesToolStripMenuItem.ForeColor = Color.Blue;
            }
            else
            {
                SaveFrames = true;
                turnONImageSaveToolStripMenuItem.Text = "Turn OFF Image Save";
                turnONImageSaveToolStripMenuItem.ForeColor = Color.Red;
                chooseBaseFilenameForFramesToolStripMenuItem.ForeColor = Color.Red;
            }
        }
        #endregion Turn ON /OFF Image Save

        /// <summary>
        /// Asks for a base filename for saved frames. The dialog result is not checked; instead
        /// FrameFileName changes only when a non-empty name comes back, so a cancel keeps the
        /// previous name.
        /// </summary>
        private void chooseBaseFilenameForFramesToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            SaveFileDialog fN = new SaveFileDialog();
            fN.ShowDialog();
            if (fN.FileName.Length > 0)
            {
                FrameFileName = fN.FileName;
            }

        }

        #region Turn Off Any Study that May Be On Menu
        /// <summary>
        /// Turns off the active study by setting its type to "None". When no study is active, only
        /// the text is refreshed.
        /// </summary>
        private void turnOffAnyStudyThatMayBeOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ParametricStudyType != "None")
            {
                ParametricStudyType = "None";
                // The menu caption changes to "Not Applicable". The data-points item is
                // re-enabled, undoing the lock set by the number-of-beamlets study.
                turnOffAnyStudyThatMayBeOnToolStripMenuItem.Text = "Not Applicable";
                parametricStudyDataPointsToolStripMenuItem.Enabled = true;
            }

            // ParamStudyData and button_Param_Study are left as they were; only the displayed text
            // is refreshed.
            displayTextOnMainWindow();
        }
        #endregion Turn off any study that may be on menu

        #region Vary Cn2 w/ Altitude Menu Item
        /// <summary>
        /// Sets source and target altitudes, the base Cn2 and the altitude model, and decides
        /// whether turbulence may vary along the path. It then adjusts the range, recomputes solver
        /// data and redraws the index image.
        /// </summary>
        private void varyCn2WithAltitudeToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // A running SPGD loop silently blocks the click; a paused loop shows a notice.
            if (SPGD && !Pause)
                return;

            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }

            // The EMA solver is refused before the dialog opens.
            if (SolutionType == EMA)
            {
                MessageBox.Show("You may not use this option with the EMA solution type.", Notice);
                return;
            }

            // The dialog is seeded with the current vary flag, altitudes, Cn2, model name and
            // table so it reopens with the existing setup.
            Turbulence Form1 = new Turbulence(AllowTurbulenceToVary, SourceAltitude, TargetAltitude, Cn2, TurbModel, TurbVsAlt);

            if (Form1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    SourceAltitude = Math.Abs(Convert.ToDouble(Form1.textBox_Source_Alt.Text));
                    TargetAltitude = Math.Abs(Convert.ToDouble(Form1.textBox_Target_Alt.Text));
                    Cn2 = Math.Abs(Convert.ToDouble(Form1.textBox_Turbulence.Text));

                    if (Form1.radioButton_Yes_Turb_Vary.Checked)
                    {
                        if ((SolutionType != HE_BPM) && (SolutionType != FFT_BPM) && (SolutionType != FD_BPM) && (SolutionType != EMA))
                        {
                            MessageBox.Show("You may not use this study with the currently-selected solution type.", Notice);
                            AllowTurbulenceToVary = false;
                        }

                        else if ((Math.Abs(SourceAltitude - TargetAltitude) < 1) || (Cn2 == 0))
                        {
                            AllowTurbulenceToVary = false;
                        }

                        else if ((Form1.radioButton_table.Checked) && MM.IsZero(ref Form1.turbVsAlt)) // i.e., no array exists
                        {
                            MessageBox.Show("The turbulence table does not exist. Please return to the turbulence versus altitude window and choose a turbulence table file.", Warning);
                            AllowTurbulenceToVary = false;
                        }
                        else
                        {
                            AllowTurbulenceToVary = true;
                        }

                    }
                    else
                    {
                        AllowTurbulenceToVary = false;
                    }

                    // The model is set from the dialog even when variation was turned off above.
                    if (Form1.radioButton_HV.Checked)
                    {
                        TurbModel = "H-V 57";
                    }

                    else // table method
                    {
                        TurbModel = "table";
                        // The table case takes the dialog's table and records its row count from
                        // dimension 0.
                        TurbVsAlt = Form1.turbVsAlt;
                        TurbTableLength = TurbVsAlt.GetLength(0); // number of rows
                    }

                    // The window check is run with a fixed Cn2 constant rather than the entered
                    // Cn2.
                    bool Flag = calWindowTooSmall(false, (SolutionType == HE_BPM), 0.00000000000000027);

                    // The range must cover the altitude change. Example: source 0 m, target 5000 m
                    // and Z 3000 m give Z = 5000. With Delta_z 10 this gives Nz = 500 steps;
                    // Convert.ToInt32 rounds any fractional step count to the nearest integer.
                    if (Math.Abs(TargetAltitude - SourceAltitude) > Z)
                    {
                        MessageBox.Show("You cannot have the change in altitude greater than the range, so I increased the range.");
                        Z = Math.Abs(TargetAltitude - SourceAltitude);
                        Nz = Convert.ToInt32(Z / Delta_z);
                    }

                    // Flags that new turbulence must be generated and disables both propagation
                    // buttons until the tail re-enables Propagate.
                    NeedNewTurbulence = true;
                    button_Propagate.Enabled = false;
                    button_PIB_Curve.Enabled = false;

                    // Only the HE BPM solver recomputes Q here.
                    if (SolutionType == HE_BPM)
                        Q = calculateQ(false, true); // compute Q each iteration if turbulence varies with z.

                    DrawIndexImage(true); // Draw the color/grayscale image of the index
                }

                catch (FormatException FEx)
                {
                    MessageBox.Show(FEx.Message);
                    // Any parse or other failure leaves variation turned off, though values
                    // assigned before the failure are kept.
                    AllowTurbulenceToVary = false;
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    AllowTurbulenceToVary = false;
                }
            }

            // Target-plane power is recomputed even when the dialog was cancelled, then the status
            // bar, Propagate and text are refreshed.
            findPowerInTargetPlane(Power);
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true; 
            displayTextOnMainWindow();
        }
        #endregion vary Cn2 with Altitude Menu Item

        #region Freeze Turbulence Menu Item
        /// <summary>
        /// Toggles frozen turbulence. Freezing stops the propagation timer and forces a plain
        /// single-average run with no study or SPGD. Unfreezing only clears the flag and asks for
        /// new turbulence.
        /// </summary>
        private void freezeTurbulenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A running SPGD loop silently blocks the click; a paused loop gets a notice.
            if (SPGD && !Pause)
                return;

            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }

            if (!FreezeTurbulence)
            {
                FreezeTurbulence = true;
                freezeTurbulenceToolStripMenuItem.Text = "Unfreeze Turbulence";

                timer_Propagation.Enabled = false; // Stop trying to propagate every 50 ms since m_bitmap1 will not update then.
                ParametricStudyType = "None"; radioButton_SPGD_No.Checked = true; Averages = 1; label_Averages.Text = "1"; // No studies should be running and no averaging.
                // Clearing NeedNewTurbulence keeps the current turbulence for later runs.
                NeedNewTurbulence = false;
            }
            else
            {
                // Unfreezing does not restart the timer or restore the previous study, SPGD choice
                // or averages.
                FreezeTurbulence = false;
                freezeTurbulenceToolStripMenuItem.Text = "Freeze Turbulence";
                NeedNewTurbulence = true;
            }

            // The frozen-turbulence label is shown exactly when turbulence is frozen.
            label_Frozen_Turb.Visible = FreezeTurbulence;
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
        }

        #endregion Freeze Turbulence Menu Item

        #region Purchase License Menu Item

        /// <summary>
        /// Checks a registration code and, on a match, stores it and unlocks the advanced menus.
        /// The click is ignored while SPGD is running and not paused.
        /// </summary>
        private void purchaseLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD && !Pause)
                return;

            Registration_Code Form1 = new Registration_Code();

            if (Form1.ShowDialog() == DialogResult.OK)
            {
                // One message covers both a wrong code and any exception, so the user cannot tell
                // which happened.
                string ErrorMessage = "The code was incorrect or there was an error. Please try again or contact Dr. Reyes at jreyes@mail.example for assistance.";
                try
                {
                    Hard_Drive HD = new Hard_Drive();
                    // The expected code is built from the C drive's serial, processed by
                    // Hard_Drive, with LicenseCodeEnd appended. It must match the entered text
                    // exactly, including case.
                    string CompareCode = HD.getHDSerialCode(HD.GetHDDSerialNumber("C")) + LicenseCodeEnd;
                    string CodeFromPurchase = Form1.textBox_code.Text;

                    if (CompareCode == CodeFromPurchase)
                    {
                        // The matching code is written to LicenseCodeFile with ".TXT" appended,
                        // replacing any earlier contents.
                        using (StreamWriter outputFile = new StreamWriter(LicenseCodeFile + ".TXT"))
                        {
                            outputFile.WriteLine(CompareCode);
                            outputFile.Close();
                        }

                        // Registration enables random inputs, parametric studies, altitude-varying
                        // Cn2 and freeze-turbulence menus, then hides the purchase item.
                        Registered = true;
                        useRandomInputsToolStripMenuItem.Enabled = true;
                        parametricStudiesToolStripMenuItem1.Enabled = true;
                        varyCn2WithAltitudeToolStripMenuItem.Enabled = true;
                        freezeTurbulenceToolStripMenuItem.Enabled = true;

                        purchaseLicenseToolStripMenuItem.Visible = false;
                    }

                    else
                    {
                        MessageBox.Show(ErrorMessage);
                    }
                }

                catch
                {
                    // Any failure, including reading the drive serial or writing the file, shows
                    // the same error and leaves the program unregistered.
                    MessageBox.Show(ErrorMessage);
                }
            }
        }
        #endregion Purchase License Menu Item

        #region About Menu Item
        /// <summary>
        /// Shows a fixed about text in a message box.
        /// </summary>
        private void AboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Harmonic-expansion Wave-optic Propagator (HeWoP) for free space, Version 5, was written by Dr. Jordan Reyes (2011, Northwind Optics). All rights are reserved. You may use the basic version without payment and share copies with others but you may not charge others for the software. If you want to use the advanced options for random inputs and parametric studies you must purchase a license from the author. If you have questions contact the author at E-mail: jreyes@mail.example or jordan.reyes@northwindoptics.example. The author assumes no liability for damages that may occur due to use of this software. An optical waveguide version is also available that is useful for wave propagation in standard or photonic crystal fibers. Download copies of both at www.northwindoptics.example.");
        }

        #endregion About Menu Item

        #region Help Menu Item
        /// <summary>
        /// Shows a fixed message pointing to where the manual can be downloaded.
        /// </summary>
        private void helpToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Download the manual in PDF format from www.northwindoptics.example");
        }
        #endregion Help Menu Item
    }
}
