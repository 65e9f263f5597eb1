/*
 * Runs one propagation pass each time the propagation timer fires. It picks a branch from the
 * solver type, the parametric study type and the SPGD flag, calls Propagate to compute an output
 * intensity grid, and then updates labels, progress bars and displays. Each parametric study saves
 * one setting and sweeps it over ParamStudyDataPoints samples, storing a clipped power-in-bucket
 * fraction and a scaled peak intensity per sample in ParamStudyData and optionally saving each
 * frame as a bitmap; most studies then restore the setting and propagate once more. SPGD mode
 * instead makes one random perturb-and-keep-or-revert step per tick and re-arms a separate timer
 * for the next step. Propagate dispatches to the BPM-family, Fresnel or Fraunhofer routines and
 * shares the form's fields (InputField, OutputField, Q, N, Z and others) with them, so those
 * fields must be set up before it is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Meta.Numerics.Matrices;

namespace WindowsFormsApplication1
{
    public partial class Main_Window : Form
    {
        #region Event Methods

        /// <summary>
        /// Handles one tick of the propagation timer, and the whole run happens inside that single
        /// tick. SPGD continues through timer_SPGD_Auto_Prop, not through this timer. Any exception
        /// in the try block is reported in a message box, and button_BeamRadius is re-enabled
        /// whether or not the run failed.
        /// </summary>
        private void Timer_Propagation_Tick(Object sender, EventArgs e)
        {
            // The timer is switched off first so that further ticks cannot start another run while
            // a long propagation is in progress; a new run needs the timer enabled again.
            timer_Propagation.Enabled = false;
            Pause = false;
            button_Pause.Text = "Pause";

            // imaged becomes true only when an SPGD step raises the power in the lobe. Together
            // with FirstLoop it decides whether the SPGD trial result is drawn at the end.
            bool imaged = false;
            // The grid side is 2 * RadialVectorLenAtTarget - 1, so a radial vector of length 3
            // gives a 5 x 5 grid. This grid holds the SPGD trial intensity.
            double[,] tempXYIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];

            // N is refreshed before any branch runs because the study loops, Propagate and the
            // SPGD step all use it.
            N = findNumberOfSubapertures();

            DisplaySpotSizeWarning = true;

            try
            {
                DateTime System_Time = System.DateTime.Now;
                // The start time is counted in milliseconds since midnight: 3600000 per hour,
                // 60000 per minute and 1000 per second. For 01:02:03.004 this gives 3723004.
                double Start_Time = 3600000 * System_Time.Hour + 60000 * System_Time.Minute + 1000 * System_Time.Second + System_Time.Millisecond;

                //Propagation if parametric study is disabled
                if ((SolutionType == HE_BPM || SolutionType == FFT_BPM || SolutionType == FD_BPM || SolutionType == EMA) && ParametricStudyType == "None" && SPGD == false)
                {
                    // With no study and no SPGD, only the helmHoltz flag is set, which is the flag
                    // Propagate checks for these four solvers.
                    OutXYIntensity = Propagate(true, false, false, true);
                }
                else if (SolutionType == Fraunhofer && SPGD == false && ParametricStudyType == "None")
                {
                    // Only the fraunhofer flag is set, so Propagate can take nothing but its
                    // Fraunhofer branch.
                    OutXYIntensity = Propagate(false, false, true, true);
                }
                else if (SolutionType == Fresnel && SPGD == false && ParametricStudyType == "None")
                {
                    // Only the fresnel flag is set here, so Propagate runs the Fresnel routines.
                    OutXYIntensity = Propagate(false, true, false, true);
                }
                else if (ParametricStudyType == PIBvsApertureJitter && SPGD == false)
                {
                    // The user's jitter value is saved so it can be put back after the sweep, and
                    // the sweep itself starts at zero.
                    double TempJitter = JitterAngleStandDev;
                    double TempJitterSum = 0;
                    JitterAngleStandDev = 0;  //set to minimum

                    progressBar1.Value = 0;
                    Invalidate();

                    // Samples go from 0 up to MaxApertureJitter in equal steps of
                    // MaxApertureJitter / (ParamStudyDataPoints - 1). With a maximum of 10 and 6
                    // points the values are 0, 2, 4, 6, 8 and 10. With a single point only j = 0
                    // runs, so the division is never reached.
                    for (int j = 0; j < ParamStudyDataPoints; j++)
                    {
                        progressBar1.Visible = true;
                        // Progress uses integer division, so with 3 points the bar shows 33, 66
                        // and 100.
                        progressBar1.Value = (j + 1) * 100 / ParamStudyDataPoints;
                        progressBar1.Invalidate();
                        Invalidate();

                        if (j > 0) JitterAngleStandDev += MaxApertureJitter / (ParamStudyDataPoints - 1);

                        // The bucket size is recomputed for every sample, after the swept
                        // parameter has been stepped.
                        Bucket_PS = findSpotSize(Z);

                        // Only the HE_BPM solver uses Q here. A single-average run with Cn2 > 0
                        // passes true as the second argument of calculateQ; every other case
                        // passes false.
                        if (SolutionType == HE_BPM)
                        {
                            if (Averages == 1 && Cn2 > 0)
                                Q = calculateQ(false, true);
                            else
                                Q = calculateQ(false, false);
                        }
                        // All four flags are set, so SolutionType alone chooses the solver inside
                        // Propagate.
                        OutXYIntensity = Propagate(true, true, true, true);
                        findPowerInTargetPlane(Power);

                        // findPercentPowerInBucket returns a percentage. Dividing by 100 turns it
                        // into a fraction, which is capped at 1 so that row 0 of ParamStudyData
                        // stays within 0..1.
                        TempJitterSum = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                        if (TempJitterSum > 1) TempJitterSum = 1;

                        ParamStudyData[0, j] = TempJitterSum;
                        // Row 1 holds the peak output intensity divided by 2 * Impedance, the
                        // scaling used by every sweep here except the Gaussian radius sweep.
                        ParamStudyData[1, j] = MM.Max(ref OutXYIntensity) / (2 * Impedance);

                        // Frame j is written to disk only when frame saving is on; the rules are
                        // in SaveOutputImage.
                        SaveOutputImage(j, FrameFileName);
                    }

                    // Restoring the saved jitter and recomputing the bucket and output field
                    // leaves the display showing the user's own settings instead of the last sweep
                    // point.
                    JitterAngleStandDev = TempJitter;
                    Bucket_PS = findSpotSize(Z);
                    OutXYIntensity = Propagate(true, true, true, true);

                    // The study button is enabled again once the sweep has finished.
                    button_Param_Study.Enabled = true;
                }
                else if (ParametricStudyType == PIBvsBeamletJitter && SPGD == false)
                {
                    // Uses the same pattern as the aperture jitter sweep: save the value, start at
                    // zero, step up to MaxSubapertureJitter, then restore.
                    double TempBeamletJitter = SubapertureJitterStandDev;
                    SubapertureJitterStandDev = 0;
                    double TempJitterSum = 0;

                    progressBar1.Value = 0;
                    progressBar1.Invalidate();

                    for (int j = 0; j < ParamStudyDataPoints; j++)
                    {
                        progressBar1.Visible = true;
                        progressBar1.Value = (j + 1) * 100 / ParamStudyDataPoints;
                        progressBar1.Invalidate();
                        Invalidate();

                        if (j > 0) SubapertureJitterStandDev += MaxSubapertureJitter / (ParamStudyDataPoints - 1);

                        Bucket_PS = findSpotSize(Z);

                        if (SolutionType == HE_BPM)
                        {
                            if (Averages == 1 && Cn2 > 0)
                                Q = calculateQ(false, true);
                            else
                                Q = calculateQ(false, false);
                        }
                        OutXYIntensity = Propagate(true, true, true, true);
                        findPowerInTargetPlane(Power);

                        TempJitterSum = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                        if (TempJitterSum > 1) TempJitterSum = 1;

                        ParamStudyData[0, j] = TempJitterSum;
                        ParamStudyData[1, j] = MM.Max(ref OutXYIntensity) / (2 * Impedance);

                        SaveOutputImage(j, FrameFileName);
                    }

                    SubapertureJitterStandDev = TempBeamletJitter;
                    Bucket_PS = findSpotSize(Z);
                    OutXYIntensity = Propagate(true, true, true, true);

                    button_Param_Study.Enabled = true;
                }
                else if (ParametricStudyType == PIBvsRelativePhaseNoise && SPGD == false)
                {
                    // The relative phase error follows the same pattern: save it, sweep from zero
                    // up to MaxRelativePhaseNoise, then restore it after the loop.
                    double temp = RelativePhaseErrorStandDev;
                    RelativePhaseErrorStandDev = 0;
                    double power_in_bucket = 0;

                    progressBar1.Value = 0;
                    Invalidate();

                    for (int j = 0; j < ParamStudyDataPoints; j++)
                    {
                        progressBar1.Visible = true;
                        progressBar1.Value = (j + 1) * 100 / ParamStudyDataPoints;
                        progressBar1.Invalidate();
                        Invalidate();

                        if (j > 0) RelativePhaseErrorStandDev += MaxRelativePhaseNoise / (ParamStudyDataPoints - 1);

                        Bucket_PS = findSpotSize(Z);

                        if (SolutionType == HE_BPM)
                        {
                            if (Averages == 1 && Cn2 > 0)
                                Q = calculateQ(false, true);
                            else
                                Q = calculateQ(false, false);
                        }
                        OutXYIntensity = Propagate(true, true, true, true);
                        findPowerInTargetPlane(Power);

                        power_in_bucket = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                        if (power_in_bucket > 1) power_in_bucket = 1;

                        ParamStudyData[0, j] = power_in_bucket;
                        ParamStudyData[1, j] = MM.Max(ref OutXYIntensity) / (2 * Impedance);

                        SaveOutputImage(j, FrameFileName);
                    }

                    RelativePhaseErrorStandDev = temp;
                    Bucket_PS = findSpotSize(Z);
                    OutXYIntensity = Propagate(true, true, true, true);

                    button_Param_Study.Enabled = true;
                }
                else if (ParametricStudyType == PIBvsBeamletBQ && SPGD == false)
                {
                    // Beamlet beam quality starts at 1 instead of 0, so the step is
                    // (MaxBeamletBeamQuality - 1) / (ParamStudyDataPoints - 1). With a maximum of
                    // 2 and 5 points the values are 1, 1.25, 1.5, 1.75 and 2.
                    double TempBeamletBeamQuality = BeamletBeamQuality;
                    BeamletBeamQuality = 1;
                    double power_in_bucket = 0;

                    progressBar1.Value = 0;
                    Invalidate();

                    for (int j = 0; j < ParamStudyDataPoints; j++)
                    {
                        progressBar1.Visible = true;
                        progressBar1.Value = (j + 1) * 100 / ParamStudyDataPoints;
                        progressBar1.Invalidate();
                        Invalidate();

                        if (j > 0) BeamletBeamQuality += (MaxBeamletBeamQuality - 1) / (ParamStudyDataPoints - 1);

                        Bucket_PS = findSpotSize(Z);

                        if (SolutionType == HE_BPM)
                        {
                            if (Averages == 1 && Cn2 > 0)
                                Q = calculateQ(false, true);
                            else
                                Q = calculateQ(false, false);
                        }
                        OutXYIntensity = Propagate(true, true, true, true);
                        findPowerInTargetPlane(Power);

                        power_in_bucket = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                        if (power_in_bucket > 1) power_in_bucket = 1;

                        ParamStudyData[0, j] = power_in_bucket;
                        ParamStudyData[1, j] = MM.Max(ref OutXYIntensity) / (2 * Impedance);

                        SaveOutputImage(j, FrameFileName);
                    }

                    BeamletBeamQuality = TempBeamletBeamQuality;
                    Bucket_PS = findSpotSize(Z);
                    OutXYIntensity = Propagate(true, true, true, true);
                    button_Param_Study.Enabled = true;
                }
                else if ((SolutionType == HE_BPM || SolutionType == FFT_BPM || SolutionType == FD_BPM || SolutionType == EMA) && ParametricStudyType == PIBvsTurbulence && SPGD == false && FreezeTurbulence == false)
                {
                    // The turbulence sweep runs only with a BPM-family solver and unfrozen
                    // turbulence. Cn2 starts at 1E-20 and grows by MaxTurbulence /
                    // (ParamStudyDataPoints - 1), so the last sample uses 1E-20 + MaxTurbulence.
                    double TempCn2 = Cn2;
                    Cn2 = 1E-20;
                    Bucket_PS = findSpotSize(Z);
                    double power_in_bucket = 0;
                    // The index image is redrawn once, before the loop starts.
                    DrawIndexImage(true);

                    progressBar1.Value = 0;
                    Invalidate();

                    for (int j = 0; j < ParamStudyDataPoints; j++)
                    {
                        progressBar1.Visible = true;
                        progressBar1.Value = (j + 1) * 100 / ParamStudyDataPoints;
                        progressBar1.Invalidate();
                        Invalidate();

                        if (j > 0) Cn2 += MaxTurbulence / (ParamStudyDataPoints - 1);

                        Bucket_PS = findSpotSize(Z);

                        // Each sample gets a new turbulence realization only in single-average
                        // runs: HE_BPM rebuilds Q, and the other solvers call
                        // generateNewTurbulence.
                        if (Averages == 1)
                        {
                            if (SolutionType == HE_BPM)
                                Q = calculateQ(false, true);
                            else
                                generateNewTurbulence(Q, false);
                        }
                        // Only the helmHoltz flag is set, which matches this branch's restriction
                        // to BPM-family solvers.
                        OutXYIntensity = Propagate(true, false, false, true);
                        findPowerInTargetPlane(Power);

                        power_in_bucket = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                        if (power_in_bucket > 1) power_in_bucket = 1;

                        ParamStudyData[0, j] = power_in_bucket;
                        ParamStudyData[1, j] = MM.Max(ref OutXYIntensity) / (2 * Impedance);

                        SaveOutputImage(j, FrameFileName);
                    }

                    // After Cn2 is restored, HE_BPM rebuilds Q with the restored value before the
                    // final propagation.
                    Cn2 = TempCn2;
                    Bucket_PS = findSpotSize(Z);
                    if (SolutionType == HE_BPM) Q = calculateQ(false, true);

                    OutXYIntensity = Propagate(true, false, false, true);
                    button_Param_Study.Enabled = true;

                    // Flags that the turbulence left by the sweep no longer matches the restored
                    // Cn2, so a new realization is requested.
                    NeedNewTurbulence = true;
                }
                else if (ParametricStudyType == PIBvsPitch && SPGD == false)
                {
                    // Pitch sweeps from its current value up to MaxPitch. With Pitch 2, MaxPitch 4
                    // and 5 points the samples are 2, 2.5, 3, 3.5 and 4.
                    double TempPitch = Pitch;
                    double power_in_bucket = 0;

                    progressBar1.Value = 0;
                    Invalidate();
                    // This is set before the loop so that the first HE_BPM sample rebuilds Q even
                    // without turbulence.
                    NeedNewCoefficients = true;

                    for (int j = 0; j < ParamStudyDataPoints; j++)
                    {
                        progressBar1.Visible = true;
                        progressBar1.Value = (j + 1) * 100 / ParamStudyDataPoints;
                        progressBar1.Invalidate();
                        Invalidate();

                        if (j > 0)
                            Pitch += (MaxPitch - TempPitch) / (ParamStudyDataPoints - 1);

                        Bucket_PS = findSpotSize(Z);

                        // BPMCoherentOnce rebuilds the input field only when RandomNoise or SPGD
                        // is set. Here the noise vectors and the field are therefore regenerated
                        // by hand so they reflect the new pitch.
                        if (!RandomNoise)
                        {
                            GenerateNoiseVectors();
                            createInputField(-1, true, FocusBeam);
                        }

                        if (SolutionType == HE_BPM)
                        {
                            if ((Averages == 1 && Cn2 > 0) || NeedNewCoefficients)
                                Q = calculateQ(false, true);
                            else
                                Q = calculateQ(false, false);
                        }
                        else if (SolutionType == FFT_BPM || SolutionType == FD_BPM || SolutionType == EMA)
                        {
                            // The FFT, FD and EMA solvers need a fresh turbulence draw only when
                            // running one average with Cn2 > 0.
                            if (Averages == 1 && Cn2 > 0)
                                generateNewTurbulence(Q, false);
                        }
                        OutXYIntensity = Propagate(true, true, true, true);
                        findPowerInTargetPlane(Power);

                        power_in_bucket = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                        if (power_in_bucket > 1) power_in_bucket = 1;

                        ParamStudyData[0, j] = power_in_bucket;
                        ParamStudyData[1, j] = MM.Max(ref OutXYIntensity) / (2 * Impedance);

                        SaveOutputImage(j, FrameFileName);
                    }

                    // Pitch is restored, and the noise vectors and input field are regenerated, so
                    // the final propagation uses the original geometry.
                    Pitch = TempPitch;
                    Bucket_PS = findSpotSize(Z);

                    GenerateNoiseVectors();
                    createInputField(-1, true, FocusBeam);

                    if (SolutionType == HE_BPM)
                        Q = calculateQ(false, false);

                    OutXYIntensity = Propagate(true, true, true, true);
                    button_Param_Study.Enabled = true;
                }
                else if (ParametricStudyType == PIBvsRange && SPGD == false)
                {
                    // The range sweep starts at MinRange and steps by (MaxRange - MinRange) /
                    // (ParamStudyDataPoints - 1). Z is not restored afterwards, so the last range,
                    // MaxRange, stays in effect.
                    Z = MinRange;
                    double power_in_bucket = 0;

                    progressBar1.Visible = true;
                    progressBar1.Value = 1;
                    NeedNewCoefficients = true;
                    Invalidate();

                    for (int j = 0; j < ParamStudyDataPoints; j++)
                    {
                        if (j > 0)
                            Z += (MaxRange - MinRange) / (ParamStudyDataPoints - 1);

                        // The target-plane power and Nz are updated for the new Z before the
                        // bucket is sized, so AdjustNz runs after every change of Z.
                        findPowerInTargetPlane(Power);
                        AdjustNz();

                        Bucket_PS = findSpotSize(Z);

                        progressBar1.Value = (j + 1) * 100 / ParamStudyDataPoints;
                        progressBar1.Invalidate();
                        Invalidate();

                        // The noise vectors are regenerated on every sample here, but the input
                        // field is rebuilt only when RandomNoise is off.
                        GenerateNoiseVectors();
                        if (!RandomNoise)
                        {
                            createInputField(-1, true, FocusBeam);
                        }

                        // NeedNewCoefficients was set before the loop, so at least the first
                        // sample refreshes Q or the turbulence, even without Cn2.
                        if ((Averages == 1 && Cn2 > 0) || NeedNewCoefficients)
                        {
                            if (SolutionType == HE_BPM)
                                Q = calculateQ(false, true);
                            else if (SolutionType == FFT_BPM || SolutionType == FD_BPM || SolutionType == EMA)
                                generateNewTurbulence(Q, false);
                        }
                        OutXYIntensity = Propagate(true, true, true, true);
                        findPowerInTargetPlane(Power);

                        power_in_bucket = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                        if (power_in_bucket > 1) power_in_bucket = 1;

                        ParamStudyData[0, j] = power_in_bucket;
                        ParamStudyData[1, j] = MM.Max(ref OutXYIntensity) / (2 * Impedance);

                        SaveOutputImage(j, FrameFileName);
                    }

                    button_Param_Study.Enabled = true;
                }
                else if ((ParametricStudyType == PIBvsN || ParametricStudyType == "Bucket Power vs N") && SPGD == false)
                {
                    // Either study label leads here, and the type is normalized to PIBvsN. Results
                    // go into a fixed 41-column table indexed by the beamlet count N, not by the
                    // loop index.
                    ParametricStudyType = PIBvsN;
                    double power_in_bucket = 0;
                    ParamStudyData = new double[2, 41];
                    ParamStudyDataPoints = 41;

                    progressBar1.Value = 1;
                    NeedNewCoefficients = true;
                    Invalidate();

                    // Five aperture layouts are run, with BeamletRings set to 0, -1, 1, 2 and 3 in
                    // that order.
                    for (int j = 0; j < 5; j++)
                    {
                        progressBar1.Visible = true;
                        // Progress here is j * 100 / 5, so the bar reads 0, 20, 40, 60 and 80 and
                        // does not reach 100 inside the loop.
                        progressBar1.Value = (j) * 100 / 5;
                        progressBar1.Invalidate();
                        Invalidate();

                        if (j == 0) BeamletRings = 0;
                        else if (j == 1) BeamletRings = -1;
                        else if (j == 2) BeamletRings = 1;
                        else if (j == 3) BeamletRings = 2;
                        else BeamletRings = 3;

                        // The sub-radius and pitch are derived from the active area and the ring
                        // count, and N is then recomputed for that layout.
                        findSubRadiusAndPitch(ApertureActiveAreaRadius, BeamletRings);
                        N = findNumberOfSubapertures();
                        Bucket_PS = findSpotSize(Z);

                        // The SPGD vectors are re-dimensioned for the new N, and the total power
                        // scales with it as N * PowerPerBeamlet.
                        DimensionSPGDVectors();
                        Power = N * PowerPerBeamlet;

                        if (!RandomNoise)
                        {
                            GenerateNoiseVectors();
                            createInputField(-1, true, FocusBeam);
                        }

                        if ((Averages == 1 && Cn2 > 0) || NeedNewCoefficients)
                        {
                            if (SolutionType == HE_BPM)
                                Q = calculateQ(false, true);
                            else if (SolutionType == FFT_BPM || SolutionType == FD_BPM || SolutionType == EMA)
                                generateNewTurbulence(Q, false);
                        }
                        OutXYIntensity = Propagate(true, true, true, true);

                        findPowerInTargetPlane(Power);

                        power_in_bucket = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                        if (power_in_bucket > 1) power_in_bucket = 1;

                        // Column N receives this layout's result, and columns for beamlet counts
                        // that were not run stay zero.
                        ParamStudyData[0, N] = power_in_bucket;
                        ParamStudyData[1, N] = MM.Max(ref OutXYIntensity) / (2 * Impedance);

                        SaveOutputImage(j, FrameFileName);
                    }

                    // The input image is redrawn from the input field left by the last layout.
                    InXYIntensity = MM.Intensity(ref InputField);
                    DrawInputImage(true);

                    button_Param_Study.Enabled = true;
                }
                else if (ParametricStudyType == PIBvsGaussianBeamRadius && SPGD == false)
                {
                    // The waist radius sweeps from MinGaussianRadius to MaxGaussianRadius in equal
                    // steps and is left at the maximum after the loop.
                    WaistRadius = MinGaussianRadius;
                    double power_in_bucket = 0;

                    progressBar1.Value = 1;
                    Invalidate();

                    double SummedInputPower = 0, SummedObscuredPower = 0;
                    NeedNewCoefficients = true;

                    for (int j = 0; j < ParamStudyDataPoints; j++)
                    {
                        progressBar1.Visible = true;
                        progressBar1.Value = (j + 1) * 100 / ParamStudyDataPoints;
                        progressBar1.Invalidate();
                        Invalidate();

                        // In this sweep the bucket is sized before the waist radius is stepped,
                        // unlike the other sweeps.
                        Bucket_PS = findSpotSize(Z);

                        if (j > 0)
                            WaistRadius += (MaxGaussianRadius - MinGaussianRadius) / (ParamStudyDataPoints - 1);

                        GenerateNoiseVectors();

                        // This local BeamletRingsInObscuration holds a subaperture count from
                        // IF.NumberOfSubapertures. It hides the field of the same name, which the
                        // code reaches through this.
                        int BeamletRingsInObscuration = 0, NumberOfObscuredBeamlets = 0;

                        // The count stays zero unless there is at least one ring and obscuration
                        // is enabled.
                        if (BeamletRings >= 0 && Obscuration)
                        {
                            BeamletRingsInObscuration = IF.NumberOfSubapertures(this.BeamletRingsInObscuration, RoF_Beamlets);
                        }

                        NumberOfObscuredBeamlets = BeamletRingsInObscuration;

                        // The first input field is built with the obscured-beamlet count and a
                        // final argument of true. Its power, multiplied by the number of
                        // unobscured beamlets N - BeamletRingsInObscuration, becomes
                        // SummedObscuredPower.
                        InputField = IF.generateInputFieldInCartesianCoord(NumberOfObscuredBeamlets, BeamletRings, this.BeamletRingsInObscuration, SubapertureRadius, HexApertureWidth, HexLensDiameter, Pitch, RadialVector, AngleVector,
                            FocusBeam, FocusType, Wavelength, Z, BeamletType, WaistRadius, Power, Obscuration, ObscurationRadius, RectCoord, RectWidth, RectHeight, Rect_Subapertures, RandomNoise,
                            SPGD_Piston, SPGD_Tip_x, SPGD_Tilt_y, Cn2, this.PistonActuators, ActuatorPitch, ActuatorSD, ManualActuatorValues, JitterAngle, SubapertureJitterAngle,
                            RelativePhaseNoise, StrehlPhaseNoise, StrehlPhaseChanges, SPGD, MaxStrehlPhaseChanges, this.RoF_Beamlets, RoF_Radius, true);

                        InXYIntensity = MM.Intensity(ref InputField);
                        SummedObscuredPower = (N - BeamletRingsInObscuration) * MM.PowerInBeam(ref InXYIntensity, Delta);

                        // The second input field is built with -1 and a final argument of false,
                        // and its total power becomes SummedInputPower.
                        InputField = IF.generateInputFieldInCartesianCoord(-1, BeamletRings, this.BeamletRingsInObscuration, SubapertureRadius, HexApertureWidth, HexLensDiameter, Pitch, RadialVector, AngleVector,
                            FocusBeam, FocusType, Wavelength, Z, BeamletType, WaistRadius, Power, Obscuration, ObscurationRadius, RectCoord, RectWidth, RectHeight, Rect_Subapertures, RandomNoise,
                            SPGD_Piston, SPGD_Tip_x, SPGD_Tilt_y, Cn2, this.PistonActuators, ActuatorPitch, ActuatorSD, ManualActuatorValues, JitterAngle, SubapertureJitterAngle,
                            RelativePhaseNoise, StrehlPhaseNoise, StrehlPhaseChanges, SPGD, MaxStrehlPhaseChanges, this.RoF_Beamlets, RoF_Radius, false);

                        InXYIntensity = MM.Intensity(ref InputField);

                        //Summed intensity should account for the deleted beamlets
                        SummedInputPower = MM.PowerInBeam(ref InXYIntensity, Delta);

                        // As in the other sweeps, Q or the turbulence is refreshed for
                        // single-average turbulent runs or when new coefficients are flagged.
                        if ((Averages == 1 && Cn2 > 0) || NeedNewCoefficients)
                        {
                            if (SolutionType == HE_BPM)
                                Q = calculateQ(false, true);
                            else if (SolutionType == (FFT_BPM) || SolutionType == (FD_BPM) || SolutionType == (EMA))
                                generateNewTurbulence(Q, false);
                        }

                        // For HE_BPM the input field is rebuilt without power adjustment, and
                        // Propagate's last argument is false here, so input power is not adjusted
                        // during this study.
                        if (SolutionType == HE_BPM)
                        {
                            createInputField(-1, false, FocusBeam);
                        }
                        OutXYIntensity = Propagate(true, true, true, false);

                        //The power In Target Plane is based on the input power,
                        //just like HeNe Beam so that PIB can be determined relative to the source
                        if (SolutionType == Fraunhofer)
                            PowerInTargetPlane = Power * Math.Exp(-2 * AirLoss * Z); //This is the set power
                        else
                            PowerInTargetPlane = SummedInputPower * Math.Exp(-2 * AirLoss * Z) / (2 * Impedance); //This is the input summed power

                        // Marks the bucket fraction as relative to the source power set just
                        // above.
                        PIBBasedOnSource = true;
                        power_in_bucket = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                        // The fraction is scaled by SummedInputPower / SummedObscuredPower and
                        // then capped at 1. With a ratio of 0.8, a raw fraction of 0.5 becomes
                        // 0.4.
                        power_in_bucket = power_in_bucket * SummedInputPower / SummedObscuredPower;
                        if (power_in_bucket > 1) power_in_bucket = 1;

                        ParamStudyData[0, j] = power_in_bucket;

                        // Peak intensity includes the air-loss factor exp(-2 * AirLoss * Z).
                        // Fresnel and Fraunhofer also scale by the power ratio and by 1 / (2 *
                        // Impedance); the other solvers scale by Power / SummedObscuredPower
                        // instead.
                        if (SolutionType == Fraunhofer || SolutionType == Fresnel)
                            ParamStudyData[1, j] = MM.Max(ref OutXYIntensity) * Math.Exp(-2 * AirLoss * Z) * SummedInputPower / SummedObscuredPower / (2 * Impedance);
                        else
                            ParamStudyData[1, j] = MM.Max(ref OutXYIntensity) * Math.Exp(-2 * AirLoss * Z) * (Power / SummedObscuredPower);

                        SaveOutputImage(j, FrameFileName);
                    }

                    // After the sweep, the bucket, noise, Q and input field are rebuilt and a
                    // normal propagation is run with the last sampled waist radius.
                    Bucket_PS = findSpotSize(Z);
                    GenerateNoiseVectors();
                    if (SolutionType == HE_BPM)
                    {
                        Q = calculateQ(false, false);
                    }
                    createInputField(-1, true, FocusBeam);
                    DrawInputImage(true);
                    OutXYIntensity = Propagate(true, true, true, true);
                    findPowerInTargetPlane(Power);

                    power_in_bucket = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                    if (power_in_bucket > 1) power_in_bucket = 1;
                    button_Param_Study.Enabled = true;
                }
                else if (ParametricStudyType == "PIB (Instantaneous) vs Sample" && SPGD == false && FreezeTurbulence == false)
                {
                    // Averages is forced to 1, so each sample is a single realization, and it
                    // stays 1 after the study.
                    Averages = 1;
                    Bucket_PS = findSpotSize(Z);
                    double power_in_bucket = 0;

                    progressBar1.Value = 0;
                    Invalidate();

                    for (int j = 0; j < ParamStudyDataPoints; j++)
                    {
                        progressBar1.Visible = true;
                        progressBar1.Value = (j + 1) * 100 / ParamStudyDataPoints;
                        progressBar1.Invalidate();
                        Invalidate();

                        // A new turbulence screen is drawn for each sample only when Cn2 > 0.
                        if (Cn2 > 0)
                        {
                            generateNewTurbulence(Q, false);
                        }

                        // Only the helmHoltz flag is set, so only the BPM-family solvers produce
                        // output. For any other solver Propagate returns a zero-filled grid.
                        OutXYIntensity = Propagate(true, false, false, true);
                        findPowerInTargetPlane(Power);

                        power_in_bucket = findPercentPowerInBucket(Bucket_PS, ref OutXYIntensity) / 100;
                        if (power_in_bucket > 1) power_in_bucket = 1;

                        ParamStudyData[0, j] = power_in_bucket;
                        ParamStudyData[1, j] = MM.Max(ref OutXYIntensity) / (2 * Impedance);

                        SaveOutputImage(j, FrameFileName);
                    }

                    button_Param_Study.Enabled = true;
                }
                else if ((SolutionType == HE_BPM || SolutionType == FFT_BPM || SolutionType == FD_BPM || SolutionType == EMA) && SPGD)
                {
                    // In the SPGD branch, each tick makes one perturbation step and keeps the
                    // change only if the power in lobe 1 rises.
                    int random_vector_length = 0;

                    SPGD_Multiplier = 1;
                    // The step size cycles with SPGD_Counts: a multiple of 3 gives 10, otherwise
                    // an even count gives 1, otherwise 0.1. Counts 0 to 5 give 10, 0.1, 1, 10, 1
                    // and 0.1, and then the cycle repeats.
                    if (Math.IEEERemainder(SPGD_Counts, 3) == 0) SPGD_Multiplier *= 10;
                    else if (Math.IEEERemainder(SPGD_Counts, 2) == 0) SPGD_Multiplier *= 1;
                    else SPGD_Multiplier *= 0.1;

                    numericUpDown_SPGD_Iterations.Enabled = false;
                    button_spot_size.Enabled = false;

                    // Piston perturbations cover PistonActuators entries when actuators are
                    // defined, and one entry per beamlet otherwise.
                    if (PistonActuators > 0) random_vector_length = PistonActuators; else random_vector_length = N;
                    double[] random_vector_1 = new double[random_vector_length];
                    // One random draw of 3 * length + 1 values is split into two pieces. The piece
                    // starting at index 0 becomes piston steps scaled by SPGD_Multiplier * 0.02,
                    // and the piece starting at index length becomes tip and tilt steps scaled by
                    // SPGD_Multiplier * 0.001 / Z.
                    double[] random_vector_2 = MM.randomVector(3 * random_vector_length + 1, 0, 1);

                    random_vector_1 = MM.SubVector(ref random_vector_2, 0, random_vector_length - 1);
                    random_vector_1 = MM.Mult(random_vector_1, SPGD_Multiplier * 0.02);

                    double[] random_vector_3 = MM.SubVector(ref random_vector_2, random_vector_length, 3 * random_vector_length);
                    random_vector_3 = MM.Mult(random_vector_3, SPGD_Multiplier * 0.001 / Z);

                    this.Cursor = Cursors.Arrow;

                    // A step is taken only while iterations remain. Once SPGD_Counts reaches
                    // SPGD_Iterations, the else branch pauses the run and re-enables the controls.
                    if (SPGD_Counts < SPGD_Iterations)
                    {
                        // The first tick only measures the baseline power in lobe 1 and records it
                        // as the best value so far.
                        if (FirstLoop)
                        {
                            tempXYIntensity = Propagate(true, false, false, true);
                            displayBucket(1);
                            PercentPowerInBucket = findPercentPowerInLobe(1, ref tempXYIntensity);
                            LastPercentPowerInBucket = PercentPowerInBucket;
                            displayPowerInBucket(PercentPowerInBucket);
                        }
                        else
                        {
                            // Perturbations are applied only to the degrees of freedom that are
                            // enabled.
                            if (Piston)
                            {
                                SPGD_Piston = MM.Add(SPGD_Piston, random_vector_1);
                            }
                            if (TipTilt)
                            {
                                // Tip uses the first N entries of the scaled vector, and tilt uses
                                // the next N.
                                for (int i = 0; i < N; i++)
                                {
                                    SPGD_Tip_x[i] = SPGD_Tip_x[i] + random_vector_3[i];
                                    SPGD_Tilt_y[i] = SPGD_Tilt_y[i] + random_vector_3[i + N];
                                }
                            }
                            tempXYIntensity = Propagate(true, false, false, true);
                            PercentPowerInBucket = findPercentPowerInLobe(1, ref tempXYIntensity);
                            // A strictly greater value is required to keep the step. An equal or
                            // lower value undoes it by subtracting the same random values, which
                            // returns the controls to the last accepted state.
                            if (PercentPowerInBucket > LastPercentPowerInBucket)
                            {
                                LastPercentPowerInBucket = PercentPowerInBucket;
                                imaged = true;
                            }
                            else
                            {
                                if (Piston)
                                {
                                    SPGD_Piston = MM.Sub(SPGD_Piston, random_vector_1);
                                }
                                if (TipTilt)
                                {
                                    for (int i = 0; i < N; i++)
                                    {
                                        SPGD_Tip_x[i] = SPGD_Tip_x[i] - random_vector_3[i];
                                        SPGD_Tilt_y[i] = SPGD_Tilt_y[i] - random_vector_3[i + N];
                                    }
                                }
                            }
                        }

                        // The count advances whether or not the step was accepted. The attempt
                        // label shows this step's fraction, while the bucket display shows the
                        // best one.
                        SPGD_Counts++;
                        label_PIB_attempt.Text = string.Format("{0:0.0000}",
                            (PercentPowerInBucket / 100));
                        displayPowerInBucket(LastPercentPowerInBucket);

                        label_SPGD_Prop_Count.Text = SPGD_Counts.ToString();
                        label_SPGD_Prop_Count.Visible = true;
                        progressBar1.Visible = true;
                        // Progress is the share of iterations completed; for example, 25 of 100
                        // gives 25.
                        progressBar1.Value = Convert.ToInt32(100 * Convert.ToDouble(SPGD_Counts) / Convert.ToDouble(SPGD_Iterations));

                        // give another tick for doing SPGD after updating displays
                        timer_SPGD_Auto_Prop.Enabled = true;
                    }
                    else
                    {
                        // All iterations are done, so the run is paused and the pause button
                        // offers a restart.
                        Pause = true;
                        button_Pause.Text = "Restart";
                        button_Phase_Distribution.Enabled = true;
                        button_Reset_Turb.Enabled = true;
                        numericUpDown_SPGD_Iterations.Enabled = true;
                    }
                }
                
                DateTime System_Time_1 = DateTime.Now;
                double End_Time = 3600000 * System_Time_1.Hour + 60000 * System_Time_1.Minute + 1000 * System_Time_1.Second + System_Time_1.Millisecond;
                double Elapsed_Time = End_Time - Start_Time;
                // The elapsed time is the difference between the two millisecond-of-day values.
                label_Time.Text = Elapsed_Time.ToString() + " ms";

                //This is required to redraw the output field just in case
                //PIBvsRelativePhaseNoise failed to move to cartesian
                if (SolutionType == HE_BPM)
                    OutputField = MM.cyl_To_Cart(ref OutputField_Radial);

                // In SPGD mode the trial image is shown only when it improved or on the first
                // measurement; otherwise the display keeps the last accepted image.
                if (SPGD && (imaged == true || FirstLoop == true))
                {
                    OutXYIntensity = tempXYIntensity;
                    DisplayOutputs(false, false);
                    displayPowerInBucket(LastPercentPowerInBucket);
                }
                else if (SPGD == false || (SPGD == true && SPGD_Counts == SPGD_Iterations))
                {
                    // Non-SPGD runs get the full display and the spot-size readout, while a
                    // finished SPGD run starts timer_Done instead.
                    if (SPGD == false)
                    {
                        DisplayOutputs(true, true);
                    }
                    else
                    {
                        timer_Done.Enabled = true;
                    }

                    button_spot_size.Enabled = true;
                    numericUpDown_SPGD_Iterations.Enabled = true;

                    if (SPGD == false) findAndDisplaySpotSizeAndPowerInLobe(ref OutXYIntensity, true);

                    Invalidate();
                }

                // FirstLoop is cleared after each tick that completes without an exception, so
                // later SPGD ticks perturb the controls instead of measuring a baseline.
                FirstLoop = false;
            }
            catch (Exception ex)
            {
                // A failure is only reported as a message, and whatever state was changed before
                // it stays as it is.
                MessageBox.Show(ex.Message);
            }

            button_BeamRadius.Enabled = true;
        }
        
        #endregion

        /// <summary>
        /// Writes the current output intensity as a bitmap named fileName followed by the index;
        /// for example, "run" and 3 give run3.bmp. Nothing is written when SaveFrames is off or the
        /// name is null or empty.
        /// </summary>
        private void SaveOutputImage(int i, string fileName)
        {
            if (SaveFrames == true)
            {
                if (!string.IsNullOrEmpty(fileName))
                {
                    // Before drawing, this updates the form's SpotSize field from Z.
                    SpotSize = findSpotSize(Z);
                    // The colour scale tops out at the peak intensity times DisplayThreshold.
                    double MaxDisplayIntensity = MM.Max(ref OutXYIntensity) * DisplayThreshold;
                    imageBox3.Image = DI.DrawMatrix(ref OutXYIntensity, 0, MaxDisplayIntensity, Max_RadiusAtTarget,
                        DisplayType, DisplayBucket, SpotSize, BucketXOffset, LinearIntensity, ManSpotSize);
                    // The image drawn into imageBox3 is the one that gets saved, so each frame
                    // also appears on screen.
                    imageBox3.Image.Save(fileName + i.ToString() + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
        }

        /// <summary>
        /// Runs the solver chosen by SolutionType, but each family only when its flag is true:
        /// helmHoltz for HE_BPM, FFT_BPM, FD_BPM and EMA, fresnel for Fresnel, and fraunhofer for
        /// Fraunhofer. If nothing matches, the zero-filled grid is returned. Afterwards it marks
        /// the project unsaved and refreshes the power in the target plane.
        /// </summary>
        private double[,] Propagate(bool helmHoltz, bool fresnel, bool fraunhofer, bool adjustInputPower)
        {
            label_Time.Text = "";
            // Noise vectors are regenerated before every run except a Fraunhofer one.
            if (SolutionType != Fraunhofer) GenerateNoiseVectors();

            double[,] tempXYIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];

            if (helmHoltz && (SolutionType == HE_BPM || SolutionType == FFT_BPM || SolutionType == FD_BPM || SolutionType == EMA))
            {
                // A single beamlet has nothing to combine incoherently, so N == 1 takes the
                // coherent path, and Averages above 1 selects the averaged routine.
                if (Coherent || N == 1)
                {
                    if (Averages > 1) //Loop number of times desired
                        tempXYIntensity = BPMCoherentAveraged(adjustInputPower);
                    else //Simple one time solution
                        tempXYIntensity = BPMCoherentOnce(adjustInputPower);
                }
                else
                {
                    if (Averages > 1) //Loop number of times desired
                        tempXYIntensity = BPMIncoherentAveraged(adjustInputPower);
                    else //Simple one time solution
                        tempXYIntensity = BPMIncoherentOnce(adjustInputPower);
                }
            }
            else if (fresnel && SolutionType == Fresnel)
            {
                // Fresnel tests Averages == 1 for the single run, so any other value, including 0,
                // takes the averaged routine.
                if (Coherent || N == 1)
                {
                    if (Averages == 1) //Simple one time solution
                        tempXYIntensity = FresnelCoherentOnce();
                    else //Loop number of times desired
                        tempXYIntensity = FresnelCoherentAveraged();
                }
                else
                {
                    if (Averages == 1) //Simple one time solution
                        tempXYIntensity = FresnelIncoherentOnce();
                    else //Loop number of times desired
                        tempXYIntensity = FresnelIncoherentAveraged();
                }
            }
            else if (fraunhofer && SolutionType == Fraunhofer)
            {
                // With no beamlet rings and a beamlet type other than the rectangular and
                // waveguide types, a single subaperture pattern is computed directly.
                if (BeamletRings == 0 && BeamletType != FlatTopRectangular && BeamletType != PlanarWaveguide)   //No need to do multiple subapertures
                {
                    tempXYIntensity = FraunhoferSingleSubaperture();
                }
                else //multiple subapertures
                {
                    if (Coherent)
                    {
                        tempXYIntensity = FraunhoferSolution();
                    }
                    else
                    {
                        tempXYIntensity = FraunhoferIncoherent();
                    }
                }
            }
            // Every propagation marks the project as unsaved.
            ProjectSaved = false;
            findPowerInTargetPlane(Power);

            return tempXYIntensity;
        }

        /// <summary>
        /// Adds up beamlet intensities rather than fields. For semi-hex subapertures, each
        /// unobscured beamlet is transformed separately on the target grid; for other types, one
        /// subaperture pattern is multiplied by the number of unobscured beamlets.
        /// </summary>
        private double[,] FraunhoferIncoherent()
        {
            progressBar2.Visible = true;
            int NumberOfObscuredBeamlets = 0;
            double[,] tempXYIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];
            // Obscured beamlets are counted only when obscuration is on and there is more than one
            // beamlet. The rectangular and waveguide types never skip any.
            if (Obscuration && N > 1) NumberOfObscuredBeamlets = IF.NumberOfSubapertures(BeamletRingsInObscuration, 0);
            if (BeamletType == FlatTopRectangular || BeamletType == PlanarWaveguide) NumberOfObscuredBeamlets = 0;

            if (IF.isSemiHexSubaperture(BeamletType))
            {
                progressBar1.Visible = true;
                progressBar1.Value = 1;
                Meta.Numerics.Complex FourierTransformValue = new Meta.Numerics.Complex(0, 0);
                int temp = 0;

                // The loop starts at NumberOfObscuredBeamlets, so the lowest indices are the ones
                // treated as obscured and skipped.
                for (int i = NumberOfObscuredBeamlets; i < N; i++)
                {
                    progressBar1.Value = 100 * i / N; //This is the progress bar from the input field generator towards the output field
                    progressBar1.Invalidate();
                    progressBar2.Value = 1;
                    Invalidate();

                    // The input field is rebuilt for index i before its transform is sampled.
                    createInputField(i, true, false);

                    for (int l = 0; l < 2 * RadialVectorLenAtTarget - 1; l++)
                    {
                        temp = (100 * l / (2 * RadialVectorLenAtTarget - 1));
                        if (temp <= 100) progressBar2.Value = temp;
                        progressBar2.Invalidate();
                        Invalidate();

                        // X runs left to right from -Max_RadiusAtTarget in steps of Delta along l,
                        // and Y runs top to bottom from +Max_RadiusAtTarget along k. With a
                        // maximum of 1 and Delta 0.5, l = 0, 1, 2 gives X = -1, -0.5, 0.
                        double X = -Max_RadiusAtTarget + l * Delta;
                        int k = 0;
                        while (k < 2 * RadialVectorLenAtTarget - 1)
                        {
                            double Y = Max_RadiusAtTarget - k * Delta;
                            FourierTransformValue = FourierTransformForGenericInput(X, Y);
                            // Each beamlet's intensity is added into the same cell, and no phase
                            // is carried between beamlets.
                            tempXYIntensity[l, k] = tempXYIntensity[l, k] + CM.Intensity(FourierTransformValue);
                            k++;
                        }
                    }
                }
            }
            else
            {
                tempXYIntensity = FraunhoferSingleSubaperture();
                // With 7 beamlets of which 1 is obscured, the single pattern is multiplied by 6.
                tempXYIntensity = MM.Mult(ref tempXYIntensity, N - NumberOfObscuredBeamlets);
            }
            // The input field is rebuilt for the full aperture with -1, because the loop last
            // built it for a single index.
            createInputField(-1, true, FocusBeam);
            ProjectSaved = false;

            return tempXYIntensity;
        }

        /// <summary>
        /// Performs one coherent BPM pass. HE_BPM works on the radial field and converts its
        /// intensity to Cartesian form; FFT_BPM and FD_BPM use their Cartesian drivers, and every
        /// other solver type falls through to the EMA driver.
        /// </summary>
        private double[,] BPMCoherentOnce(bool adjustInputPower)
        {
            // Otherwise the existing input field is reused, so callers must build it beforehand.
            if (RandomNoise == true || SPGD == true) //Therefore no vectors saved, as in PIB vs. PTV_N
            {
                createInputField(-1, adjustInputPower, FocusBeam);
            }

            double[,] tempXYIntensity;

            // This preallocated grid is replaced by the conversion result on the HE_BPM path.
            double[,] newXYIntensity = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];
            if (SolutionType == HE_BPM)
            {
                // Besides the radial input, HE_BPM also takes Q, the ExpF array and the
                // coefficient arrays, all passed by reference.
                OutputField_Radial = PROP.DriverHE_BPM(ref InputField_Radial, ref RadialVector, ref RadialVectorAtTarget,
                    ref AngleVector, Wavelength, Delta_z, AllowTurbulenceToVary, ref ExpF, Q, Nz, Cn2, AirLoss,
                    ref Coef_a, ref Coef_b, ref Coef_c, ref kV, n0);
            }
            else if (SolutionType == FFT_BPM)
            {
                OutputField = PROP.DriverFFT_BPM(ref InputField, ref RadialVector, ref RadialVectorAtTarget,
                    Wavelength, Delta_z, AllowTurbulenceToVary, Nz, Cn2, AirLoss, ref IndexDistributions, n0);
            }
            else if (SolutionType == FD_BPM)
            {
                OutputField = PROP.DriverFD_BPM(ref InputField, ref RadialVector, ref RadialVectorAtTarget,
                    Wavelength, Delta_z, AllowTurbulenceToVary, Nz, Cn2, AirLoss, ref IndexDistributions, n0);
            }
            else
            {
                OutputField = PROP.DriverEMA(ref InputField, ref RadialVector, ref RadialVectorAtTarget,
                    Wavelength, Delta_z, AllowTurbulenceToVary, Nz, Cn2, AirLoss, ref IndexDistributions, n0);
            }

            if (SolutionType == HE_BPM)
            {
                tempXYIntensity = MM.Intensity(ref OutputField_Radial);

                // The radial intensity is mapped onto the Cartesian grid so that every solver
                // returns the same layout.
                newXYIntensity = MM.cyl_To_Cart(ref tempXYIntensity);
                return newXYIntensity;
            }
            else
            {
                tempXYIntensity = MM.Intensity(ref OutputField);
                return tempXYIntensity;
            }
        }

    }
}
