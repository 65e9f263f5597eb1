/*
 * Runs the optical propagation solvers and the SPGD beam control handlers of the main window. The
 * averaged methods call a single-run method Averages times and keep a running mean, preparing each
 * run through BPMUtility or fresh noise vectors. The incoherent single-run methods propagate one
 * subaperture at a time and sum the results, so the subapertures add without interference. All of
 * them read and write shared form state such as InputField, SolutionType, Cn2, the noise vectors
 * and the progress bars. The radio-button handlers change SolutionType, TipTilt, Piston and SPGD,
 * and SPGD_start treats the text of button_Pause as the state of the SPGD run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Threading;

namespace WindowsFormsApplication1
{
    public partial class Main_Window : Form
    {
        #region BPM

        // ---------------        BPM (Split-Step Fourier-Transform Beam Propagation Method)        ------------------- \\

        private double[,] BPMCoherentAveraged(bool adjustInputPower)
        {
            // Runs BPMCoherentOnce Averages times and returns the running mean of its intensity
            // maps on the square Cartesian grid of side 2·RadialVectorLenAtTarget − 1. BPMUtility
            // prepares each run first and may draw new noise, recompute Q or generate new
            // turbulence.
            double[,] outputIntensity;
            double[,] temp1, temp2;
            // Starts all zero, so with Averages below 1 the loop never runs and a zero map is
            // returned.
            double[,] avgOutputIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];

            double norm;
            double notNorm;

            for (int iteration = 1; iteration <= Averages; iteration++)
            {
                BPMUtility(iteration);

                // adjustInputPower is passed unchanged to every single run.
                outputIntensity = BPMCoherentOnce(adjustInputPower);

                // Running mean: after run k the average is new/k + old·(k−1)/k. Run 1 gives
                // weights 1 and 0, so the zero start drops out. Run 2 gives 0.5 and 0.5, and run 3
                // gives 1/3 and 2/3, which leaves each of the three runs weighted 1/3.
                norm = 1.0 / Convert.ToDouble(iteration);
                notNorm = (Convert.ToDouble(iteration) - 1.0) / Convert.ToDouble(iteration);

                temp1 = MM.Mult(ref outputIntensity, norm);
                temp2 = MM.Mult(ref avgOutputIntensity, notNorm);

                avgOutputIntensity = MM.Add(ref temp1, ref temp2);

                updateAverageProgress(iteration, Averages);
            }

            return avgOutputIntensity;
        }
        private double[,] BPMIncoherentOnce(bool adjustPower)
        {
            // Sums the output intensity of every subaperture propagated on its own, so the
            // beamlets add as intensities with no interference terms. HE_BPM accumulates on a
            // radial-by-angle grid and is converted to Cartesian at the end. The other solvers use
            // the square Cartesian grid directly.
            double[,] avgIncoherentIntensity;

            if (SolutionType == HE_BPM)
                avgIncoherentIntensity = new double[RadialVectorLenAtTarget, AngleVectorLen];
            else
                avgIncoherentIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];

            double[,] IntensityProfileForEachAperture;
            double[,] temp;

            int offset = 0;
            // With an obscuration and more than one subaperture, the loop starts at offset, which
            // skips the subapertures IF counts for BeamletRingsInObscuration rings.
            if (Obscuration && N > 1) offset = IF.NumberOfSubapertures(BeamletRingsInObscuration, 0);
            // Integer progress step per propagated subaperture. For example, N = 7 and offset = 1
            // give 100/6 = 16.
            int percent = 100 / (N - offset);

            progressBar2.Value = 0;
            // The bar is advanced by one step before the loop, so it shows progress before the
            // first propagation finishes.
            progressBar2.Increment(percent);
            progressBar2.Visible = true;

            for (int n = offset; n < N; n++)
            {

                progressBar2.Invalidate();
                this.Invalidate();

                // Builds the input field for subaperture n alone; the solver call below then reads
                // that shared field.
                createInputField(n, adjustPower, FocusBeam);

                // Dispatches on SolutionType. Any value other than HE_BPM, FFT_BPM or FD_BPM
                // reaches the DriverEMA branch.
                if (SolutionType == HE_BPM)
                {
                    // Only the HE_BPM driver takes the extra inputs Q, ExpF, Coef_a, Coef_b,
                    // Coef_c and kV, and it writes OutputField_Radial instead of OutputField.
                    OutputField_Radial = PROP.DriverHE_BPM(
                        ref InputField_Radial,
                        ref RadialVector, ref RadialVectorAtTarget, ref AngleVector, 
                        Wavelength, Delta_z, 
                        AllowTurbulenceToVary, ref ExpF,
                        Q, Nz, Cn2, AirLoss, ref Coef_a, ref Coef_b, ref Coef_c, ref kV, n0);
                }
                else if (SolutionType == FFT_BPM)
                {
                    OutputField = PROP.DriverFFT_BPM(
                        ref InputField, ref RadialVector, ref RadialVectorAtTarget, 
                        Wavelength, Delta_z, AllowTurbulenceToVary, 
                        Nz, Cn2, AirLoss, 
                        ref IndexDistributions, n0);
                }
                else if (SolutionType == FD_BPM)
                {
                    OutputField = PROP.DriverFD_BPM(
                        ref InputField, ref RadialVector, 
                        ref RadialVectorAtTarget, Wavelength, Delta_z, 
                        AllowTurbulenceToVary, 
                        Nz, Cn2, AirLoss, 
                        ref IndexDistributions, n0);
                }
                else
                {
                    OutputField = PROP.DriverEMA(
                        ref InputField, ref RadialVector, 
                        ref RadialVectorAtTarget, Wavelength, Delta_z, 
                        AllowTurbulenceToVary, 
                        Nz, Cn2, AirLoss, 
                        ref IndexDistributions, n0);
                }

                // Intensity is taken for each subaperture before summing, which is what makes this
                // sum incoherent.
                if (SolutionType == HE_BPM)
                    temp = MM.Intensity(ref OutputField_Radial);
                else
                    temp = MM.Intensity(ref OutputField);

                avgIncoherentIntensity = MM.Add(ref temp, ref avgIncoherentIntensity);

                // Caps the increments so the bar stops one step short of the last. With a step of
                // 16 and six subapertures it goes 16, 32, 48, 64, 80, 96 and then stops, since 96
                // exceeds 16·5 = 80.
                if (progressBar2.Value <= percent * (N - offset - 1))
                {
                    progressBar2.Increment(percent);
                    this.Invalidate();
                }
            }
            // The loop leaves InputField holding the last single subaperture; this rebuilds it
            // with index -1 and power adjustment on.
            createInputField(-1, true, FocusBeam);

            // Marks the project as having unsaved results.
            ProjectSaved = false;

            if (SolutionType == HE_BPM)
            {
                // Only the HE_BPM sum needs converting from cylindrical to Cartesian form before
                // it is returned.
                IntensityProfileForEachAperture = MM.cyl_To_Cart(ref avgIncoherentIntensity);
                return IntensityProfileForEachAperture;
            }
            else
                return avgIncoherentIntensity;
        }
        private double[,] BPMIncoherentAveraged(bool adjustPower)
        {
            // Applies the same running mean as BPMCoherentAveraged, but to whole incoherent sums:
            // each pass propagates every subaperture once.
            double[,] avgIncoherentAveragedIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];
            double[,] incoherentOnce = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];

            double[,] temp1, temp2;
            double normalizer, notNormalized;

            for (int x = 1; x <= Averages; x++)
            {
                // BPMUtility prepares each pass with noise, Q or turbulence exactly as in the
                // coherent case.
                BPMUtility(x);

                incoherentOnce = BPMIncoherentOnce(adjustPower);
                normalizer = 1.0 / Convert.ToDouble(x);
                notNormalized = (Convert.ToDouble(x) - 1) / Convert.ToDouble(x);

                temp1 = MM.Mult(ref incoherentOnce, normalizer);     // The new one
                temp2 = MM.Mult(ref avgIncoherentAveragedIntensity, notNormalized);    // The old average

                avgIncoherentAveragedIntensity = MM.Add(ref temp1, ref temp2);
                updateAverageProgress(x, Averages);
            }

            // After averaging, new noise vectors are drawn first, then the input field is rebuilt
            // with index -1.
            if (RandomNoise) GenerateNoiseVectors();
            createInputField(-1, true, FocusBeam);

            // Flags work for the next run: new turbulence when Cn2 is positive and not frozen, and
            // new coefficients when Cn2 is exactly zero. Frozen or negative Cn2 sets neither flag.
            if (Cn2 > 0.0 && !FreezeTurbulence) NeedNewTurbulence = true;
            else if (Cn2 == 0.0) NeedNewCoefficients = true;

            return avgIncoherentAveragedIntensity;
        }

        // Update progress bars as averaging occurs
        private void updateAverageProgress(int Runs, int Averages)
        {
            // Calls past the last run are ignored, so the percentage never passes 100.
            if (Runs > Averages) return;
            // Plain runs report on progressBar1. During SPGD or a parametric study only coherent
            // runs report, on progressBar2, because incoherent single passes already drive
            // progressBar2 per subaperture.
            if (!SPGD && ParametricStudyType == "None")
            {
                progressBar1.Visible = true;
                // Integer division happens before the conversion. Runs = 1 and Averages = 3 give
                // 100/3 = 33, and the last run gives exactly 100.
                progressBar1.Value = Convert.ToInt32(Runs * 100 / Averages);
                progressBar1.Invalidate();
                this.Invalidate();
            }
            else
            {
                if (Coherent)
                {
                    progressBar2.Visible = true;
                    progressBar2.Value = Convert.ToInt32(Runs * 100 / Averages);
                    progressBar2.Invalidate();
                    this.Invalidate();
                }
            }
        }
        // BPMUtility: Common code used by the averaged methods
        private void BPMUtility(int Runs)
        {
            // New noise vectors are drawn only from the second run on, so the first run uses the
            // vectors already in place.
            if (RandomNoise || SPGD)
            {
                if (RandomNoise && Runs > 1) GenerateNoiseVectors();
            }
            // Parametric studies with HE_BPM only recompute Q, passing true as the second argument
            // when Cn2 is positive. They never call generateNewTurbulence here.
            if (ParametricStudyType != "None" && SolutionType == HE_BPM)
            {
                if (Cn2 > 0.0) Q = calculateQ(false, true);
                else Q = calculateQ(false, false);
            }
            else
            {
                // Otherwise each run gets new turbulence from the current Q. This is skipped when
                // Cn2 is not positive, SPGD is on or turbulence is frozen.
                if (Cn2 > 0.0 && !SPGD && !FreezeTurbulence)
                {
                    generateNewTurbulence(Q, false);
                }
            }
        }
        #endregion

        #region Fresnel

        // -------------------        Fresnel (Convolution Form)        ----------------------- \\

        private double[,] FresnelCoherentOnce()
        {
            // Under random noise or SPGD the input field is rebuilt with index -1 on every call,
            // before propagating.
            if (RandomNoise || SPGD)
            {
                createInputField(-1, true, FocusBeam);
            }
            // BeginCriticalRegion tells the runtime host that an abort or unhandled exception in
            // the Fresnel call may affect other tasks in the application domain. EndCriticalRegion
            // follows the call.
            System.Threading.Thread.BeginCriticalRegion();
            // A single Fresnel propagation over the whole range Z, with no intermediate steps and
            // no turbulence.
            double[,] fresnel = PROP.Fresnel(ref InputField, ref RadialVector, 
                                        ref RadialVectorAtTarget, Wavelength, 
                                        AirLoss, Z);
            System.Threading.Thread.EndCriticalRegion();
            return fresnel;
        }
        private double[,] FresnelCoherentAveraged()
        {
            // Averages FresnelCoherentOnce results with the same running mean as the BPM methods,
            // drawing new noise vectors before every run except the first.
            double[,] temp2, temp3, temp4;
            double[,] avgFresnelCoh = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];
            double norm;
            double notNorm;

            for (int iteration = 1; iteration <= Averages; iteration++)
            {
                if (RandomNoise || SPGD)
                {
                    // Drawn before FresnelCoherentOnce, so its input field rebuild comes after the
                    // new vectors.
                    if (RandomNoise && iteration > 1) GenerateNoiseVectors();
                }

                temp2 = FresnelCoherentOnce();

                norm = 1.0 / Convert.ToDouble(iteration);
                notNorm = (Convert.ToDouble(iteration) - 1.0) / Convert.ToDouble(iteration);

                temp3 = MM.Mult(ref temp2, norm);
                temp4 = MM.Mult(ref avgFresnelCoh, notNorm);

                avgFresnelCoh = MM.Add(ref temp3, ref temp4);

                updateAverageProgress(iteration, Averages);
            }

            return avgFresnelCoh;
        }
        private double[,] FresnelIncoherentOnce()
        {
            // Incoherent Fresnel propagates each subaperture alone and adds the returned arrays
            // directly, with no MM.Intensity step as in the BPM path.
            double[,] avgIncoherentIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];
            double[,] FresnelIncoherentOnceVar;
            int offset = 0;
            if (Obscuration && N > 1) offset = IF.NumberOfSubapertures(BeamletRingsInObscuration, 0);
            // percent is fixed here from the obscuration offset. The next line may reset offset to
            // 0 for rectangular or planar waveguide beamlets; the loop then covers all N
            // subapertures while the step stays 100/(N − obscured count).
            int percent = 100 / (N - offset);
            if (BeamletType == FlatTopRectangular || BeamletType == PlanarWaveguide) offset = 0;

            progressBar2.Value = 0;
            progressBar2.Increment(percent);
            progressBar2.Visible = true;

            for (int n = offset; n < N; n++)
            {
                progressBar2.Invalidate();
                createInputField(n, true, FocusBeam);
                FresnelIncoherentOnceVar = PROP.Fresnel(ref InputField, 
                                                        ref RadialVector, 
                                                        ref RadialVectorAtTarget, 
                                                        Wavelength, AirLoss, Z);
                avgIncoherentIntensity = MM.Add(ref FresnelIncoherentOnceVar, ref avgIncoherentIntensity);

                // Uses the same capped increment as BPMIncoherentOnce.
                if (progressBar2.Value <= percent * (N - offset - 1))
                {
                    progressBar2.Increment(percent);
                    progressBar2.Invalidate();
                    this.Invalidate();
                }
            }
            // Replaces the last single-subaperture field with the index -1 build.
            createInputField(-1, true, FocusBeam);

            return avgIncoherentIntensity;
        }
        private double[,] FresnelIncoherentAveraged()
        {
            double[,] temp2, temp3, temp4;
            // Keeps the running mean of whole incoherent Fresnel sums over Averages passes,
            // redrawing noise from the second pass on.
            double[,] avgIncoherentAveragedIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];

            double norm;
            double notNorm;
            int percent = Convert.ToInt32(100 / Averages);

            for (int iteration = 1; iteration <= Averages; iteration++)
            {
                if (RandomNoise || SPGD)
                {
                    if (RandomNoise && iteration > 1) GenerateNoiseVectors();
                }

                temp2 = FresnelIncoherentOnce();

                norm = 1.0 / Convert.ToDouble(iteration);
                notNorm = (Convert.ToDouble(iteration) - 1.0) / Convert.ToDouble(iteration);

                temp3 = MM.Mult(ref temp2, norm);
                temp4 = MM.Mult(ref avgIncoherentAveragedIntensity, notNorm);

                avgIncoherentAveragedIntensity = MM.Add(ref temp3, ref temp4);

                updateAverageProgress(iteration, Averages);
            }
            return avgIncoherentAveragedIntensity;
        }

        #endregion

        #region Buttons - Options

        // ---------------------------     Options      ---------------------------------- \\

        private void radioButton_Fresnel_CheckedChanged_1(object sender, EventArgs e)
        {
            // CheckRadioButtonWithoutAction is set while a handler re-checks the previous button.
            // The handlers fired by that re-check then skip their logic, so restoring a selection
            // cannot cause more messages or changes.
            if (radioButton_Fresnel.Checked && !CheckRadioButtonWithoutAction)
            {
                // Fresnel is refused while SPGD is on or the input is an imported field, and the
                // radio button matching the unchanged SolutionType is checked again.
                if (SPGD || UsingImportedField)
                {
                    if(SPGD) MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Warning);
                    else if(UsingImportedField) MessageBox.Show(CannotUseThisWithImportedField, Warning);
                    radioButton_Fresnel.Checked = false;
                    CheckRadioButtonWithoutAction = true;
                    if (SolutionType == FFT_BPM) radioButton_FFT_BPM.Checked = true;
                    else if (SolutionType == FD_BPM) radioButton_FD_BPM.Checked = true;
                    else if (SolutionType == Fraunhofer) radioButton_Fraunhofer.Checked = true;
                    else if (SolutionType == HE_BPM) radioButton_HE_BPM.Checked = true;
                    else if (SolutionType == EMA) radioButton_EMA.Checked = true;

                    CheckRadioButtonWithoutAction = false;
                }
                else if (ParametricStudyType == PIBvsTurbulence || ParametricStudyType == "PIB (Instantaneous) vs Sample")
                {
                    // These two study types fall back to HE_BPM. The flag is not set here, so the
                    // HE_BPM handler runs and sets SolutionType itself.
                    MessageBox.Show(SolutionTypeNotSupported, Notice);
                    radioButton_HE_BPM.Checked = true;
                }
                else
                {
                    // Accepting Fresnel refreshes the input intensity and images, clears old
                    // output and disables parametric studies. Because there is no turbulence,
                    // varying turbulence is switched off, and any positive Cn2 is zeroed, which
                    // also unfreezes turbulence and resets the menu text.
                    SolutionType = Fresnel;
                    InXYIntensity = MM.Intensity(ref InputField);
                    DrawInputImage(true);
                    isRangeTooShort();
                    clearOutput();
                    DrawIndexImage(true);
                    button_Param_Study.Enabled = false;
                    AllowTurbulenceToVary = false;
                    if (Cn2 > 0.0)
                    {
                        MessageBox.Show("This solution type does not support turbulence so I'm setting turbulence strength to zero.", Notice);
                        Cn2 = 0.0;
                        FreezeTurbulence = false;
                        freezeTurbulenceToolStripMenuItem.Text = "Freeze Turbulence";
                    }
                    displayTextOnMainWindow();
                }
            }
            // Runs on every change of this button, checked or not, and resets the status bar.
            StatusInfo(Color.White, Color.PowderBlue, "");
        }
        private void radioButton_Fraunhofer_CheckedChanged_1(object sender, EventArgs e)
        {
            // Follows the Fresnel handler's pattern, but Fraunhofer also rejects the jitter, phase
            // noise and beam quality studies.
            if (radioButton_Fraunhofer.Checked && !CheckRadioButtonWithoutAction)
            {
                if (SPGD || UsingImportedField)
                {
                    if(SPGD) MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                    else if(UsingImportedField) MessageBox.Show(CannotUseThisWithImportedField, Notice);
                    radioButton_Fraunhofer.Checked = false;
                    CheckRadioButtonWithoutAction = true;
                    if (SolutionType == FFT_BPM) radioButton_FFT_BPM.Checked = true;
                    else if (SolutionType == FD_BPM) radioButton_FD_BPM.Checked = true;
                    else if (SolutionType == Fresnel) radioButton_Fresnel.Checked = true;
                    else if (SolutionType == HE_BPM) radioButton_HE_BPM.Checked = true;
                    else if (SolutionType == EMA) radioButton_EMA.Checked = true;
                    CheckRadioButtonWithoutAction = false;
                }
                else if (ParametricStudyType == PIBvsTurbulence || ParametricStudyType == PIBvsApertureJitter ||
                    ParametricStudyType == PIBvsRelativePhaseNoise || ParametricStudyType == PIBvsBeamletJitter || 
                    ParametricStudyType == PIBvsBeamletBQ || ParametricStudyType == "PIB (Instantaneous) vs Sample")
                {
                    MessageBox.Show(SolutionTypeNotSupported, Notice);
                    radioButton_HE_BPM.Checked = true;
                }
                else if (BeamletRings == -2 && OverLap > 1.0)
                {
                    // BeamletRings == -2 with OverLap above 1 is the case the message calls Ring
                    // of Fire with overlap; it falls back to HE_BPM.
                    MessageBox.Show("This solution type does not support the use of Ring of Fire structures with beam overlap.", Notice);
                    radioButton_HE_BPM.Checked = true;
                }
                else
                {
                    SolutionType = Fraunhofer;
                    InXYIntensity = MM.Intensity(ref InputField);
                    DrawInputImage(true);
                    isRangeTooShort();
                    clearOutput();
                    DrawIndexImage(true);
                    button_Param_Study.Enabled = false;
                    AllowTurbulenceToVary = false;
                    if (Cn2 > 0.0)
                    {
                        MessageBox.Show("This solution type does not support turbulence so I'm setting turbulence strength to zero.", Notice);
                        Cn2 = 0.0;
                        FreezeTurbulence = false;
                        freezeTurbulenceToolStripMenuItem.Text = "Freeze Turbulence";
                    }
                    displayTextOnMainWindow();

                }
            }
            StatusInfo(Color.White, Color.PowderBlue, "");
        }
        private void radioButton_HE_BPM_CheckedChanged_1(object sender, EventArgs e)
        {
            // Propagate stays disabled while the handler runs and is re-enabled at the end,
            // whichever branch runs.
            button_Propagate.Enabled = false;
            if (radioButton_HE_BPM.Checked && !CheckRadioButtonWithoutAction)
            {
                // BPM-type solvers are refused only while SPGD is on. Turning SPGD on checks
                // HE_BPM before setting SPGD = true, so that switch is not refused.
                if (SPGD)
                {
                    MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                    radioButton_HE_BPM.Checked = false;
                    CheckRadioButtonWithoutAction = true;
                    if (SolutionType == FFT_BPM) radioButton_FFT_BPM.Checked = true;
                    else if (SolutionType == FD_BPM) radioButton_FD_BPM.Checked = true;
                    else if (SolutionType == Fresnel) radioButton_Fresnel.Checked = true;
                    else if (SolutionType == Fraunhofer) radioButton_Fraunhofer.Checked = true;
                    else if (SolutionType == EMA) radioButton_EMA.Checked = true;
                    CheckRadioButtonWithoutAction = false;
                }
                else { SolutionType = HE_BPM; }
                // Runs in both branches, so it sees either the accepted or the restored
                // SolutionType.
                checkForMaxDelta_z();
            }
            button_Propagate.Enabled = true;
        }
        private void radioButton_FFT_BPM_CheckedChanged_1(object sender, EventArgs e)
        {
            button_Propagate.Enabled = false;
            if (radioButton_FFT_BPM.Checked && !CheckRadioButtonWithoutAction)
            {
                if (SPGD)
                {
                    MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                    // The flag is set before unchecking, so the restore below does not re-run
                    // another handler's checks.
                    CheckRadioButtonWithoutAction = true;
                    radioButton_FFT_BPM.Checked = false;
                    if (SolutionType == HE_BPM) radioButton_HE_BPM.Checked = true;
                    else if (SolutionType == FD_BPM) radioButton_FD_BPM.Checked = true;
                    else if (SolutionType == Fresnel) radioButton_Fresnel.Checked = true;
                    else if (SolutionType == Fraunhofer) radioButton_Fraunhofer.Checked = true;
                    else if (SolutionType == EMA) radioButton_EMA.Checked = true;
                    CheckRadioButtonWithoutAction = false;
                }
                else
                {
                    SolutionType = FFT_BPM;
                }
                checkForMaxDelta_z();
            }
            button_Propagate.Enabled = true;
        }
        private void radioButton_FD_BPM_CheckedChanged_1(object sender, EventArgs e)
        {
            button_Propagate.Enabled = false;
            if (radioButton_FD_BPM.Checked && !CheckRadioButtonWithoutAction)
            {
                if (SPGD)
                {
                    MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                    CheckRadioButtonWithoutAction = true;
                    radioButton_FD_BPM.Checked = false;
                    if (SolutionType == HE_BPM) radioButton_HE_BPM.Checked = true;
                    else if (SolutionType == FFT_BPM) radioButton_FFT_BPM.Checked = true;
                    else if (SolutionType == Fresnel) radioButton_Fresnel.Checked = true;
                    else if (SolutionType == Fraunhofer) radioButton_Fraunhofer.Checked = true;
                    else if (SolutionType == EMA) radioButton_EMA.Checked = true;
                    CheckRadioButtonWithoutAction = false;
                }
                else
                {
                    SolutionType = FD_BPM;
                }
                checkForMaxDelta_z();
            }
            button_Propagate.Enabled = true;

        }
        private void radioButton_EMA_CheckedChanged_1(object sender, EventArgs e)
        {
            button_Propagate.Enabled = false;
            if (radioButton_EMA.Checked && !CheckRadioButtonWithoutAction)
            {
                // EMA is also refused when turbulence varies with altitude, and that message wins
                // over the SPGD one.
                if (SPGD || AllowTurbulenceToVary)
                {
                    if (AllowTurbulenceToVary) MessageBox.Show("EMA does not support variable turbulence with altitude.", Notice);
                    else MessageBox.Show(PleaseTurnOffTargetInTheLoopBeamControlFirst, Notice);
                    CheckRadioButtonWithoutAction = true;
                    radioButton_EMA.Checked = false;
                    if (SolutionType == HE_BPM) radioButton_HE_BPM.Checked = true;
                    else if (SolutionType == FFT_BPM) radioButton_FFT_BPM.Checked = true;
                    else if (SolutionType == Fresnel) radioButton_Fresnel.Checked = true;
                    else if (SolutionType == Fraunhofer) radioButton_Fraunhofer.Checked = true;
                    else if (SolutionType == FD_BPM) radioButton_FD_BPM.Checked = true;
                    CheckRadioButtonWithoutAction = false;
                }
                else
                {
                    SolutionType = EMA;
                }
                checkForMaxDelta_z();
            }
            button_Propagate.Enabled = true;
        }

        #endregion

        #region Buttons - Beam Controls

        // -------------   Right Side Buttons (Control Buttons) ----------- \\

        private void radioButton_SPGD_Yes_CheckedChanged_1(object sender, EventArgs e)
        {
            // Turning SPGD on runs a chain of checks. Each refusal checks SPGD_No and returns, and
            // SPGD_No's handler does nothing then because SPGD is still false. Passing checks may
            // adjust Piston, TipTilt, Averages and the parametric study before the SPGD state is
            // set up.
            if (radioButton_SPGD_Yes.Checked)
            {
                if (!CheckRadioButtonWithoutAction)
                {
                    if(!Registered)
                    {
                        MessageBox.Show("I'm sorry but you must be a licensed user to do this.", Notice);
                        radioButton_SPGD_No.Checked = true;
                        return;
                    }
                    if (radioButton_Fraunhofer.Checked || radioButton_Fresnel.Checked)
                    {
                        MessageBox.Show("This option cannot be used with Fresnel or Fraunhofer solutions.", Notice);
                        radioButton_SPGD_No.Checked = true;
                        return;
                    }
                    if (BeamletType == FlatTopRectangular || BeamletType == PlanarWaveguide)
                    {
                        MessageBox.Show("This option cannot be used with rectangular or planar waveguide subapertures.", Notice);
                        radioButton_SPGD_No.Checked = true;
                        return;
                    }
                    if (UsingImportedField)
                    {
                        MessageBox.Show("This option cannot be used when the input is an imported Field.", Notice);
                        radioButton_SPGD_No.Checked = true;
                        return;
                    }
                    // Zero turbulence only produces a warning; SPGD still turns on.
                    if (Cn2 == 0.0)
                    {
                        MessageBox.Show("Unless you are doing beam steering, you may want to have non-zero turbulence.", Notice);
                    }
                    // At least one of piston or tip/tilt is required, so both Yes buttons are
                    // checked and their handlers update the flags.
                    if (!Piston && !TipTilt)
                    {
                        MessageBox.Show("You must have either piston or tip/tilt, or both turned on this to work.", Notice);
                        radioButton_Piston_Yes.Checked = true;
                        radioButton_TipTilt_Yes.Checked = true;
                    }
                    // Incoherent arrays drop piston. The Piston_No handler sets Piston to false
                    // because SPGD is still off at this point.
                    if (Piston && !Coherent)
                    {
                        MessageBox.Show("If you are simulating incoherent beams you should not use Piston adjustments.", Notice);
                        radioButton_Piston_No.Checked = true;
                    }
                    // Without random noise, Averages is forced to 1. The single & evaluates both
                    // sides but gives the same result as &&.
                    if (!RandomNoise & Averages > 1)
                    {
                        Averages = 1;
                        label_Averages.Text = "1";
                        MessageBox.Show("Since you are not using random noise I set Averages equal to 1", Notice);
                    }
                    // A monolithic aperture (no beamlet rings) with no piston actuators cannot use
                    // piston.
                    if (PistonActuators == 0 && BeamletRings == 0 && radioButton_Piston_Yes.Checked)
                    {
                        MessageBox.Show("You cannot use piston with a monolithic aperture unless there are deformable mirror actuators.",
                                Notice);
                        radioButton_Piston_No.Checked = true;
                    }
                    if (ParametricStudyType != "None")
                    {
                        MessageBox.Show("I turned off Parmetric Studies.", Notice);
                        ParametricStudyType = "None";
                        label_Param_Study.Text = ParametricStudyType;
                    }

                    // SPGD vectors are sized before SPGD is set. HE_BPM is checked while SPGD is
                    // still false, so its handler accepts the change instead of refusing it.
                    DimensionSPGDVectors();
                    if (SolutionType != HE_BPM && SolutionType != FFT_BPM && 
                        SolutionType != FD_BPM && SolutionType != EMA) radioButton_HE_BPM.Checked = true;
                    ParametricStudyType = "None";
                    SPGD = true;
                    // FirstLoop marks the next propagation as the first SPGD loop. The run then
                    // waits with Pause = true and the button reading Start until SPGD_start's
                    // Start branch begins it.
                    FirstLoop = true;
                    decimal x = numericUpDown_SPGD_Iterations.Value;
                    SPGD_Iterations = Convert.ToInt32(x);
                    progressBar1.Visible = true;
                    progressBar1.Value = 0;
                    if (!Coherent)
                    {
                        progressBar2.Visible = true;
                        progressBar2.Value = 0;
                    }
                    SPGD_Counts = 0;
                    label_SPGD_Prop_Count.Visible = true;
                    label_SPGD_Prop_Count.Text = SPGD_Counts.ToString();
                    label_PIB_attempt.Visible = true;
                    label_PIB_attempt.Text = " ";
                    label_lastPIB.Visible = true;
                    label_PIB_Calculated.Visible = true;
                    label_PIB_Calculated.Text = " ";
                    label_PIB_Calculated_Watts.Text = " ";
                    label_PhotonsPerSec.Text = " ";
                    button_spot_size.Enabled = false;
                    numericUpDown_SPGD_Iterations.Enabled = true;
                    // Syncs the Yes buttons with the flags after the adjustments above.
                    radioButton_TipTilt_Yes.Checked = TipTilt;
                    radioButton_Piston_Yes.Checked = Piston;
                    // PIB is fixed to the T option, and both PIB buttons stay disabled until SPGD
                    // is turned off.
                    radioButton_PIB_T.Checked = true;
                    radioButton_PIB_S.Enabled = false;
                    radioButton_PIB_T.Enabled = false;
                    button_Pause.Enabled = true;
                    button_Pause.Text = "Start";
                    Pause = true;
                }
            }
        }
        private void radioButton_SPGD_No_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_SPGD_No.Checked)
            {
                // Acts only when SPGD was on, so the uncheck calls made by refused activations in
                // the Yes handler do nothing.
                if (SPGD)
                {
                    // A running loop (button reading Pause) is first paused through SPGD_start,
                    // which stops timer_Propagation.
                    if (button_Pause.Text == "Pause")
                    {
                        SPGD_start();
                    }
                    SPGD = false;
                    Pause = false;
                    SPGD_Counts = 0;
                    label_SPGD_Prop_Count.Visible = false;
                    this.Cursor = Cursors.WaitCursor;
                    // SPGD vectors are resized and, with random noise, redrawn before the input
                    // field is rebuilt. Turbulence is then flagged for renewal unless frozen.
                    DimensionSPGDVectors();
                    if (RandomNoise) GenerateNoiseVectors();
                    createInputField(-1, true, FocusBeam);
                    progressBar1.Visible = false;
                    progressBar2.Visible = false;
                    button_Pause.Text = "Pause";
                    button_Pause.Enabled = false;
                    button_Reset.Enabled = false;
                    button_Phase_Distribution.Enabled = false;
                    button_Reset_Turb.Enabled = false;
                    label_PIB_attempt.Visible = false;
                    label_lastPIB.Visible = false;
                    button_spot_size.Enabled = true;
                    radioButton_PIB_S.Enabled = true;
                    radioButton_PIB_T.Enabled = true;
                    if(!FreezeTurbulence)NeedNewTurbulence = true;
                    numericUpDown_SPGD_Iterations.Enabled = true;
                    button_Propagate.Enabled = true;
                    StatusInfo(Color.White, Color.PowderBlue, "");
                    this.Cursor = Cursors.Arrow;
                }
            }
        }
        private void radioButton_TipTilt_Yes_CheckedChanged_1(object sender, EventArgs e)
        {
            // Both tip/tilt handlers write TipTilt, and they agree on its value when the pair
            // switches.
            if (radioButton_TipTilt_Yes.Checked)
            {
                        TipTilt = true;
            }
            else
            {
                TipTilt = false;
            }
        }
        private void radioButton_TipTilt_No_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_TipTilt_No.Checked)
            {
                // With SPGD on and piston off, tip/tilt cannot be turned off, so Yes is checked
                // again instead.
                if (SPGD && !Piston)
                {
                    MessageBox.Show("You must have either piston or tip/tilt, or both turned on this to work.", Notice);
                    radioButton_TipTilt_Yes.Checked = true;
                    TipTilt = true;
                }
                else
                {
                    TipTilt = false;
                }
            }
            else TipTilt = true;
        }
        private void radioButton_Piston_Yes_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_Piston_Yes.Checked)
            {
                // This only warns for incoherent SPGD; piston is still turned on.
                if (!Coherent && SPGD)
                {
                    MessageBox.Show("If you are simulating an incoherent array you should not use Pison adjustments.", Warning);
                }
                Piston = true;
                // For a monolithic aperture without actuators, piston is reverted through the No
                // button.
                if (PistonActuators == 0 && BeamletRings == 0)
                {
                    MessageBox.Show("You cannot use piston with a monolithic aperture unless there are deformable mirror actuators.", Notice);
                    radioButton_Piston_No.Checked = true;
                }
            }
            else
            {
                Piston = false;
            }
        }
        private void radioButton_Piston_No_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton_Piston_No.Checked)
            {
                // Mirrors the tip/tilt rule: with SPGD on, piston cannot be turned off while
                // tip/tilt is off.
                if (SPGD && !TipTilt)
                {
                        MessageBox.Show("You must have either piston or tip/tilt, or both turned on this to work.", Notice);
                        radioButton_Piston_Yes.Checked = true;
                        Piston = true;
                }
                else
                {
                    Piston = false;
                }
            }
            else Piston = true;
        }
        private void timer_SPGD_Auto_Prop_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer disables itself on every tick, so each tick starts at most one
            // propagation.
            timer_SPGD_Auto_Prop.Enabled = false;
            // When paused or when SPGD is off, only Propagate is re-enabled. Otherwise the
            // iteration count is re-read from the spinner before StartPropagation.
            if (Pause || !SPGD)
            {
                button_Propagate.Enabled = true;
            }
            else
            {
                SPGD_Iterations = Convert.ToInt32(numericUpDown_SPGD_Iterations.Value);
                StartPropagation();
            }
        }
        private void button_Reset_Click_1(object sender, EventArgs e)
        {
            // Resets the loop counter and progress. The button text Continue sends the next press
            // through SPGD_start's resume branch.
            SPGD_Counts = 0;
            label_SPGD_Prop_Count.Text = "0";
            button_Pause.Text = "Continue";
            progressBar1.Value = 0;
        }
        private void button_Pause_Click_1(object sender, EventArgs e)
        {
            // Ignored unless SPGD is on.
            if (SPGD)
            {
                SPGD_start();
            }
        }
        private void SPGD_start()
        {
            // The button text is the state: Pause means running, Continue or Restart means paused,
            // and Start means not yet begun.
            if (button_Pause.Text == "Pause")
            {
                // Pausing stops timer_Propagation and enables the phase, turbulence reset and PIB
                // curve buttons for inspection.
                timer_Propagation.Enabled = false;
                StatusInfo(Color.Black, Color.Red, "Pause");
                button_Pause.Text = "Continue";
                button_Phase_Distribution.Enabled = true;
                button_Reset_Turb.Enabled = true;
                button_PIB_Curve.Enabled = true;
                numericUpDown_SPGD_Iterations.Enabled = true;
                Pause = true;

            }
            else if (button_Pause.Text == "Continue" || button_Pause.Text == "Restart")
            {
                // If the last run used up its iterations (for example 50 of 50), the counter
                // restarts at 0; otherwise the run resumes from SPGD_Counts. The limit is re-read
                // afterwards, so a value changed while paused takes effect.
                if (SPGD_Counts >= SPGD_Iterations)
                {
                    SPGD_Counts = 0;
                    label_SPGD_Prop_Count.Text = "0";
                    progressBar1.Value = 0;
                    numericUpDown_SPGD_Iterations.Enabled = false;
                }
                SPGD_Iterations = Convert.ToInt32(numericUpDown_SPGD_Iterations.Value);
                label_PIB_attempt.Visible = true;
                label_PIB_attempt.Text = " ";
                label_lastPIB.Visible = true;
                StartPropagation();
            }
            else if (button_Pause.Text == "Start")
            {
                SPGD_Iterations = Convert.ToInt32(numericUpDown_SPGD_Iterations.Value);
                // A fresh start draws new turbulence, except for Fresnel or Fraunhofer or when
                // turbulence is frozen, and sets FirstLoop before StartPropagation.
                if (SolutionType != Fresnel && SolutionType != Fraunhofer && !FreezeTurbulence)
                {
                    generateNewTurbulence(Q, true);
                }
                label_PIB_attempt.Visible = true;
                label_PIB_attempt.Text = " ";
                label_lastPIB.Visible = true;
                FirstLoop = true;
                StartPropagation();
            }
        }
        private void numericUpDown_SPGD_Iterations_ValueChanged(object sender, EventArgs e)
        {
            // Keeps SPGD_Iterations in step with the spinner.
            SPGD_Iterations = Convert.ToInt32(numericUpDown_SPGD_Iterations.Value);
        }
        private void button_Reset_Turb_Click_1(object sender, EventArgs e)
        {
            // Restarts the loop from scratch: counters, output, SPGD vectors, noise, input field
            // and new turbulence. The button is left reading Restart, so the next press resumes
            // through SPGD_start.
            SPGD_Counts = 0;
            label_SPGD_Prop_Count.Text = "0";
            button_Pause.Text = "Continue";
            progressBar1.Value = 0;
            clearOutput();
            DimensionSPGDVectors();
            if (RandomNoise) GenerateNoiseVectors();
            createInputField(-1, true, FocusBeam);
            generateNewTurbulence(Q, true);
            FirstLoop = true;
            button_Reset_Turb.Enabled = false;
            button_Phase_Distribution.Enabled = false;
            button_Pause.Text = "Restart";
            StatusInfo(Color.Black, Color.Red, "Pause");

        }
        private void button_Phase_Distribution_Click_1(object sender, EventArgs e)
        {
            // A two-element PIB array, all zero, is passed to the phase display. The dialog result
            // is not used, and the form is disposed afterwards.
            double[] PIB = new double[2];

            PhaseView display = new PhaseView(PistonActuators, BeamletRings, SPGD_Piston, SPGD_Tip_x, SPGD_Tilt_y, ActuatorPitch, ActuatorSD, SubapertureRadius, HexApertureWidth,
                                             HexLensDiameter, DisplayType, Max_Radius, PIB, RadialVector, AngleVector, ManualActuatorValues, Pitch, RectCoord, BeamletType,
                                             RectWidth, RectHeight, false, RoF_Beamlets, RoF_Radius);
            if (display.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
            }
            display.Dispose();
        }
        private void button_PIB_Curve_Click_1(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Radial intensity profiles of the output and input planes are each divided by
            // 2·Impedance, the same scaling PIBTemp gets below.
            double[] OptimalTarget1d = MM.getIVersusRadius(ref OutXYIntensity);
            OptimalTarget1d = MM.Div(ref OptimalTarget1d, 2.0 * Impedance);

            double[] newtarget = MM.getIVersusRadius(ref InXYIntensity);
            newtarget = MM.Div(ref newtarget, 2.0 * Impedance);

            // since XYIntensity is for 2-dimensional x & y, its size is greater than the target plane
            double fDiff1 = (Convert.ToDouble(OptimalTarget1d.Length) - 1.0) / (Convert.ToDouble(newtarget.Length) - 1.0);

            double[] temp;
            // Both branches give newtarget the output profile's length. With fDiff1 = 2 the
            // indices (i−1)/2 run from 0 to 100, copying entries 0 to 100 of newtarget and leaving
            // the rest zero. Convert.ToInt32 rounds halves to even, so 0.5 maps to 0 and 1.5 maps
            // to 2.
            if (fDiff1 > 1)
            {
                temp = new double[OptimalTarget1d.Length];
                for (int i = 1; i <= OptimalTarget1d.Length; i++)
                {
                    int idx = Convert.ToInt32((i - 1) / fDiff1);
                    if (idx < 0) idx = 0;
                    temp[idx] = newtarget[idx];
                }
                newtarget = temp;
            }
            else if (fDiff1 < 1)
            {
                // Here newtarget is the longer profile. Lengths 101 and 201 give fDiff1 = 0.5, the
                // indices i·0.5 run from 0 to 100, and the first 101 entries are kept in a
                // 101-long array.
                temp = new double[OptimalTarget1d.Length];
                for (int i = 0; i < newtarget.Length; i++)
                {
                    int idx = Convert.ToInt32(i * fDiff1);
                    temp[idx] = newtarget[idx];
                }
                newtarget = temp;
            }

            // The second radial sample at the target is used as the grid step dr.
            double dr = RadialVectorAtTarget[1];
            double[] Center = new double[2];
            Center[0] = 2.0 * Max_RadiusAtTarget;
            Center[1] = 2.0 * Max_RadiusAtTarget;
            double PIBTemp;
            // Gives about 100 sample points across the grid width. RadialVectorLenAtTarget = 201
            // gives 400/100 = 4, and smaller grids are clamped to a step of 1.
            int Step = (2 * RadialVectorLenAtTarget - 2) / 100;
            if (Step < 1) Step = 1;
            // Has 101 entries so that PIBData[i] matches i = 1 to 100; PIBData[0] stays 0.
            double[] PIBData = new double[101];
            for (int i = 1; i <= 100; i++)
            {
                // For each sample, both entries of Center hold i·Step·dr, replacing the initial
                // 2·Max_RadiusAtTarget values.
                Center[0] = i * Step * dr;
                Center[1] = Center[0];
                PIBTemp = MM.PowerInSpot(ref OutXYIntensity, Center, dr, Max_RadiusAtTarget, 0.0, false) / (2.0 * Impedance);
                // Normalised by the power in the output window or, when PIBBasedOnSource is set,
                // by the power in the target plane, then capped at 1.
                if (!PIBBasedOnSource) PIBData[i] = PIBTemp / PowerInOutputWindow;
                else PIBData[i] = PIBTemp / PowerInTargetPlane;
                if (PIBData[i] > 1.0) PIBData[i] = 1.0;
            }

            // The dialog receives both profiles, the PIB samples and Step; its result is not used.
            peak_I_versus_distance displayoutput = new peak_I_versus_distance(Z, Delta_z, OptimalTarget1d, newtarget, Max_RadiusAtTarget,
                                                                            PIBData, RadialVectorAtTarget, Step);
            if (displayoutput.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
            }
            Cursor = Cursors.Arrow;
        }
        #endregion
    }
}
