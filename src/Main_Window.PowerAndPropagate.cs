/*
 * Runs the Propagate button's checks before a beam propagation, builds beamlet aperture amplitudes
 * and a direct-sum far-field transform over a hexagonal aperture, and turns a target-plane
 * intensity grid into power-in-bucket figures for the labels. A Propagate click may regenerate
 * turbulence or coefficients; StartPropagation then checks the window size and study settings,
 * disables controls and enables timer_Propagation to carry on. Power results follow a set order:
 * spot size, then PowerInTargetPlane from Power and air loss, then output-window power (which may
 * rescale the caller's intensity grid), then the bucket percentage. Input normalization scales
 * InputField, InputField_Radial and InXYIntensity together, so their power matches Power or a
 * per-subaperture share of it.
 */
namespace WindowsFormsApplication1
{
    using Meta.Numerics;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Management;
    using System.Windows.Forms;

    public partial class Main_Window : Form
    {
        /// <summary>
        /// Disabling the button is how StartPropagation signals busy: this handler then shows Wait
        /// and the wait cursor, and re-enabling restores the red label and arrow cursor. Invalidate
        /// repaints the form so the change is drawn.
        /// </summary>
        private void button_Propagate_EnabledChanged_1(object sender, EventArgs e)
        {
            if (this.button_Propagate.Enabled)
            {
                this.button_Propagate.Text = "Propagate or Solve";
                this.Cursor = Cursors.Arrow;
                this.button_Propagate.BackColor = Color.Red;
                this.Invalidate();
            }
            else
            {
                this.button_Propagate.Text = "Wait";
                this.Cursor = Cursors.WaitCursor;
                this.button_Propagate.BackColor = Color.WhiteSmoke;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Sums a discrete far-field integral at target point (Xo, Yo). Each grid sample (xa, ya)
        /// inside the bounds adds Amplitude·Delta²·exp(-2πi(Xo·xa + Yo·ya)/(λZ)), and the total is
        /// scaled by 1/(λZ). The cost is one complex exponential per aperture sample for every
        /// output point.
        /// </summary>
        private Complex FourierTransformForHex(double Xo, double Yo)
        {
            Complex sum = new Complex(0.0, 0.0);
            double inverseLambdaZ = 1.0 / (this.Wavelength * this.Z);
            // Convert.ToInt32 rounds to nearest rather than truncating; width 1.0 and Delta 0.1
            // give 5, so i runs from -5 up to 4.
            int halfWidthSteps = Convert.ToInt32(this.HexApertureWidth / 2.0 / this.Delta);
            int radiusSteps = 0;
            double radius = 0.0;
            // π/6 is 30°, so this is the width times tan 30°.
            double width = this.HexApertureWidth * Math.Tan(Math.PI / 6);
            for (int i = -halfWidthSteps; i < halfWidthSteps; i++)
            {
                double xa = i * this.Delta;
                // The column half-height shrinks linearly from width at xa = 0 toward zero at xa =
                // ±HexApertureWidth; with width 1.0, Delta 0.1 and xa = 0, 0.577/0.1 = 5.77 rounds
                // to 6.
                int halfHeightSteps = Convert.ToInt32(width * (1.0 - Math.Abs(xa) / this.HexApertureWidth) / this.Delta);
                for (int j = -halfHeightSteps; j <= halfHeightSteps; j++)
                {
                    double ya = j * this.Delta;
                    // The radius is rounded to whole grid steps, so radius is always an integer
                    // multiple of Delta.
                    radiusSteps = Convert.ToInt32(Math.Sqrt(i * i + j * j));
                    radius = radiusSteps * this.Delta;
                    // This circular cut trims the rounded column ends: in the example above, j =
                    // ±6 at i = 0 gives radius 0.6 > 0.577 and is skipped. Amplitude then applies
                    // the beamlet-type gate on top.
                    if (radius <= width)
                    {
                        sum = sum + (((this.Amplitude(xa, ya, radius) * this.Delta) * this.Delta) * CM.Exp((((CM.i * -2.0) * Math.PI) * inverseLambdaZ) * ((Xo * xa) + (Yo * ya))));
                    }
                }
            }
            sum *= inverseLambdaZ;
            return sum;
        }

        /// <summary>
        /// Returns the source field amplitude for the current BeamletType, and 0 outside that
        /// type's aperture or for any type not listed here, such as the semi-hex types. The
        /// Gaussian cases give exp(-r²/w²), so at ra = WaistRadius the amplitude is e^-1 ≈ 0.368
        /// and the intensity is e^-2.
        /// </summary>
        private double Amplitude(double xa, double ya, double ra)
        {
            double amplitude = 0.0;
            if (this.BeamletType == GaussianCircular)
            {
                if (ra <= this.SubapertureRadius)
                {
                    amplitude = Math.Exp(-(ra * ra) / (this.WaistRadius * this.WaistRadius));
                }
            }
            else if (this.BeamletType == PlanarWaveguide)
            {
                // The gate is a circle of radius RectHeight/2, but the Gaussian falls off only
                // along ya, so inside that circle the profile is flat in xa.
                if (ra <= (this.RectHeight / 2.0))
                {
                    amplitude = Math.Exp(-(ya * ya) / (this.WaistRadius * this.WaistRadius));
                }
            }
            else if (this.BeamletType == FlatTopCircular)
            {
                if (ra <= this.SubapertureRadius)
                {
                    amplitude = 1.0;
                }
            }
            else if (this.BeamletType == GaussianHex)
            {
                if (this.IF.isInsideHexagonal(xa, ya, this.HexApertureWidth))
                {
                    amplitude = Math.Exp(-(ra * ra) / (this.WaistRadius * this.WaistRadius));
                }
            }
            else if ((this.BeamletType == FlatTopHex) && this.IF.isInsideHexagonal(xa, ya, this.HexApertureWidth))
            {
                amplitude = 1.0;
            }
            return amplitude;
        }

        /// <summary>
        /// The semi-hex form of Amplitude uses the same Gaussian. The inside test is chosen by
        /// BeamletType among the 3, 7 and 19 variants and is given subaperture index n and
        /// HexLensDiameter; any other type yields 0.
        /// </summary>
        private double SemiHexAmplitude(double xa, double ya, double ra, int n)
        {
            double amplitude = 0.0;
            if (this.BeamletType == GaussianSemiHex3)
            {
                if (this.IF.isInsideSemiHexagonal3(xa, ya, this.HexApertureWidth, n, this.HexLensDiameter))
                {
                    amplitude = Math.Exp(-(ra * ra) / (this.WaistRadius * this.WaistRadius));
                }
            }
            else if (this.BeamletType == GaussianSemiHex7)
            {
                if (this.IF.isInsideSemiHexagonal7(xa, ya, this.HexApertureWidth, n, this.HexLensDiameter))
                {
                    amplitude = Math.Exp(-(ra * ra) / (this.WaistRadius * this.WaistRadius));
                }
            }
            else if (this.BeamletType == GaussianSemiHex19)
            {
                if (this.IF.isInsideSemiHexagonal19(xa, ya, this.HexApertureWidth, n, this.HexLensDiameter))
                {
                    amplitude = Math.Exp(-(ra * ra) / (this.WaistRadius * this.WaistRadius));
                }
            }
            return amplitude;
        }

        /// <summary>
        /// The dialog result is not checked. A cancelled fresh dialog leaves FileName empty, so the
        /// length test is what skips the save. The file is written as BMP whatever extension the
        /// user typed.
        /// </summary>
        private void imageBox1_DoubleClick_1(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = "bmp";
            dialog.AddExtension = true;
            dialog.OverwritePrompt = true;
            dialog.ValidateNames = true;
            dialog.ShowDialog();
            if (dialog.FileName.Length > 0)
            {
                this.imageBox1.Image.Save(dialog.FileName, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Same save flow as imageBox1, for this box's image.
        /// </summary>
        private void imageBox2_DoubleClick_1(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = "bmp";
            dialog.AddExtension = true;
            dialog.OverwritePrompt = true;
            dialog.ValidateNames = true;
            dialog.ShowDialog();
            if (dialog.FileName.Length > 0)
            {
                this.imageBox2.Image.Save(dialog.FileName, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Same save flow as imageBox1, for this box's image.
        /// </summary>
        private void imageBox3_DoubleClick_1(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = "bmp";
            dialog.AddExtension = true;
            dialog.OverwritePrompt = true;
            dialog.ValidateNames = true;
            dialog.ShowDialog();
            if (dialog.FileName.Length > 0)
            {
                this.imageBox3.Image.Save(dialog.FileName, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Order matters: SpotSize must be set before the bucket search uses it, and
        /// PowerInTargetPlane before findPercentPowerInBucket. That call caps against
        /// PowerInTargetPlane and sets PowerInOutputWindow, which the test below reads.
        /// CartIntensity is passed by ref because it may be replaced by a rescaled grid.
        /// </summary>
        private void findAndDisplaySpotSizeAndPowerInLobe(ref double[,] CartIntensity, bool includeNoiseAndTurb)
        {
            this.SpotSize = this.findAndDisplaySpotSize(includeNoiseAndTurb);
            this.findPowerInTargetPlane(this.Power);
            this.PercentPowerInBucket = this.findPercentPowerInBucket(this.SpotSize, ref CartIntensity);
            if (this.PowerInOutputWindow > 0.0)
            {
                // In SPGD mode the label shows LastPercentPowerInBucket rather than the value just
                // computed.
                if (this.SPGD)
                {
                    this.displayPowerInBucket(this.LastPercentPowerInBucket);
                }
                else
                {
                    this.displayPowerInBucket(this.PercentPowerInBucket);
                }
            }
            else
            {
                this.label_PIB_Calculated.Text = "0";
            }
        }

        /// <summary>
        /// Runs the same bucket calculation, with MM.Mult(SpotSize, ratio) passed as the bucket
        /// size in place of SpotSize.
        /// </summary>
        private double findPercentPowerInLobe(double ratio, ref double[,] CartIntensity)
        {
            double[] singleData = MM.Mult(this.SpotSize, ratio);
            this.findPowerInTargetPlane(this.Power);
            return this.findPercentPowerInBucket(singleData, ref CartIntensity);
        }

        private void findPowerInTargetPlane(double p)
        {
            // Power falls as exp(-2·AirLoss·Z), the square of the field factor exp(-AirLoss·Z)
            // used in OutputPowerLevelF. For example, AirLoss 1e-4 and Z 1000 give exp(-0.2) ≈
            // 0.819, so 10 W becomes about 8.19 W.
            this.PowerInTargetPlane = p * Math.Exp(-2.0 * this.AirLoss * this.Z);
        }

        private void displayPowerInBucket(double percentPowerInBucket)
        {
            double powerInBucket = 0.0;
            // The label shows a fraction, not a percent: 37.5 displays as 0.3750.
            this.label_PIB_Calculated.Text = string.Format("{0:0.0000}", percentPowerInBucket / 100.0);
            // PIBBasedOnSource picks the reference: the power found in the output window, or the
            // attenuated source power.
            if (!this.PIBBasedOnSource)
            {
                powerInBucket = (percentPowerInBucket / 100.0) * this.PowerInOutputWindow;
            }
            else
            {
                powerInBucket = (percentPowerInBucket / 100.0) * this.PowerInTargetPlane;
            }
            this.label_PIB_Calculated_Watts.Text = string.Format("{0:0.00E00}", powerInBucket) + " Watts";
            // Photon rate is power divided by photon energy h·c/λ; in SI units, 1 W at λ = 1e-6 m
            // gives about 5.03E18 per second.
            double photonsPerSecond = (powerInBucket * this.Wavelength) / (PlancksConstant * SpeedOfLight);
            this.label_PhotonsPerSec.Text = string.Format("{0:0.00E00}", photonsPerSecond) + " Photons per sec.";
        }

        /// <summary>
        /// Returns the bucket's share of power as a percent capped at 100, relative to either the
        /// window power or PowerInTargetPlane.
        /// </summary>
        private double findPercentPowerInBucket(double[] spotSize, ref double[,] CartIntensity)
        {
            double percent = 0.0;
            double powerInSpot = 0.0;
            // Summed |E|² grids become power by dividing by twice the impedance; findOutputPower
            // applies the same factor.
            double twiceImpedance = 2.0 * this.Impedance;
            this.PowerInOutputWindow = this.findOutputPower(ref CartIntensity);
            powerInSpot = MM.PowerInSpot(ref CartIntensity, spotSize, this.RadialVectorAtTarget[1], this.Max_RadiusAtTarget, this.BucketXOffset, this.DisplaySpotSizeWarning) / twiceImpedance;
            // The warning flag is passed to PowerInSpot once and then cleared, so later calls pass
            // false until something sets it again.
            this.DisplaySpotSizeWarning = false;
            // A window with no power gives 0 instead of dividing by zero.
            if (this.PowerInOutputWindow > 0.0)
            {
                if (!this.PIBBasedOnSource)
                {
                    percent = (100.0 * powerInSpot) / this.PowerInOutputWindow;
                }
                else
                {
                    percent = (100.0 * powerInSpot) / this.PowerInTargetPlane;
                }
            }
            else
            {
                percent = 0.0;
            }
            if (percent > 100.0)
            {
                percent = 100.0;
            }
            return percent;
        }

        /// <summary>
        /// Measures total grid power. If it exceeds PowerInTargetPlane, the caller's grid is set to
        /// MM.Mult with factor PowerInTargetPlane/outputPower and the cap is returned. For example,
        /// 12 W measured against 10 W gives a factor of 0.833 and a return of 10.
        /// </summary>
        private double findOutputPower(ref double[,] CartIntensity)
        {
            double outputPower = MM.PowerInBeam(ref CartIntensity, this.RadialVectorAtTarget[1]) / (2.0 * this.Impedance);
            if (outputPower > this.PowerInTargetPlane)
            {
                CartIntensity = MM.Mult(CartIntensity, this.PowerInTargetPlane / outputPower);
                return this.PowerInTargetPlane;
            }
            return outputPower;
        }

        /// <summary>
        /// Rescales the input so its total power is Power, or one subaperture's share of it when
        /// oneSubaperture is set and N &gt; 1. With obscuration, the share is split only among N
        /// minus the count from IF.NumberOfSubapertures.
        /// </summary>
        private void AdjustInputPowerLevel(bool oneSubaperture)
        {
            double intensityFactor;
            int obscuredSubapertures = 0;
            if (this.Obscuration && (this.N > 1))
            {
                obscuredSubapertures = this.IF.NumberOfSubapertures(this.BeamletRingsInObscuration, this.RoF_Beamlets);
            }
            double inputPower = MM.PowerInBeam(ref this.InXYIntensity, this.Delta) / (2.0 * this.Impedance);
            double share = 0.0;
            if (oneSubaperture && (this.N > 1))
            {
                if (!this.Obscuration)
                {
                    share = 1.0 / Convert.ToDouble(this.N);
                }
                else
                {
                    share = 1.0 / (this.N - obscuredSubapertures);
                }
            }
            else
            {
                share = 1.0;
            }
            intensityFactor = this.Power / inputPower;
            // Fields scale by the square root because intensity goes with field squared. For
            // example, Power 10, measured 2 and N 7 without obscuration give an intensity factor
            // of 5 × 1/7 ≈ 0.714 and a field factor of ≈ 0.845, leaving about 1.43 W = 10/7.
            double fieldFactor = Math.Sqrt(intensityFactor * share);
            this.InputField = MM.Mult(ref this.InputField, fieldFactor);
            this.InputField_Radial = MM.Mult(ref this.InputField_Radial, fieldFactor);
            this.InXYIntensity = MM.Mult(ref this.InXYIntensity, intensityFactor * share);
            // PowerInTargetPlane is refreshed from the full Power, not the share.
            this.findPowerInTargetPlane(this.Power);
        }

        /// <summary>
        /// Estimates the peak target field: the peak input field, scaled by the same
        /// sqrt(Power/inputPower) as AdjustInputPowerLevel and by the field air loss
        /// exp(-AirLoss·Z).
        /// </summary>
        private double OutputPowerLevelF()
        {
            double level = 0.0;
            double val = MM.Max(ref this.InXYIntensity);
            double peakField = Math.Sqrt(val);
            // With a central obscuration on a Gaussian beamlet, a peak sample lying at the
            // obscuration edge has a field of exp(-(r/w)²) times the centre value, and multiplying
            // by exp((r/w)²) restores the centre value. For r/w = 0.5 the factor is e^0.25 ≈
            // 1.284.
            if (((this.BeamletRings == 0) && this.Obscuration) && (this.BeamletType == GaussianCircular))
            {
                peakField *= Math.Exp(Math.Pow(this.ObscurationRadius / this.WaistRadius, 2.0));
            }
            double inputPower = MM.PowerInBeam(ref this.InXYIntensity, this.Delta) / (2.0 * this.Impedance);
            double attenuation = Math.Exp(-1.0 * this.AirLoss * this.Z);
            level = peakField * attenuation * Math.Sqrt(this.Power / inputPower);
            // Semi-hex beamlet types discard the computed value and use the attenuation alone.
            if (this.IF.isSemiHexSubaperture(this.BeamletType))
            {
                level = attenuation;
            }
            return level;
        }

        /// <summary>
        /// SPGD starts its own loop. Otherwise new turbulence or coefficients are made only for
        /// solution types other than Fresnel and Fraunhofer. With Cn2 at zero, coefficients are
        /// made without turbulence; with Cn2 nonzero and turbulence frozen, nothing is regenerated.
        /// </summary>
        private void button_Propagate_Click_1(object sender, EventArgs e)
        {
            if (this.SPGD)
            {
                this.SPGD_start();
            }
            else if ((this.NeedNewTurbulence && !this.FreezeTurbulence) && ((this.SolutionType != Fresnel) && (this.SolutionType != Fraunhofer)))
            {
                this.generateNewTurbulence(this.Q, true);
            }
            else if ((this.NeedNewCoefficients && (this.SolutionType != Fresnel)) && (this.SolutionType != Fraunhofer))
            {
                if (this.Cn2 == 0.0)
                {
                    this.generateNewCoefficientsWithoutTurb(this.Q);
                }
                else if (!this.FreezeTurbulence)
                {
                    this.generateNewCoeffWithTurb(this.Q);
                }
            }
            // DimensionSPGDVectors runs on every click, whichever branch ran above.
            this.DimensionSPGDVectors();
            // This study refuses to start while Cn2 is zero.
            if (this.ParametricStudyType == "PIB (Instantaneous) vs Sample")
            {
                if (this.Cn2 == 0.0)
                {
                    MessageBox.Show("You need to set the turbulence level first.", this.Notice);
                }
                else
                {
                    this.StartPropagation();
                }
            }
            else
            {
                this.StartPropagation();
            }
        }

        /// <summary>
        /// Checks the settings, then hands the run to timer_Propagation instead of computing here.
        /// Disabling button_Propagate first fires its EnabledChanged handler, which shows Wait.
        /// </summary>
        private void StartPropagation()
        {
            this.button_Propagate.Enabled = false;
            bool windowTooSmall = false;
            // The window-size check runs unless this is an incoherent PIB-versus-N study.
            // firstLoop is true except in SPGD loops after the first, and turbulence counts only
            // for HE_BPM runs with Cn2 > 0 outside SPGD.
            if (((this.ParametricStudyType != this.PIBvsN) && (this.ParametricStudyType != "Bucket Power vs N")) || this.Coherent)
            {
                bool firstLoop;
                bool turb;
                if (this.SPGD)
                {
                    firstLoop = this.FirstLoop;
                }
                else
                {
                    firstLoop = true;
                }
                if ((this.SPGD || (this.Cn2 <= 0.0)) || (this.SolutionType != HE_BPM))
                {
                    turb = false;
                }
                else
                {
                    turb = true;
                }
                windowTooSmall = this.calWindowTooSmall(firstLoop, turb, this.Cn2);
            }
            bool userStopped = false;
            if (((this.ParametricStudyType == this.PIBvsN) || (this.ParametricStudyType == "Bucket Power vs N")) && !this.Coherent)
            {
                // Uses a subaperture radius of one seventh of the active radius. The spot radius
                // is half of Z times the full diffraction angle, so Z 1000 and an angle of 1e-3
                // give 0.5, which is compared with Max_RadiusAtTarget.
                double subapertureRadius = this.ApertureActiveAreaRadius / 7.0;
                double spotRadius = (this.Z * this.subapertureDiffractionFullAngle(subapertureRadius, subapertureRadius)) / 2.0;
                if (spotRadius > this.Max_RadiusAtTarget)
                {
                    DialogResult result = MessageBox.Show("Some energy will be outside the target window.  Do you want to continue?", "Confirm", MessageBoxButtons.YesNo);
                    if (result == DialogResult.No)
                    {
                        userStopped = true;
                    }
                    else
                    {
                        userStopped = false;
                    }
                }
            }
            // RandomNoise is switched off, not just warned about, so the run proceeds without
            // noise.
            if (this.RandomNoise && (this.SolutionType == Fraunhofer))
            {
                MessageBox.Show("The Fraunhofer solution type does not support random inputs.", this.Notice);
                this.RandomNoise = false;
            }
            if ((!windowTooSmall && !userStopped))
            {
                if (!this.SPGD && (this.ParametricStudyType == "None"))
                {
                    this.progressBar1.Value = 0;
                }
                this.progressBar2.Value = 0;
                // SPGD without random noise is limited to one average, and label_Averages is
                // updated to show it.
                if ((this.SPGD && (this.Averages > 1)) && !this.RandomNoise)
                {
                    this.Averages = 1;
                    this.label_Averages.Text = "1";
                }
                if (!this.SPGD)
                {
                    this.clearOutput();
                    this.progressBar1.Visible = false;
                }
                if (!this.SPGD || (this.SPGD && this.FirstLoop))
                {
                    this.progressBar2.Visible = false;
                }
                // Controls that could start another run or change its inputs are disabled here.
                this.StatusInfo(Color.White, Color.Red, "Processing--please wait.");
                this.button_PIB_Curve.Enabled = false;
                this.button_Propagate.Enabled = false;
                this.button_Param_Study.Enabled = false;
                this.button_Phase_Distribution.Enabled = false;
                this.button_Reset_Turb.Enabled = false;
                this.button_BeamRadius.Enabled = false;
                if (this.SPGD && (this.ParametricStudyType != "None"))
                {
                    // In SPGD parametric studies the bucket size is fixed up front from the spot
                    // size at Z.
                    this.Bucket_PS = this.findSpotSize(this.Z);
                }
                this.Invalidate();
                this.timer_Propagation.Enabled = true;
            }
            else
            {
                // On abort, re-enabling the button restores its red label and arrow cursor through
                // EnabledChanged, and the status bar is reset.
                this.button_Propagate.Enabled = true;
                this.button_BeamRadius.Enabled = true;
                this.StatusInfo(Color.White, Color.PowderBlue, "");
            }
        }
    }
}
