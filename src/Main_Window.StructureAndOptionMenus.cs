/*
 * Menu handlers that let the user pick a beamlet layout (three-element, ring of fire, rectangular,
 * hexagonal), edit the propagation settings, and set advanced options such as the target bucket,
 * manual Q, random noise and the aperture-jitter study. Each click handler opens a modal dialog
 * built from the form's current shared fields. Only when that dialog returns OK does the handler
 * parse its controls back into those fields, applying Math.Abs to most numeric entries. The
 * structure handlers then call Initialize(false), then AdjustNz, and clear UsingImportedField. The
 * propagation handler instead regenerates noise, turbulence and the index image depending on which
 * settings changed. Most handlers disable button_Propagate while a dialog is handled and re-enable
 * it at the end, whether the dialog was accepted, cancelled or failed to parse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Main_Window : Form
    {
        /// <summary>
        /// Sets up the three-element layout: it reads pitch, subaperture radius and waist radius,
        /// chooses flat-top or Gaussian beamlets and the focus mode, and tags the layout with
        /// BeamletRings = -1 and no obscuration before rebuilding through Initialize.
        /// </summary>
        private void threeElementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // While SPGD runs unpaused the click is ignored silently; when paused, the next branch
            // explains why the dialog stays closed, so the dialog only opens with SPGD off.
            if (SPGD && !Pause) return;
            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }
            // Disabled while the dialog is handled; the tail of the method re-enables it on every
            // path that reaches it, including Cancel and parse errors.
            button_Propagate.Enabled = false;
            // The dialog is built from the current shared fields, so it opens on the existing
            // layout and Cancel changes none of them.
            ThreeElementArray ThreeElementSubDialog = new ThreeElementArray(Pitch, SubapertureRadius, BeamletType, WaistRadius, FocusBeam, FocusType,
                RadialVectorLen, AngleVectorLen, RadialVector, AngleVector, Max_Radius, DisplayType, LinearIntensity, ManSpotSize, MaxStrehlPhaseChanges);
            if (ThreeElementSubDialog.ShowDialog() == DialogResult.OK)
            {
                // FirstLoop is set before parsing, so it stays set even if a later parse throws.
                FirstLoop = true;
                // A parse failure throws out of this block: fields assigned before the failing one
                // keep their new values, while the remaining assignments, Initialize and AdjustNz
                // are skipped.
                try
                {
                    // Cleared for this layout; among these handlers only the hexagonal one can set
                    // PistonActuators nonzero.
                    PistonActuators = 0;
                    Pitch = Math.Abs(double.Parse(ThreeElementSubDialog.textBox_Pitch.Text));
                    SubapertureRadius = Math.Abs(double.Parse(ThreeElementSubDialog.textBox_Radius_of_Subapertures.Text)); //in meters
                    WaistRadius = Math.Abs(double.Parse(ThreeElementSubDialog.textBox_Beamlet_Radius.Text));
                    // If neither beamlet-type radio is checked, BeamletType keeps its previous
                    // value.
                    if (ThreeElementSubDialog.radioButton_FlatTop.Checked) BeamletType = FlatTopCircular;
                    else if (ThreeElementSubDialog.radioButton_Gaussian.Checked) BeamletType = GaussianCircular;
                    // FocusBeam follows only the Yes radio; FocusType below is chosen as Full or
                    // PistonTilt independently of it.
                    FocusBeam = ThreeElementSubDialog.radioButton_focus_Yes.Checked;
                    if (ThreeElementSubDialog.radioButton_Full_Focus.Checked) FocusType = Full;
                    else FocusType = PistonTilt;
                    // Pitch is clamped upward relative to the radius: with SubapertureRadius 0.05
                    // the threshold is 0.09995, so a pitch of 0.09 becomes 0.1 while 0.0999 is
                    // left alone.
                    if (Pitch < 1.999 * SubapertureRadius) { Pitch = 2.0 * SubapertureRadius; MessageBox.Show("Pitch was too small so I adjusted it.", Notice); }
                    // The outer extent is estimated as SubapertureRadius + 0.57735 * Pitch and
                    // compared with 90% and 10% of Max_Radius; e.g. radius 0.04 and pitch 0.1 give
                    // about 0.0977, which triggers the enlarge warning when Max_Radius is 0.1
                    // (limit 0.09). Both checks only warn; the values are kept.
                    if (SubapertureRadius + Pitch * 0.57735 > Max_Radius * 0.9)
                    {
                        MessageBox.Show(YouShouldIncreaseTheCalculationWindowRadiusSizeForBestAccuracy, Warning);
                    }
                    else if (SubapertureRadius + Pitch * 0.57735 < Max_Radius * 0.1)
                    {
                        MessageBox.Show(YouShouldDecreaseTheCalculationWindowRadiusSizeForBestAccuracy, Warning);
                    }
                    // BeamletRings = -1 tags the three-element layout; the ring-of-fire handler
                    // uses -2, and the hexagonal handler stores a real ring count and maps
                    // negatives to 0 before preloading its dialog.
                    BeamletRings = -1;
                    Obscuration = false;
                    // Initialize runs only after every structure field is assigned, and AdjustNz
                    // follows it.
                    Initialize(false);
                    AdjustNz(); UsingImportedField = false;
                }//end try
                catch (FormatException FormatError) { MessageBox.Show(FormatError.Message); }
                catch (Exception Error) { MessageBox.Show(Error.Message); }
            }//end step 3 ok
            // These refresh calls run after OK, Cancel or a parse error alike.
            this.isRangeTooShort();
            this.displayTextOnMainWindow();
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
        }//end 3ele subap menu item click

        /// <summary>
        /// Sets up a ring of Gaussian beamlets: the parsed beamlet count also becomes N, and the
        /// layout is tagged BeamletRings = -2 with obscuration and piston actuators off.
        /// </summary>
        private void ringOfFireToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD && !Pause) return;
            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }
            // This layout takes no pitch value, and the handler returns here before disabling
            // button_Propagate, so nothing needs restoring.
            if (ParametricStudyType == PIBvsPitch) { MessageBox.Show("The parametric study type you have selected cannot be used with the Ring of Fire subaperture structure.", Notice); return; }
            button_Propagate.Enabled = false;
            RingOfFire RoFSubDialog = new RingOfFire(SubapertureRadius, BeamletType, WaistRadius, FocusBeam, FocusType,
                RadialVectorLen, AngleVectorLen, RadialVector, AngleVector, Max_Radius, DisplayType,
                LinearIntensity, ManSpotSize, RoF_Beamlets, RoF_Radius);
            if (RoFSubDialog.ShowDialog() == DialogResult.OK)
            {
                FirstLoop = true;
                try
                {
                    SubapertureRadius = Math.Abs(double.Parse(RoFSubDialog.textBox_Radius_of_Subapertures.Text)); //in meters
                    // The waist radius comes from the Gaussian radius box; the beamlet type is
                    // forced to Gaussian below regardless of the previous BeamletType.
                    WaistRadius = Math.Abs(double.Parse(RoFSubDialog.textBox_Gaussian_Radius.Text));
                    RoF_Radius = Math.Abs(double.Parse(RoFSubDialog.textBox_Ring_Radius.Text));
                    // Math.Abs turns a negative count positive; the same count is copied into N on
                    // the next lines.
                    RoF_Beamlets = Math.Abs(int.Parse(RoFSubDialog.textBox_RoF_beamlets.Text));
                    FocusBeam = RoFSubDialog.radioButton_focus_Yes.Checked;
                    BeamletType = GaussianCircular; N = RoF_Beamlets;
                    BeamletRings = -2;
                    Obscuration = false;
                    PistonActuators = 0;
                    if (RoFSubDialog.radioButton_Full_Focus.Checked) FocusType = Full;
                    else FocusType = PistonTilt;
                    // The extent here is ring radius plus one subaperture radius; e.g. RoF_Radius
                    // 0.2 and SubapertureRadius 0.05 give 0.25, which warns to enlarge when
                    // Max_Radius is below about 0.278 and to shrink when it exceeds 2.5.
                    if (SubapertureRadius + RoF_Radius > Max_Radius * 0.9)
                    {
                        MessageBox.Show(YouShouldIncreaseTheCalculationWindowRadiusSizeForBestAccuracy, Warning);
                    }
                    else if (SubapertureRadius + RoF_Radius < Max_Radius * 0.1)
                    {
                        MessageBox.Show(YouShouldDecreaseTheCalculationWindowRadiusSizeForBestAccuracy, Warning);
                    }
                    Initialize(false);
                    AdjustNz(); UsingImportedField = false;
                }//end try
                catch (FormatException FormatError) { MessageBox.Show(FormatError.Message); }
                catch (Exception Error) { MessageBox.Show(Error.Message); }
            }//end ok
            this.isRangeTooShort();
            this.displayTextOnMainWindow();
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
        }//end ring of fire

        /// <summary>
        /// Sets up rectangular beamlets from a count and ten coordinate pairs held in RectCoord,
        /// choosing flat-top rectangles or planar-waveguide beamlets.
        /// </summary>
        private void rectangularBeamletsToolStripMenuItem_Click(object sender, EventArgs e)//7-18-2024 : Update
        {
            if (SPGD && !Pause) return;
            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }
            // Both the pitch study and the beamlet-count studies are rejected before the dialog
            // opens; the count study is matched both as PIBvsN and as the literal "Bucket Power vs
            // N".
            if (ParametricStudyType == PIBvsPitch)//don't see how this can work
            {
                MessageBox.Show("This beam structure cannot be used with the PIB vs Pitch parametric study,", Warning);
                return;
            }
            if (ParametricStudyType == PIBvsN || ParametricStudyType == "Bucket Power vs N")//don't see how this can work
            {
                MessageBox.Show("This beam structure cannot be used with the PIB vs Number of Beamlets parametric study,", Warning);
                return;
            }
            button_Propagate.Enabled = false;
            Structure_Rectangular RectangularSubDialog = new Structure_Rectangular(RadialVectorLen, AngleVectorLen, RadialVector, AngleVector, Max_Radius, RectCoord, Rect_Subapertures,
            RectWidth, RectHeight, FocusBeam, DisplayType, LinearIntensity, ManSpotSize, MaxStrehlPhaseChanges, N, WaistRadius, BeamletType);
            if (RectangularSubDialog.ShowDialog() == DialogResult.OK)
            {
                FirstLoop = true;
                try
                {
                    PistonActuators = 0;
                    // The count comes from a NumericUpDown, so its own Minimum and Maximum bound
                    // it; all ten coordinate pairs are parsed whatever the count.
                    Rect_Subapertures = Convert.ToInt32(RectangularSubDialog.numericUpDown_Rect_Subapertures.Value);
                    FocusBeam = RectangularSubDialog.radioButton_focus_Yes.Checked;
                    RectWidth = Math.Abs(double.Parse(RectangularSubDialog.textBox_Width.Text)); RectHeight = Math.Abs(double.Parse(RectangularSubDialog.textBox_Height.Text));
                    // Coordinates skip Math.Abs, so negative offsets are kept; a blank or
                    // malformed box throws FormatException and leaves the later pairs unchanged.
                    RectCoord[0].Xr = double.Parse(RectangularSubDialog.textBox_X0.Text); RectCoord[0].Yr = double.Parse(RectangularSubDialog.textBox_Y0.Text);
                    RectCoord[1].Xr = double.Parse(RectangularSubDialog.textBox_X1.Text); RectCoord[1].Yr = double.Parse(RectangularSubDialog.textBox_Y1.Text);
                    RectCoord[2].Xr = double.Parse(RectangularSubDialog.textBox_X2.Text); RectCoord[2].Yr = double.Parse(RectangularSubDialog.textBox_Y2.Text);
                    RectCoord[3].Xr = double.Parse(RectangularSubDialog.textBox_X3.Text); RectCoord[3].Yr = double.Parse(RectangularSubDialog.textBox_Y3.Text);
                    RectCoord[4].Xr = double.Parse(RectangularSubDialog.textBox_X4.Text); RectCoord[4].Yr = double.Parse(RectangularSubDialog.textBox_Y4.Text);
                    RectCoord[5].Xr = double.Parse(RectangularSubDialog.textBox_X5.Text); RectCoord[5].Yr = double.Parse(RectangularSubDialog.textBox_Y5.Text);
                    RectCoord[6].Xr = double.Parse(RectangularSubDialog.textBox_X6.Text); RectCoord[6].Yr = double.Parse(RectangularSubDialog.textBox_Y6.Text);
                    RectCoord[7].Xr = double.Parse(RectangularSubDialog.textBox_X7.Text); RectCoord[7].Yr = double.Parse(RectangularSubDialog.textBox_Y7.Text);
                    RectCoord[8].Xr = double.Parse(RectangularSubDialog.textBox_X8.Text); RectCoord[8].Yr = double.Parse(RectangularSubDialog.textBox_Y8.Text);
                    RectCoord[9].Xr = double.Parse(RectangularSubDialog.textBox_X9.Text); RectCoord[9].Yr = double.Parse(RectangularSubDialog.textBox_Y9.Text);
                    // Focus type is fixed to Full for rectangles regardless of the earlier
                    // FocusType.
                    FocusType = Full;//for now - no piston_tilt
                    if (RectangularSubDialog.radioButton_PW_No.Checked)
                    {
                        BeamletType = FlatTopRectangular;
                    }
                    else
                    {
                        // Only the planar-waveguide choice reads a waist radius; the flat-top path
                        // keeps the previous WaistRadius.
                        BeamletType = PlanarWaveguide;
                        WaistRadius = double.Parse(RectangularSubDialog.textBox_WaistRadius.Text);
                    }
                    Initialize(false);
                    AdjustNz(); UsingImportedField = false;
                }//end try
                catch (FormatException FormatError) { MessageBox.Show(FormatError.Message); }
                catch (Exception Error) { MessageBox.Show(Error.Message); }
            }//end ok
            this.isRangeTooShort();
            this.displayTextOnMainWindow();
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
        }//end rect

        /// <summary>
        /// Sets up hexagonal beamlets, including semi-hexagonal variants, central obscuration,
        /// piston actuators and actuator parameters, then rebuilds the field.
        /// </summary>
        private void hexagonalBeamletsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD && !Pause) return;
            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }
            // The dialog's ring control receives at least 0 because the other layouts store
            // negative tags in BeamletRings.
            int hexRings = BeamletRings;
            if (BeamletRings < 0) hexRings = 0;
            button_Propagate.Enabled = false;
            Structure_HexBeamlets HexBeam = new Structure_HexBeamlets(hexRings, BeamletRingsInObscuration, Pitch, HexApertureWidth, HexLensDiameter, BeamletType, WaistRadius,
            FocusBeam, FocusType, RadialVectorLen, AngleVectorLen, RadialVector, AngleVector, Max_Radius, Obscuration, ObscurationRadius, DisplayType, LinearIntensity,
            PistonActuators, ActuatorSD, ActuatorPitch, ManualActuatorValues, ManSpotSize, MaxStrehlPhaseChanges, N);
            if (HexBeam.ShowDialog() == DialogResult.OK)
            {
                FirstLoop = true;
                try
                {
                    BeamletRings = Convert.ToInt32(HexBeam.numericUpDown_Rings.Value);
                    // The obscured-ring count is read from a dialog property rather than from a
                    // control.
                    BeamletRingsInObscuration = HexBeam.beamletRingsInObscuration;
                    Pitch = Math.Abs(double.Parse(HexBeam.textBox_Pitch.Text)); //in meters
                    HexApertureWidth = Math.Abs(double.Parse(HexBeam.textBox_Width_of_Subapertures.Text)); //in meters
                    WaistRadius = Math.Abs(double.Parse(HexBeam.textBox_Beamlet_Radius.Text)); //in meters
                    HexLensDiameter = Math.Abs(double.Parse(HexBeam.textBox_SemiHexLensDiameter.Text)); //in meters
                    ObscurationRadius = Math.Abs(double.Parse(HexBeam.textBox_OC_radius.Text));
                    ActuatorPitch = Math.Abs(double.Parse(HexBeam.textBox_ActuatorPitch.Text));
                    ActuatorSD = Math.Abs(double.Parse(HexBeam.textBox_ActuatorSD.Text));
                    // ManualActuatorValues is the inverse of the automatic-AO radio.
                    if (HexBeam.radioButton_YesAutoAO.Checked) ManualActuatorValues = false; else ManualActuatorValues = true;
                    if (HexBeam.radioButton_beamletType_FlatTop.Checked) BeamletType = FlatTopHex;
                    else if (HexBeam.radioButton_beamletType_Gaussian.Checked) BeamletType = GaussianHex;
                    // The semi-hex choice overrides the flat-top/Gaussian pick: 1 ring gives
                    // GaussianSemiHex7, 2 rings give GaussianSemiHex19, and any other count gives
                    // GaussianSemiHex3 with BeamletRings forced to -1, so that case falls into the
                    // piston-actuator selection below.
                    if (HexBeam.radioButton_SemiHexYes.Checked && BeamletRings == 1) BeamletType = GaussianSemiHex7;
                    else if (HexBeam.radioButton_SemiHexYes.Checked && BeamletRings == 2) BeamletType = GaussianSemiHex19;
                    else if (HexBeam.radioButton_SemiHexYes.Checked) { BeamletType = GaussianSemiHex3; BeamletRings = -1; }
                    // This check needs the final BeamletType, so it must stay after the semi-hex
                    // override; it resets the study to "None" rather than refusing the layout.
                    if (ParametricStudyType == PIBvsN && IF.isSemiHexSubaperture(BeamletType))
                    {
                        MessageBox.Show("The " + PIBvsN + " parametric study will not work with semi-hexagonal subapertures.", Notice);
                        ParametricStudyType = "None";
                    }
                    // Applies only to semi-hex lenses; e.g. width 0.1 with a lens diameter of 0.08
                    // becomes 0.13.
                    if (HexLensDiameter < HexApertureWidth && HexBeam.radioButton_SemiHexYes.Checked) { MessageBox.Show("Lens diameter was less than the hexagonal width so I ajusted it.", Warning); HexLensDiameter = HexApertureWidth * 1.3; }
                    FocusBeam = HexBeam.radioButton_focus_Yes.Checked;
                    if (HexBeam.radioButton_Full_Focus.Checked) FocusType = Full;
                    else FocusType = PistonTilt;
                    // Piston actuators come from the radios only when BeamletRings is 0 or
                    // negative; with any positive ring count they are cleared whatever radio is
                    // checked.
                    if (BeamletRings > 0) { PistonActuators = 0; }
                    else
                    {
                        if (HexBeam.radioButton_DM0.Checked) PistonActuators = 0;
                        else if (HexBeam.radioButton_DM7.Checked) PistonActuators = 7;
                        else if (HexBeam.radioButton_DM19.Checked) PistonActuators = 19;
                        else if (HexBeam.radioButton_DM37.Checked) PistonActuators = 37;
                        else if (HexBeam.radioButton_DM61.Checked) PistonActuators = 61;
                        else if (HexBeam.radioButton_DM91.Checked) PistonActuators = 91;
                        else PistonActuators = 0;
                    }
                    // With a ring count other than 0 the pitch is raised to 1.009 times the width;
                    // a width of 0.1 sets a floor of 0.1009.
                    if (Pitch < 1.009 * HexApertureWidth && BeamletRings != 0) { Pitch = 1.009 * HexApertureWidth; MessageBox.Show("Pitch was too small so I adjusted it.", Notice); }
                    Obscuration = HexBeam.radioButton_CO_Yes.Checked;
                    // The extent is half the width plus pitch times rings; e.g. width 0.1, pitch
                    // 0.11 and 3 rings give 0.38. The enlarge warning requires at least one ring,
                    // while the shrink test runs for any count.
                    if (BeamletRings > 0 && HexApertureWidth / 2 + Pitch * BeamletRings > Max_Radius * 0.9)
                    {
                        MessageBox.Show(YouShouldIncreaseTheCalculationWindowRadiusSizeForBestAccuracy, Warning);
                    }
                    else if (HexApertureWidth / 2 + Pitch * BeamletRings < Max_Radius * 0.1)
                    {
                        MessageBox.Show(YouShouldDecreaseTheCalculationWindowRadiusSizeForBestAccuracy, Warning);
                    }
                    Initialize(false);
                    AdjustNz(); UsingImportedField = false;
                }//end try
                catch (FormatException FormatError) { MessageBox.Show(FormatError.Message); }
                catch (Exception Error) { MessageBox.Show(Error.Message); }
            }//end ok
            this.isRangeTooShort();
            this.displayTextOnMainWindow();
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
        }//end hex

        /// <summary>
        /// Edits range Z, step Delta_z, Cn2, averages and coherence. It reconciles them with the
        /// solution type, altitude profile and target window, then regenerates whatever depends on
        /// the values that changed.
        /// </summary>
        private void step3ToolStripMenuItem_Click(object sender, EventArgs e)  //Sub to re-calculate limits and spacings and number of Gaussian beams (if necessary) after making a change to any input paramter.
        {
            if (SPGD && !Pause) return;
            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }
            // Returns with a warning while turbulence is frozen, before any value is snapshotted
            // or the dialog opens.
            if (FreezeTurbulence)
            {
                MessageBox.Show(PleaseUnfreezeTurbulenceBeforeUsingThisOption, Warning);
                return;
            }
            // Snapshot of the old values; the second try block compares against them to decide
            // whether to rebuild the focused input field, turbulence and the index image.
            double oldCn2 = Cn2; double oldZ = Z; double oldDelta_z = Delta_z; bool oldCoherent = Coherent;
            step3ToolStripMenuItem.BackColor = Color.DarkGray;
            Propagate PropSubDialog = new Propagate(Z, Delta_z, Cn2, Averages, Registered, SPGD, Coherent);
            if (PropSubDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Disabled only after OK; the end of the method re-enables it on every path.
                    button_Propagate.Enabled = false;
                    Delta_z = Math.Abs(double.Parse(PropSubDialog.textBox_Prop_Step_Size.Text)); //in meters
                    Z = Math.Abs(double.Parse(PropSubDialog.textBox_Prop_Distance.Text)); //in meters (should be no greater than 200,000 meters).
                    // Math.Abs keeps Cn2 non-negative, so Cn2 == 0 is the only turbulence-off case
                    // tested below.
                    Cn2 = Math.Abs(double.Parse(PropSubDialog.textBox_Cn2.Text));
                    Averages = Convert.ToInt32(PropSubDialog.numericUpDown_MCA.Value);
                    Coherent = PropSubDialog.radioButton_Coherent_Yes.Checked;
                    if (Cn2 == 0) FreezeTurbulence = false;
                    // Under SPGD without random noise the average count is forced to 1.
                    if (SPGD && Averages > 1 && !RandomNoise) { Averages = 1; }
                    if (Cn2 == 0 && AllowTurbulenceToVary) { AllowTurbulenceToVary = false; MessageBox.Show("Since turbulence strength is zero I turned off the option to allow turbulence to vary with altitude.", Notice); }
                    // Only HE_BPM, FFT_BPM, FD_BPM and EMA keep a nonzero Cn2; any other solution
                    // type zeroes it with a notice.
                    if (SolutionType != HE_BPM && SolutionType != FFT_BPM && SolutionType != FD_BPM && SolutionType != EMA)
                    {
                        if (Cn2 > 0)
                        {
                            MessageBox.Show("You may not use turbulence with the currently-selected solution type.", Notice);
                            Cn2 = 0;
                        }
                    }
                    // If the altitude span exceeds the range, the range is lengthened to the span
                    // and the step count recomputed; e.g. altitudes 0 and 12000 with Z 10000 and
                    // Delta_z 200 give Z 12000 and Nz 60. Convert.ToInt32 rounds to the nearest
                    // integer, ties to even.
                    if (AllowTurbulenceToVary && Math.Abs(TargetAltitude - SourceAltitude) > Z)
                    {
                        MessageBox.Show("You cannot have the change in altitude greater than the range, so I increased the range.");
                        Z = Math.Abs(TargetAltitude - SourceAltitude);
                        Nz = Convert.ToInt32(Z / Delta_z);
                    }
                    double[] OtherSpotRadius;
                    // For a range study the spot radius is evaluated at MaxRange so the whole
                    // sweep is checked; otherwise at Z. If either returned radius exceeds twice
                    // Max_RadiusAtTarget, the parametric study is turned off and its button
                    // disabled.
                    if (ParametricStudyType == PIBvsRange) OtherSpotRadius = BeamSpotRadius(MaxRange, MaxRange, true);
                    else OtherSpotRadius = BeamSpotRadius(Z, Z, true);
                    if (OtherSpotRadius[0] > 2 * Max_RadiusAtTarget || OtherSpotRadius[1] > 2 * Max_RadiusAtTarget)
                    {
                        MessageBox.Show("Spot size will be larger than target window. Please choose a lower turbulence level, larger target calculation window, or shorter range.", Warning);
                        ParametricStudyType = "None"; button_Param_Study.Enabled = false;
                    }
                    if (Cn2 == 0) freezeTurbulenceToolStripMenuItem.Enabled = false;
                    else freezeTurbulenceToolStripMenuItem.Enabled = true;
                }//end try
                catch (FormatException FormatError) { MessageBox.Show(FormatError.Message); }
                catch (Exception Error) { MessageBox.Show(Error.Message); }
                // This second block runs even if the first one threw, working with whatever values
                // were assigned before the failure.
                try
                {
                    AdjustNz();
                    // isRangeTooShort runs here only for the Fraunhofer and Fresnel solution
                    // types.
                    if (SolutionType == Fraunhofer || SolutionType == Fresnel)
                    {
                        isRangeTooShort();
                    }
                    // When the range changed, the beam is focused and SPGD is off, the noise
                    // vectors are regenerated and, for a generated rather than imported field, the
                    // input field is rebuilt.
                    if (FocusBeam && oldZ != Z && !SPGD)
                    {
                        GenerateNoiseVectors();
                        if (!UsingImportedField) createInputField(-1, true, FocusBeam);//only run if focused
                    }
                    // Any change in Cn2, Z, Delta_z or coherence outside SPGD first recomputes Q
                    // for HE_BPM with a generated field, then builds new turbulence with that Q,
                    // so the recomputation must precede generateNewTurbulence.
                    if ((oldCn2 != Cn2 || oldZ != Z || oldDelta_z != Delta_z || oldCoherent != Coherent) && !SPGD)
                    {
                        this.Invalidate();
                        if (SolutionType == HE_BPM && !UsingImportedField)
                        {
                            Q = calculateQ(false, true);
                        }
                        generateNewTurbulence(Q, true);
                    }
                    // Outside SPGD the index image and output are always redrawn; under SPGD only
                    // when coherence flipped.
                    if (!SPGD || (SPGD && Coherent != oldCoherent))//regenerate
                    {
                        DrawIndexImage(true); clearOutput();
                        FirstLoop = true;
                    }
                }//end try
                catch (FormatException FormatError)
                {
                    // On failure the range settings fall back to a consistent set: 10000 / 200 =
                    // 50 steps.
                    Delta_z = 200; Z = 10000; Nz = 50;
                    MessageBox.Show(FormatError.Message);
                }
                catch (Exception Error)
                {
                    Delta_z = 200; Z = 10000; Nz = 50;
                    MessageBox.Show(Error.Message);
                }
                // Marked unsaved on every OK, even when parsing failed.
                ProjectSaved = false;
            }//end step 3 ok
            // Power in the target plane and the display are refreshed after Cancel as well.
            findPowerInTargetPlane(Power);
            this.displayTextOnMainWindow();
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
        }//end step 3 Click

        /// <summary>
        /// Refreshes the enabled state and captions of the advanced-options submenu each time it
        /// opens. The blocks overwrite one another in order: the frozen-turbulence block re-sets
        /// manualQToolStripMenuItem, and the unregistered block runs last, so its disables take
        /// precedence over everything before it.
        /// </summary>
        private void AdvOptToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            AdvOptToolStripMenuItem.BackColor = Color.DarkGray;

            // Data-point settings are disabled for the beamlet-count studies, matched both as
            // PIBvsN and as the literal "Bucket Power vs N".
            if (ParametricStudyType == PIBvsN || ParametricStudyType == "Bucket Power vs N") parametricStudyDataPointsToolStripMenuItem.Enabled = false; else parametricStudyDataPointsToolStripMenuItem.Enabled = true;

            if (SolutionType != HE_BPM) manualQToolStripMenuItem.Enabled = false; else manualQToolStripMenuItem.Enabled = true;

            if (Cn2 == 0) freezeTurbulenceToolStripMenuItem.Enabled = false;
            else freezeTurbulenceToolStripMenuItem.Enabled = true;

            if (ParametricStudyType != "None")//allow turn off for any study
            {
                turnOffAnyStudyThatMayBeOnToolStripMenuItem.Text = "Turn OFF Parametric Study";//3-8-2024 : Update
                turnOffAnyStudyThatMayBeOnToolStripMenuItem.ForeColor = Color.Red;
            }
            else
            {
                turnOffAnyStudyThatMayBeOnToolStripMenuItem.Text = "Not Applicable";
                turnOffAnyStudyThatMayBeOnToolStripMenuItem.ForeColor = Color.Blue;
            }//end if

            if (SaveFrames) turnONImageSaveToolStripMenuItem.Text = "Turn OFF Image Save";
            else turnONImageSaveToolStripMenuItem.Text = "Turn ON Image Save";

            if (FreezeTurbulence)//don't allow any changes to Q, env, param study or random noise if turbulence is frozen - may be able to allow one more Q number later but could cause weird behavior
            {//the issue is that if the user increases Q, a whole new random Fried environment is generated, which messes everything up
                manualQToolStripMenuItem.Enabled = false;
                resolutionToolStripMenuItem.Enabled = false;
                varyCn2WithAltitudeToolStripMenuItem.Enabled = false;
                parametricStudiesToolStripMenuItem1.Enabled = false;
                useRandomInputsToolStripMenuItem.Enabled = false;
            }
            else
            {
                manualQToolStripMenuItem.Enabled = true;
                resolutionToolStripMenuItem.Enabled = true;
                varyCn2WithAltitudeToolStripMenuItem.Enabled = true;
                parametricStudiesToolStripMenuItem1.Enabled = true;
                useRandomInputsToolStripMenuItem.Enabled = true;
            }//end if else

            if (!Registered)//turn off options that don't work in unregistered copy
            {
                useRandomInputsToolStripMenuItem.Enabled = false;
                parametricStudiesToolStripMenuItem1.Enabled = false;
                varyCn2WithAltitudeToolStripMenuItem.Enabled = false;
                freezeTurbulenceToolStripMenuItem.Enabled = false;
            }
        }//end advanced options menu open

        /// <summary>
        /// Sets the manual target bucket (a flag, two spot diameters and an X offset), then
        /// recomputes spot size and power in the lobe.
        /// </summary>
        private void chooseTargetBucketSizeToolStripMenuItem_Click(object sender, EventArgs e)  //manual spot size 
        {
            // Unlike the structure handlers, a paused SPGD run is let through with no notice.
            if (SPGD && !Pause) return;//testing....purpose is to freeze calculations and screen while conducting a test
            ManualSpotSize ManualSpotSizeSubDialog = new ManualSpotSize(ManSpotSize, this.ManualSpotSize, BucketXOffset);
            if (ManualSpotSizeSubDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    FirstLoop = true;
                    ManSpotSize = ManualSpotSizeSubDialog.radioButton_ManSpotSize_Y.Checked;
                    // Both diameters pass through Math.Abs, so only zero reaches the check below
                    // as non-positive; the offset keeps its sign.
                    this.ManualSpotSize[0] = Math.Abs(double.Parse(ManualSpotSizeSubDialog.textBox_SpotDiameter0.Text)); //in meters
                    this.ManualSpotSize[1] = Math.Abs(double.Parse(ManualSpotSizeSubDialog.textBox_SpotDiameter1.Text)); //in meters
                    BucketXOffset = double.Parse(ManualSpotSizeSubDialog.textBox_Offset.Text); //in meters                                                                                                                                  
                    // With manual sizing on and either diameter zero, manual sizing is turned off
                    // and both diameters are reset to 0.
                    if ((this.ManualSpotSize[0] <= 0 || this.ManualSpotSize[1] <= 0) && ManSpotSize)
                    {
                        ManSpotSize = false;
                        MessageBox.Show("The spot size is less than or equal to zero! You may want to change it.", Warning);
                        this.ManualSpotSize[1] = 0; this.ManualSpotSize[0] = 0;
                    }//end if
                    ProjectSaved = false;
                    FirstLoop = true;
                    // Recomputes from the current intensity and then disables the parametric study
                    // button; the bucket is redrawn only when DisplayBucket is set.
                    findAndDisplaySpotSizeAndPowerInLobe(ref OutXYIntensity, true);
                    button_Param_Study.Enabled = false;
                    if (DisplayBucket) displayBucket(1);
                }//end try
                catch (Exception Error) { MessageBox.Show(Error.Message); }
                ProjectSaved = false;
            }
        }//end Manual Spot Size

        /// <summary>
        /// Lets the user fix Q or return to the computed value. With a fixed Q the coefficient
        /// arrays are re-dimensioned for Q before being filled, either with new turbulence when Cn2
        /// &gt; 0 or with turbulence-free coefficients.
        /// </summary>
        private void manualQToolStripMenuItem_Click(object sender, EventArgs e)    //sub for manual resolution
        {
            // Refused under SPGD even when paused.
            if (SPGD)
            {
                MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                return;
            }
            // The dialog receives MaxQ as well as the current Q and the manual flag.
            ManualQ ManualQSubDialog = new ManualQ(Q, Manual_Q, MaxQ);
            if (ManualQSubDialog.ShowDialog() == DialogResult.OK)
            {
                button_Propagate.Enabled = false;
                // button_PIB_Curve is disabled here and, unlike button_Propagate, not re-enabled
                // by this method.
                button_PIB_Curve.Enabled = false;
                try
                {
                    if (ManualQSubDialog.radioButton_QYes.Checked)
                    {
                        Q = Convert.ToInt32(ManualQSubDialog.numericUpDown_Q.Value);
                        Manual_Q = true;
                        DimensionArraysForCoefs(Q);
                        if (Cn2 > 0)
                            generateNewTurbulence(Q, true);
                        else
                            generateNewCoefficientsWithoutTurb(Q);
                    }//end yes
                    else
                    {
                        Manual_Q = false;
                        // Choosing No clears Manual_Q and recomputes Q, without regenerating
                        // turbulence in this handler.
                        Q = calculateQ(false, false);
                    }//end else
                    label_Q.Text = Q.ToString();
                    label_MQ.Visible = Manual_Q;
                    ProjectSaved = false;
                }//end try
                catch (FormatException FormatError) { MessageBox.Show(FormatError.Message); }
                catch (Exception Error) { MessageBox.Show(Error.Message); }
            }//end menu OK
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
            displayTextOnMainWindow();
        }//end Manual Q click

        //--------------------------------------------

        private void useRandomInputsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Edits the random-noise model: aperture jitter, subaperture jitter, relative phase
            // error and beamlet M^2. A running unpaused SPGD loop silently ignores the click, and
            // an imported field refuses it with a notice.
            if (SPGD && !Pause) return;
            if (UsingImportedField)
            {
                MessageBox.Show("This option not supported while using an Imported Field.", Notice);
                return;
            }
            randomNoise RandomNoiseSubDialog = new randomNoise(RandomNoise, JitterAngleStandDev, SubapertureJitterStandDev, RelativePhaseErrorStandDev, BeamletBeamQuality);//7-18-2024 : Update
            if (RandomNoiseSubDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    button_Propagate.Enabled = false;
                    button_PIB_Curve.Enabled = false;
                    this.Invalidate();
                    RandomNoise = RandomNoiseSubDialog.radioButton_Yes_Noise.Checked;
                    JitterAngleStandDev = Math.Abs(double.Parse(RandomNoiseSubDialog.textBox_jitter.Text));
                    SubapertureJitterStandDev = Math.Abs(double.Parse(RandomNoiseSubDialog.textBox_subaperture_jitter.Text));
                    RelativePhaseErrorStandDev = Math.Abs(double.Parse(RandomNoiseSubDialog.textBox_relative_phase_error.Text));
                    BeamletBeamQuality = Math.Abs(double.Parse(RandomNoiseSubDialog.textBox_BQ.Text));
                    // Selecting any of the four noise-based studies forces RandomNoise on,
                    // regardless of the radio choice.
                    if (!RandomNoise && (ParametricStudyType == PIBvsApertureJitter || ParametricStudyType == PIBvsBeamletJitter || ParametricStudyType == PIBvsRelativePhaseNoise || ParametricStudyType == PIBvsBeamletBQ))
                    {
                        RandomNoise = true;
                    }
                    // M^2 below 1 is raised to 1 after a message.
                    if (BeamletBeamQuality < 1) { MessageBox.Show("M^2 must be equal to or greater than 1."); BeamletBeamQuality = 1; }//7-18-2024 : Update
                    // Jitter larger than Max_RadiusAtTarget / (2 Z) only warns; e.g. 0.5 and 10000
                    // give a limit of 0.000025, and the value is kept either way.
                    if (JitterAngleStandDev > Max_RadiusAtTarget / (Z * 2)) MessageBox.Show("The jitter angle you chose is too large for the calculation window and range.");
                    if (SubapertureJitterStandDev > Max_RadiusAtTarget / (Z * 2)) MessageBox.Show("The subaperture jitter angle you chose is too large for the calculation window and range.");
                    // With no study selected and every noise term at its neutral value (zeros and
                    // M^2 = 1), the noise flag is switched back off.
                    if (RandomNoise && ParametricStudyType == "None" && JitterAngleStandDev == 0 && SubapertureJitterStandDev == 0 && RelativePhaseErrorStandDev == 0 && BeamletBeamQuality == 1)//7-18-2024 : Update
                    {
                        RandomNoise = false;
                    }//end if
                    // Noise vectors are regenerated on every OK; the input field is rebuilt here
                    // only when noise ends up off.
                    GenerateNoiseVectors();
                    if (!RandomNoise) createInputField(-1, true, FocusBeam);
                    // Q is recomputed only for HE_BPM.
                    if (SolutionType == HE_BPM) Q = calculateQ(false, true);//not needed unless number of beams changes and........updated Feb 15, 2016
                    ProjectSaved = false;
                }//end try
                catch (FormatException FormatError) { MessageBox.Show(FormatError.Message); }
                catch (Exception Error) { MessageBox.Show(Error.Message); }
            }//end OK
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
            displayTextOnMainWindow();
        }//end useRandomInputs click

        /// <summary>
        /// Turns the aperture-jitter parametric study on or off and sets its maximum jitter. It
        /// works only with the HE_BPM, FFT_BPM, FD_BPM or Fresnel radio buttons and is refused
        /// under SPGD or with an imported field.
        /// </summary>
        private void bQVsApertureJitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SPGD || UsingImportedField)
            {
                MessageBox.Show(NotSupportedWhileSPGDorImportedField, Notice);
                return;
            }
            button_Propagate.Enabled = false;
            button_PIB_Curve.Enabled = false;
            if (radioButton_HE_BPM.Checked || radioButton_FFT_BPM.Checked || radioButton_FD_BPM.Checked || radioButton_Fresnel.Checked)
            {
                PIBvsJitter JitterCurveSubDialog = new PIBvsJitter(ParametricStudyType, MaxApertureJitter);
                if (JitterCurveSubDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string OldParametricStudyType = ParametricStudyType;
                        MaxApertureJitter = Math.Abs(double.Parse(JitterCurveSubDialog.textBox_Max_Aperture_Jitter.Text));
                        if (JitterCurveSubDialog.radioButton_PIBvsJitter_Yes.Checked)
                        {
                            ParametricStudyType = PIBvsApertureJitter;
                            RandomNoise = true;
                            // A zero maximum is replaced by 0.000001 with a warning.
                            if (MaxApertureJitter == 0) { MessageBox.Show("The max aperture jitter SD must be larger than 0! I've set it to a temporary value.", Warning); MaxApertureJitter = 0.000001; }
                            // The study button stays enabled only if the stored study data are
                            // nonzero and the study type was already aperture jitter before this
                            // dialog; the test reads ParamStudyData before it is reset to zero
                            // below.
                            if (!MM.IsZero(ref ParamStudyData) && ParametricStudyType == OldParametricStudyType)
                            {
                                if (ParametricStudyType != "None") button_Param_Study.Enabled = true;
                            }
                            else
                            {
                                button_Param_Study.Enabled = false;
                            }
                        }//end if turn on
                        else { ParametricStudyType = "None"; button_Param_Study.Enabled = false; }
                        // Output and study data are cleared on every OK, whether the study was
                        // turned on or off.
                        clearOutput();
                        MM.Initialize(ref ParamStudyData, 0);
                        ProjectSaved = false;
                    }//end try
                    catch (FormatException FormatError) { MessageBox.Show(FormatError.Message); }
                    catch (Exception Error) { MessageBox.Show(Error.Message); }
                }//end ok
            }
            else MessageBox.Show("You may not use this study with the currently-selected solution type.", Notice);
            // Runs after Cancel and for unsupported solution types too; button_PIB_Curve stays
            // disabled.
            StatusInfo(Color.White, Color.PowderBlue, "");
            button_Propagate.Enabled = true;
            displayTextOnMainWindow();
        }//end BQ vs Aperture Jitter
    }
}//end namespace
