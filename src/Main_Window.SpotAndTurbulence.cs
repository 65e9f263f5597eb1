/*
 * Sizes the beam spot expected at the target plane and estimates the atmospheric turbulence the
 * beam passes through, for a beam propagator form whose settings live in shared fields of
 * Main_Window. BeamSpotRadius combines the near-field radius from NearFieldRadius with
 * diffraction, jitter, phase-noise and turbulence spreading; the spot-size helpers turn that
 * radius into bucket diameters and labels. GenerateNoiseVectors draws the random jitter and phase
 * arrays that createInputField then passes to the field generators, so a new noise realization
 * needs that call first. generateNewTurbulence builds refractive-index screens and hands each one
 * to findCoefficients, which uses the angular Fourier matrix from ExpFourier to fill the
 * coefficient arrays of the paraxial solver. AdjustNz rounds the range and clamps the step size,
 * and saveData writes every setting as one text line.
 */
using System.Windows.Forms;
using System;
using System.IO;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms.DataVisualization.Charting;
using Meta.Numerics;
using Meta.Numerics.Matrices;
using Meta.Numerics.Functions;

namespace WindowsFormsApplication1
{
    // Save data as a file.
    public partial class Main_Window : Form
    {
        /// <summary>
        /// Maps a parametric study label to the text held in the matching PIBvs... field. The ==
        /// comparison is ordinal and case-sensitive, and any other label, null included, is
        /// returned unchanged.
        /// </summary>
        private string changeStudyName(string StudyType)
        {
            string name = StudyType;

            if (StudyType == "BQ vs Aperture Jitter")
                name = PIBvsApertureJitter;
            else if (StudyType == "BQ vs Beamlet Jitter")
                name = PIBvsBeamletJitter;
            else if (StudyType == "BQ vs Relative Phase Noise")
                name = PIBvsRelativePhaseNoise;
            else if (StudyType == "BQ vs Beamlet BQ")
                name = PIBvsBeamletBQ;
            else if (StudyType == "BQ vs Turbulence")
                name = PIBvsTurbulence;
            else if (StudyType == "BQ vs Pitch")
                name = PIBvsPitch;

            return name;
        }

        // This method will write the file that saves all settings of the Main Window.
        private void saveData(string fileName)
        {
            // A StreamWriter opened on a path replaces any existing file. The using block flushes
            // and closes it even when a write throws part way through, which can leave a shortened
            // file.
            using (StreamWriter outputFile = new StreamWriter(fileName))
            {
                // The header comes first, then one "Label: value" line per setting. The label text
                // is the only key in the file, so renaming or reordering labels changes the file
                // format.
                outputFile.WriteLine("Title: Project file for BELTEMEX Free Space Beam Propagator");

                // double.ToString() and bool.ToString() use the current culture, so the decimal
                // separator written depends on the machine's regional settings.
                outputFile.WriteLine("Coherent: {0}", Coherent.ToString());
                outputFile.WriteLine("RadialVectorLength: {0}", RadialVectorLen.ToString());
                outputFile.WriteLine("RadialVectorLenAtTarget: {0}", RadialVectorLenAtTarget.ToString());
                outputFile.WriteLine("AngleVectorLength: {0}", AngleVectorLen.ToString());
                outputFile.WriteLine("Max Radius: {0}", Max_Radius.ToString());
                outputFile.WriteLine("Max Radius At Target: {0}", Max_RadiusAtTarget.ToString());
                outputFile.WriteLine("Resolution: {0}", Resolution);
                outputFile.WriteLine("Wavelength: {0}", Wavelength.ToString());
                outputFile.WriteLine("Q: {0}", Q.ToString());
                outputFile.WriteLine("Manual Q: {0}", Manual_Q.ToString());
                outputFile.WriteLine("Impedance: {0}", Impedance.ToString());
                outputFile.WriteLine("Display Type: {0}", DisplayType);
                outputFile.WriteLine("Max Radius: {0}", Max_Radius.ToString());
                outputFile.WriteLine("Beamlet Rings: {0}", BeamletRings.ToString());
                outputFile.WriteLine("Beamlet Rings in Obscuration: {0}", BeamletRingsInObscuration.ToString());
                outputFile.WriteLine("Focused: {0}", FocusBeam.ToString());
                outputFile.WriteLine("Focus Type: {0}", FocusType);
                outputFile.WriteLine("Waist Radius: {0}", WaistRadius.ToString());
                outputFile.WriteLine("Pitch: {0}", Pitch.ToString());
                outputFile.WriteLine("Air Loss: {0}", AirLoss.ToString());
                outputFile.WriteLine("Power: {0}", Power.ToString());
                outputFile.WriteLine("Beamlet Type: {0}", BeamletType);
                outputFile.WriteLine("Subaperture Radius: {0}", SubapertureRadius.ToString());
                outputFile.WriteLine("Propagation Distance: {0}", Z.ToString());
                outputFile.WriteLine("Propagation Step Size: {0}", Delta_z.ToString());
                outputFile.WriteLine("Averages: {0}", Averages.ToString());
                outputFile.WriteLine("Turbulence: {0}", Cn2.ToString());
                outputFile.WriteLine("Solution Type: {0}", SolutionType);
                outputFile.WriteLine("Obscuration: {0}", Obscuration.ToString());
                outputFile.WriteLine("Obscuration Radius: {0}", ObscurationRadius.ToString());
                // ManualSpotSize holds full diameters, X first and Y second;
                // findAndDisplaySpotSize halves element 0 before comparing it with a radius.
                outputFile.WriteLine("Central Lobe X Diameter: {0}", ManualSpotSize[0].ToString());
                outputFile.WriteLine("Central Lobe Y Diameter: {0}", ManualSpotSize[1].ToString());
                outputFile.WriteLine("Manual Spot Size: {0}", ManSpotSize.ToString());
                outputFile.WriteLine("Rectangular Subapertures: {0}", Rect_Subapertures.ToString());
                outputFile.WriteLine("Rect Subaperture Width: {0}", RectWidth.ToString());
                outputFile.WriteLine("Rect Subaperture Height: {0}", RectHeight.ToString());
                // RectCoord must have at least ten elements. All ten X coordinates are written
                // before all ten Y coordinates, and a shorter array throws
                // IndexOutOfRangeException.
                outputFile.WriteLine("Rect Subaperture_0 X-Coord: {0}", RectCoord[0].Xr.ToString());
                outputFile.WriteLine("Rect Subaperture_1 X-Coord: {0}", RectCoord[1].Xr.ToString());
                outputFile.WriteLine("Rect Subaperture_2 X-Coord: {0}", RectCoord[2].Xr.ToString());
                outputFile.WriteLine("Rect Subaperture_3 X-Coord: {0}", RectCoord[3].Xr.ToString());
                outputFile.WriteLine("Rect Subaperture_4 X-Coord: {0}", RectCoord[4].Xr.ToString());
                outputFile.WriteLine("Rect Subaperture_5 X-Coord: {0}", RectCoord[5].Xr.ToString());
                outputFile.WriteLine("Rect Subaperture_6 X-Coord: {0}", RectCoord[6].Xr.ToString());
                outputFile.WriteLine("Rect Subaperture_7 X-Coord: {0}", RectCoord[7].Xr.ToString());
                outputFile.WriteLine("Rect Subaperture_8 X-Coord: {0}", RectCoord[8].Xr.ToString());
                outputFile.WriteLine("Rect Subaperture_9 X-Coord: {0}", RectCoord[9].Xr.ToString());
                outputFile.WriteLine("Rect Subaperture_0 Y-Coord: {0}", RectCoord[0].Yr.ToString());
                outputFile.WriteLine("Rect Subaperture_1 Y-Coord: {0}", RectCoord[1].Yr.ToString());
                outputFile.WriteLine("Rect Subaperture_2 Y-Coord: {0}", RectCoord[2].Yr.ToString());
                outputFile.WriteLine("Rect Subaperture_3 Y-Coord: {0}", RectCoord[3].Yr.ToString());
                outputFile.WriteLine("Rect Subaperture_4 Y-Coord: {0}", RectCoord[4].Yr.ToString());
                outputFile.WriteLine("Rect Subaperture_5 Y-Coord: {0}", RectCoord[5].Yr.ToString());
                outputFile.WriteLine("Rect Subaperture_6 Y-Coord: {0}", RectCoord[6].Yr.ToString());
                outputFile.WriteLine("Rect Subaperture_7 Y-Coord: {0}", RectCoord[7].Yr.ToString());
                outputFile.WriteLine("Rect Subaperture_8 Y-Coord: {0}", RectCoord[8].Yr.ToString());
                outputFile.WriteLine("Rect Subaperture_9 Y-Coord: {0}", RectCoord[9].Yr.ToString());
                outputFile.WriteLine("Random Input Noise: {0}", RandomNoise.ToString());
                // The jitter and phase settings are standard deviations; GenerateNoiseVectors uses
                // them as sigma when it draws the random vectors.
                outputFile.WriteLine("Aperture Jitter: {0}", JitterAngleStandDev.ToString());
                outputFile.WriteLine("Subaperture Jitter: {0}", SubapertureJitterStandDev.ToString());
                outputFile.WriteLine("Relative Phase Error: {0}", RelativePhaseErrorStandDev.ToString());
                outputFile.WriteLine("Beamlet BQ: {0}", BeamletBeamQuality.ToString());
                outputFile.WriteLine("Parametric Study Type: {0}", ParametricStudyType);
                outputFile.WriteLine("Max Aperture Jitter: {0}", MaxApertureJitter.ToString());
                outputFile.WriteLine("Max Subaperture Jitter: {0}", MaxSubapertureJitter.ToString());
                outputFile.WriteLine("Max Relative Phase Noise: {0}", MaxRelativePhaseNoise.ToString());
                outputFile.WriteLine("Max Beamlet BQ: {0}", MaxBeamletBeamQuality.ToString());
                outputFile.WriteLine("Max Turbulence: {0}", MaxTurbulence.ToString());
                outputFile.WriteLine("Max Pitch: {0}", MaxPitch.ToString());
                outputFile.WriteLine("Max Range: {0}", MaxRange.ToString());
                outputFile.WriteLine("Min Range: {0}", MinRange.ToString());
                outputFile.WriteLine("Max Gaussian Waist: {0}", MaxGaussianRadius.ToString());
                outputFile.WriteLine("Min Gaussian Waist: {0}", MinGaussianRadius.ToString());
                outputFile.WriteLine("Parametric Study Data Points: {0}", ParamStudyDataPoints.ToString());
                outputFile.WriteLine("Save Frames: {0}", SaveFrames.ToString());
                outputFile.WriteLine("Frame File Name: {0}", FrameFileName);
                outputFile.WriteLine("Allow Turbulence to Vary: {0}", AllowTurbulenceToVary.ToString());
                outputFile.WriteLine("Source Altitude: {0}", SourceAltitude.ToString());
                outputFile.WriteLine("Target Altitude: {0}", TargetAltitude.ToString());
                outputFile.WriteLine("Turbulence Model: {0}", TurbModel);
                outputFile.WriteLine("Turbulence Table Length: {0}", TurbTableLength.ToString());
                outputFile.WriteLine("Target-in-the-loop phase controller: {0}", SPGD.ToString());
                outputFile.WriteLine("Using tip/tilt: {0}", TipTilt.ToString());
                outputFile.WriteLine("Using piston: {0}", Piston.ToString());
                outputFile.WriteLine("SPGD Iterations: {0}", SPGD_Iterations.ToString());
                outputFile.WriteLine("SPGD Counts: {0}", SPGD_Counts.ToString());
                outputFile.WriteLine("Last %Power in Bucket: {0}", LastPercentPowerInBucket.ToString());
                outputFile.WriteLine("Pause: {0}", Pause.ToString());
                outputFile.WriteLine("BucketXOffset: {0}", BucketXOffset.ToString());
                outputFile.WriteLine("Difformable Mirror Actuators: {0}", PistonActuators.ToString());
                outputFile.WriteLine("Actuator Pitch: {0}", ActuatorPitch.ToString());
                outputFile.WriteLine("Actuator Standard Deviation for Deformation: {0}", ActuatorSD.ToString());
                outputFile.WriteLine("Manual Actuator Values: {0}", ManualActuatorValues.ToString());
                outputFile.WriteLine("PIB based on source: {0}", PIBBasedOnSource.ToString());
                outputFile.WriteLine("Max Aperture Active Area Radius: {0}", ApertureActiveAreaRadius.ToString());
                outputFile.WriteLine("Power per beamlet: {0}", PowerPerBeamlet.ToString());
                outputFile.WriteLine("Display Bucket: {0}", DisplayBucket.ToString());
                outputFile.WriteLine("Linear Intensity: {0}", LinearIntensity.ToString());
                outputFile.WriteLine("Ring of Fire Beamlets: {0}", RoF_Beamlets.ToString());
                outputFile.WriteLine("Ring of Fire Radius: {0}", RoF_Radius.ToString());
                outputFile.WriteLine("Freeze Turbulence: {0}", FreezeTurbulence.ToString());
                outputFile.WriteLine("Hex Aperture Width: {0}", HexApertureWidth.ToString());
                outputFile.WriteLine("Hex Lens Diameter: {0}", HexLensDiameter.ToString());
                outputFile.WriteLine("Imported Field: {0}", UsingImportedField.ToString());
            }
        }

        /// <summary>
        /// Chooses the bucket diameters (X, Y) and updates the bucket labels and button text to
        /// match the manual or automatic mode. includeNoiseAndTurb affects only the automatic
        /// bucket; the displayed expected spot always includes noise and turbulence.
        /// </summary>
        private double[] findAndDisplaySpotSize(bool includeNoiseAndTurb)
        {
            double[] spotSize = new double[2];

            label_ManualSpotSize.Visible = ManSpotSize;

            if (ManSpotSize)
            {
                // The manual X radius is compared with the noise-free spot radius at range Z, with
                // the focal length also set to Z. Only an exact match labels the panel as BQ; any
                // other value labels it PIB-F.
                if ((ManualSpotSize[0] / 2) == BeamSpotRadius(Z, Z, false)[0])
                    groupBox_Bucket.Text = "Fractional Power in Target Bucket (BQ)";
                else
                    groupBox_Bucket.Text = "Fractional Power in Target Bucket (PIB-F)";

                // This assigns the reference, not a copy, so the returned array is ManualSpotSize
                // itself, and a caller that writes into it changes the manual setting.
                spotSize = ManualSpotSize;

                button_spot_size.Text = "Set bucket size = expected target spot size";
            }
            else
            {
                groupBox_Bucket.Text = "Fractional Power in Target Bucket (PIB-F)";
                // BeamSpotRadius returns radii, so each axis is doubled to give a diameter. Each
                // line makes its own call, so the radius is computed twice.
                spotSize[0] = 2 * BeamSpotRadius(Z, Z, includeNoiseAndTurb)[0];
                spotSize[1] = 2 * BeamSpotRadius(Z, Z, includeNoiseAndTurb)[1];

                button_spot_size.Text = "Set bucket size to default for BQ";
            }

            label_ManualSpotSize.Visible = ManSpotSize;

            label_SpotSizeX.Text = string.Format("{0:0.0000}", spotSize[0]);
            label_SpotSizeY.Text = string.Format("{0:0.0000}", spotSize[1]);
            // This label always shows the X diameter with noise and turbulence included, whatever
            // the manual mode or includeNoiseAndTurb.
            label_Spot_Size.Text = string.Format("{0:0.0000}", 2 * BeamSpotRadius(Z, Z, true)[0]);

            // The bucket overlay is drawn only when DisplayBucket is set and the SPGD controller
            // is off.
            if (DisplayBucket && !SPGD)
            {
                displayBucket(1d);
            }

            return spotSize;
        }

        /// <summary>
        /// Same choice as findAndDisplaySpotSize but at any range, without the label texts. The
        /// automatic spot always includes noise and turbulence, and Range also serves as the focal
        /// length, so the focus term vanishes when focusing is on.
        /// </summary>
        private double[] findSpotSize(double Range)
        {
            double[] spotSize = new double[2];

            label_ManualSpotSize.Visible = ManSpotSize;

            if (ManSpotSize)
            {
                spotSize = ManualSpotSize;
            }
            else
            {
                spotSize[0] = 2 * BeamSpotRadius(Range, Range, true)[0];
                spotSize[1] = 2 * BeamSpotRadius(Range, Range, true)[1];
            }

            return spotSize;
        }

        // This method will calculate the radius of a spot at any range.
        // The unit of wavelength, focal length and angle are [um, m, rad]
        // This method inputs and outputs radii in the unit of [m, cm]
        private double[] BeamSpotRadius(double Range, double focalLength, bool includeNoiseAndTurb)
        {
            /*
                Spot and beam quality algorithm:

            If you are calculating BQ (as opposed to PIB-F) or you are calculating
            PIB-F with the option to remove noise and turbulence, then calculate
            near-field diameter as function of the number of beamlets in your array.

            Per beamlet:  2*TempRadius  <= full beam diameter
            Whole beam:   2*TempRadius*SQRT[N] <= full array diameter at z=0

            Diffraction half angle:
            PER BEAMLET:  SubapertureDiffractionFullAngle()/2
            For whole beamlet array, use formula expressed in
            "Analysis of Phased Laser Arrays by a Fast Fourier Transform Method",
            NRL Report 6432, August 24, 1988
                                                            {Wavelength            }
	        BeamDiffractionHalfAngle:  THxy,z=0 = TBxy,z=0 * {---------------------} = Wavelength / [PI * RadialVectorLenAtTarget * Delta]
	                                                        {Array_Diameter_xy,z=0}
                      where TBx,y,z=0 = beamlet divergence(half angle) at z=0 = Wavelength / [PI * aperture_diameter]
		            and Array_Diameter_xy,z=0 = 2 * RadialVectorLenAtTarget * Delta
             */
            double[] fieldDepth = new double[2];
            // deltaAngle holds the BQ-scaled array divergence so that the phase-noise blend below
            // has a starting point.
            double[] deltaAngle = new double[2];
            double[] divergence = new double[2];
            double[] temp = new double[2];

            // jitterContribution is a variance in rad squared, added directly under the square
            // root of the spot formula, not as an angle.
            double jitterContribution = 0d;
            double turbulentDivergence = 0d;
            double subapertureRadius = findSubApertureRadius();

            // Calculate NFD
            temp = NearFieldRadius();

            //--- INCREASE BEAM DIVERGENCE FOR JITTER, WAVEFRONT ERROR OR TURBULENCE
            //  Jitter always implies incoherence so if incoherent, NFD is estimated
            //  as approx. 2x subaperture radius (this is the generic case, a bit
            //  high for a 19-beamlet hex array (truncated Airy looks like 16-beamlet
            //  hex)).

            if (!Coherent || (N == 1))
            {
                // Incoherent beamlets, or a single emitter, spread as single apertures, so
                // divergence is half the full diffraction angle of one subaperture. Rectangular
                // types use each side's half-length on its own axis.
                if (!IF.isRectangularOrPlanarWaveguide(BeamletType))
                {
                    for (int i = 0; i < 2; i++)
                    {
                        divergence[i] = subapertureDiffractionFullAngle(WaistRadius, subapertureRadius) / 2d;
                    }
                }
                else
                {
                    if (BeamletType == FlatTopRectangular)
                    {
                        divergence[0] = subapertureDiffractionFullAngle(WaistRadius, (RectWidth / 2)) / 2d;
                        divergence[1] = subapertureDiffractionFullAngle(WaistRadius, (RectHeight / 2)) / 2d;
                    }
                    else if (BeamletType == PlanarWaveguide)
                    {
                        // For the planar waveguide the x axis passes a scaled waist to
                        // subapertureDiffractionFullAngle while the y axis uses WaistRadius
                        // itself, so the two axes diverge differently.
                        divergence[0] = subapertureDiffractionFullAngle(WaistRadius * 100, (RectWidth / 2)) / 2d;
                        divergence[1] = subapertureDiffractionFullAngle(WaistRadius, (RectHeight / 2)) / 2d;
                    }
                }
            }
            else
            {
                for (int i = 0; i < 2; i++)
                {
                    // A coherent array diffracts as one aperture, so each axis takes the
                    // diffraction half-angle of the whole near-field radius from NearFieldRadius.
                    divergence[i] = DiffractionHalfAngle(temp[i]);
                }
            }

            if (includeNoiseAndTurb && RandomNoise)
            {
                for (int i = 0; i < 2; i++)
                {
                    divergence[i] = BeamletBeamQuality * divergence[i];

                    // After this loop, an array (BeamletRings above zero, -1 or -2) adds both
                    // aperture and subaperture jitter variances. A single emitter (rings 0) and
                    // any other negative ring value add only aperture jitter.
                    deltaAngle[i] = divergence[i];
                }

                // Here, we invert (rms) beamlet jitter into a rms change of angle (delta_angle) added to the propagation beam's beam
                if ((BeamletRings > 0) || (BeamletRings == -1) || (BeamletRings == -2))
                    jitterContribution = Math.Pow(JitterAngleStandDev, 2) + Math.Pow(SubapertureJitterStandDev, 2);
                else
                    jitterContribution = Math.Pow(JitterAngleStandDev, 2);

                // Here we invert single-subaperture near-field diameter (approx 2xsubaperture diameter for arrays) behind
                // beamlet beam quality using DiffractionHalfAngle()
                if (((BeamletRings > 0) || (BeamletRings == -1) || (BeamletRings == -2)) && Coherent && RelativePhaseErrorStandDev > 0)
                {
                    // The subaperture blend runs only for a coherent array with a relative phase
                    // error above zero. Otherwise divergence stays at the BQ-scaled array value.
                    double[] subapertureDivergence = new double[2];
                    if (BeamletType == FlatTopRectangular)
                    {
                        // Each side of the rectangle gives the subaperture divergence on its own
                        // axis: the width along x and the height along y.
                        subapertureDivergence[0] = BeamletBeamQuality * subapertureDiffractionFullAngle(RectWidth / 2, RectWidth / 2) / 2;
                        // For flat-top rectangles the half-side is passed as both the waist and
                        // the aperture radius, axis by axis.
                        subapertureDivergence[1] = BeamletBeamQuality * subapertureDiffractionFullAngle(RectHeight / 2, RectHeight / 2) / 2;
                    }
                    else if (BeamletType == PlanarWaveguide)
                    {
                        subapertureDivergence[0] = BeamletBeamQuality * subapertureDiffractionFullAngle(RectWidth / 2, RectWidth / 2) / 2;
                        // For the planar waveguide the y axis uses the real WaistRadius inside the
                        // half-height aperture.
                        subapertureDivergence[1] = BeamletBeamQuality * subapertureDiffractionFullAngle(WaistRadius, RectHeight / 2) / 2;
                    }
                    else
                    {
                        // Circular and hex beamlets are symmetric, so y copies x.
                        subapertureDivergence[0] = BeamletBeamQuality * subapertureDiffractionFullAngle(WaistRadius, subapertureRadius) / 2;
                        subapertureDivergence[1] = subapertureDivergence[0];
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        // The weight 1 - exp(-(2*PI*sigma)^2) moves divergence from the array
                        // value toward the subaperture value. With sigma 0: weight 0, and
                        // divergence keeps the array value. With sigma 0.1: (0.628)^2 = 0.395,
                        // exp(-0.395) = 0.674, so divergence moves 32.6% of the way. A large sigma
                        // gives nearly the full subaperture divergence.
                        divergence[i] = deltaAngle[i] + (subapertureDivergence[i] - deltaAngle[i]) * (1 - Math.Exp(-Math.Pow(2 * Math.PI * RelativePhaseErrorStandDev, 2)));
                    }
                }
            }

            if (includeNoiseAndTurb && (Cn2 > 0))
            {
                // Turbulence spreading is a single angle used for both axes, added only when
                // includeNoiseAndTurb is set and Cn2 is above zero.
                turbulentDivergence = TurbulenceAngle(Cn2, Range);
            }

            // With focusing off, a focal length of 1e30 makes Range/focalLength effectively zero,
            // so the near-field term stays the full aperture radius.
            if (!FocusBeam)
                focalLength = 1e30;

            for (int i = 0; i < 2; i++)
            {
                // The radius per axis is sqrt((r0*(1 - z/f))^2 + (turb^2 + div^2 + jitter)*z^2).
                // Focused at f = Range, the first term is zero and the spot is the total angle
                // times Range. Unfocused, with r0 = 0.05, an angle of 1e-5 and z = 1000:
                // sqrt(0.0025 + 0.0001) = 0.051.
                fieldDepth[i] = Math.Sqrt(Math.Pow(temp[i] * (1d - Range / focalLength), 2d) + (Math.Pow(turbulentDivergence, 2d) + Math.Pow(divergence[i], 2d) + jitterContribution) * Range * Range);
            }

            // Element 0 is the X radius and element 1 the Y radius.
            return fieldDepth;
        }

        /// <summary>
        /// Takes the larger of the two near-field axis radii; NearFieldRadius is recomputed for
        /// each comparison and read. The label update is a side effect of every call, isFarField
        /// included.
        /// </summary>
        private double findApertureActiveAreaRadius()
        {
            double actAreaRadius = 0;

            if (NearFieldRadius()[0] > NearFieldRadius()[1])
                actAreaRadius = NearFieldRadius()[0];
            else
                actAreaRadius = NearFieldRadius()[1];

            label_ActiveAreaRadius.Text = string.Format("{0:0.00E0}", actAreaRadius);

            return actAreaRadius;

        }

        /// <summary>
        /// For circular and hex types the outer array radius is the same on both axes. Rings 0
        /// gives the subaperture radius. Rings above zero adds rings times Pitch (2 rings, pitch
        /// 0.01, sub 0.004 gives 0.024). -2 adds RoF_Radius, and -1 adds 0.57735 times Pitch. Any
        /// other negative value leaves 0.
        /// </summary>
        private double[] NearFieldRadius()
        {
            double NFD = 0;
            double[] temp = new double[2];

            double subRadius = findSubApertureRadius();

            if (!IF.isRectangularOrPlanarWaveguide(BeamletType))
            {
                if (BeamletRings == 0)
                    NFD = subRadius;
                else if (BeamletRings > 0)
                    NFD = subRadius + BeamletRings * Pitch;
                else if (BeamletRings == -2)
                    NFD = RoF_Radius + subRadius;
                else if (BeamletRings == -1)
                    NFD = subRadius + 0.57735 * Pitch;

                temp[0] = NFD;
                temp[1] = NFD;
            }
            else
            {
                // Rectangular and waveguide apertures take their X and Y radii from
                // RectApertureRadius, so the two axes can differ.
                temp[0] = RectApertureRadius()[0];
                temp[1] = RectApertureRadius()[1];
            }

            return temp;
        }

        /// <summary>
        /// Only exactly equal X and Y values count as circular.
        /// </summary>
        private bool spotIsCircular(double[] spotSize)
        {
            bool circular = false;
            if (spotSize[0] == spotSize[1])
                circular = true;
            return circular;
        }

        /// <summary>
        /// Far field means Z is at least PI*R^2/Wavelength. With R = 0.05 and Wavelength = 1e-6 the
        /// threshold is about 7854. The call also overwrites the ApertureActiveAreaRadius field and
        /// its label.
        /// </summary>
        private bool isFarField()
        {
            bool farField = false;
            ApertureActiveAreaRadius = findApertureActiveAreaRadius();
            if (Z >= ((Math.PI * ApertureActiveAreaRadius * ApertureActiveAreaRadius) / Wavelength))
                farField = true;

            return farField;
        }

        /// <summary>
        /// Draws one fresh realization of all random errors, which createInputField then reads from
        /// the fields. N must already hold the subaperture count, since array lengths depend on it.
        /// Any option that is off yields zero-filled arrays of the right length.
        /// </summary>
        private void GenerateNoiseVectors()
        {
            // For now, only mimic RNG_Normal in IFieldGeneration... begins at JitterAngle with DSDEV as sigma.
            if (RandomNoise && (JitterAngleStandDev > 0))
                JitterAngle = MM.randomVector(2, 0, JitterAngleStandDev); // RNG_Normal
            else
                JitterAngle = new double[2] { 0, 0 };

            // Two values are drawn for each subaperture, so the length is 2*N.
            if (RandomNoise && (SubapertureJitterStandDev > 0))
                SubapertureJitterAngle = MM.randomVector(2 * N, 0, SubapertureJitterStandDev); // rand_vector
            else
                SubapertureJitterAngle = new double[2 * N];

            // Random piston phase is drawn only when no piston actuators are in use. Values drawn
            // in waves are multiplied by Wavelength to give path-length errors.
            if (RandomNoise && (RelativePhaseErrorStandDev > 0) && PistonActuators == 0)
            {
                RelativePhaseNoise = MM.randomVector(N, 0, RelativePhaseErrorStandDev); // RNG_Normal
                RelativePhaseNoise = MM.Mult(RelativePhaseNoise, Wavelength);
                //  2*PI rad = [wavelength] * (RelativePhaseErrorStandDev)
            }
            else
            {
                RelativePhaseNoise = new double[N];
            }

            // Reallocated on every call so that old corrugation never carries over; with noise off
            // or BQ at most 1 it stays all zeros.
            StrehlPhaseNoise = new double[MaxStrehlPhaseChanges + 1, MaxStrehlPhaseChanges + 1];
            if (RandomNoise && (BeamletBeamQuality > 1))
            {
                // To calculate the phase corrugation (compared to lambda) needed for the given beam quality: 
                // BeamletBeamQuality = exp { -[1/6][2*PI*VarianceOfWavelengthError]^2}
                // => VarianceOfWavelengthError = 1/(2*PI)*sqrt[ln(BeamletBeamQuality)*6]
                // StrehlPhaseNoise(,) = stand. dev. of [RNG_Normal() will return stand. dev. of 1]*Wavelength

                double subRadius = findSubApertureRadius();

                // A single Gaussian emitter clearly smaller than its aperture gets about
                // 2*subRadius/WaistRadius phase cells across. Convert.ToInt32 rounds half to even,
                // so 1.75/1 gives 3.5, which becomes 4. The count is capped at
                // MaxStrehlPhaseChanges; every other case uses 2.
                if (BeamletRings == 0 && (BeamletType == GaussianCircular || BeamletType == GaussianHex) && subRadius > (1.5 * WaistRadius))
                {
                    StrehlPhaseChanges = Convert.ToInt32(2 * subRadius / WaistRadius);

                    if (StrehlPhaseChanges > MaxStrehlPhaseChanges)
                        StrehlPhaseChanges = MaxStrehlPhaseChanges;
                }
                else
                {
                    StrehlPhaseChanges = 2;
                }

                double Wx = 0;
                // Factor of 2 is because of "jump" simulated by +/- pi rad
                Wx = Math.Sqrt(Math.Log(BeamletBeamQuality) / 6.0) / Math.PI;

                // The matrix is always the full (Max+1) square even when fewer cells are used;
                // StrehlPhaseChanges is passed alongside it to the field generators.
                StrehlPhaseNoise = MM.rand_matrix(0, Wx, MaxStrehlPhaseChanges + 1); // RNG_Normal
                StrehlPhaseNoise = MM.Mult(StrehlPhaseNoise, Wavelength);
            }
        }

        /// <summary>
        /// Builds the same input field twice, once on the cylindrical grid and once on the
        /// Cartesian grid, with identical arguments, so the two stay consistent. Noise arrays come
        /// from the last GenerateNoiseVectors call.
        /// </summary>
        private void createInputField(int beamlet, bool adjustInputPower, bool focus)
        {

            InputField_Radial = IF.generateInputFieldInCylindricalCoord(beamlet, BeamletRings, BeamletRingsInObscuration, SubapertureRadius,
                                HexApertureWidth, HexLensDiameter, Pitch, RadialVector, AngleVector, focus, FocusType, Wavelength, Z,
                                BeamletType, WaistRadius, Power, Obscuration, ObscurationRadius, RectCoord, RectWidth, RectHeight,
                                Rect_Subapertures, RandomNoise, SPGD_Piston, SPGD_Tip_x, SPGD_Tilt_y, Cn2, PistonActuators, ActuatorPitch,
                                ActuatorSD, ManualActuatorValues, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise,
                                StrehlPhaseNoise, StrehlPhaseChanges, SPGD, MaxStrehlPhaseChanges, RoF_Beamlets, RoF_Radius, false);

            InputField = IF.generateInputFieldInCartesianCoord(beamlet, BeamletRings, BeamletRingsInObscuration, SubapertureRadius,
                        HexApertureWidth, HexLensDiameter, Pitch, RadialVector, AngleVector, focus, FocusType, Wavelength, Z,
                        BeamletType, WaistRadius, Power, Obscuration, ObscurationRadius, RectCoord, RectWidth, RectHeight,
                        Rect_Subapertures, RandomNoise, SPGD_Piston, SPGD_Tip_x, SPGD_Tilt_y, Cn2, PistonActuators, ActuatorPitch,
                        ActuatorSD, ManualActuatorValues, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise,
                        StrehlPhaseNoise, StrehlPhaseChanges, SPGD, MaxStrehlPhaseChanges, RoF_Beamlets, RoF_Radius, false);

            // Calculate intensity in the initial field.
            InXYIntensity = MM.Intensity(ref InputField);

            // Power scaling is optional. beamlet -1 passes false to AdjustInputPowerLevel and
            // every other beamlet index passes true.
            if (adjustInputPower)
            {
                if (beamlet == -1)
                {
                    AdjustInputPowerLevel(false);
                }
                else
                {
                    AdjustInputPowerLevel(true);
                }
            }
        }

        /// <summary>
        /// The local N hides the field N here. Rectangular and waveguide types take the count set
        /// by the user; the others derive it from ring count and ring-of-fire beamlets.
        /// </summary>
        private int findNumberOfSubapertures()
        {
            int N = 0;
            if (BeamletType != FlatTopRectangular && BeamletType != PlanarWaveguide)
                N = IF.NumberOfSubapertures(BeamletRings, RoF_Beamlets);
            else
                N = Rect_Subapertures;

            return N;
        }

        // This method returns the larger of two integers.
        private int largest(int integer1, int integer2)
        {
            // On a tie integer2 is returned, which has the same value.
            int larger = integer2;

            if (integer1 > integer2)
                larger = integer1;

            return larger;
        }

        // This method returns the smaller of two integers.
        private int smallest(int integer1, int integer2)
        {
            // On a tie integer2 is returned, which has the same value.
            int smaller = integer2;

            if (integer1 < integer2)
                smaller = integer1;

            return smaller;
        }

        // This first version of AdjustNz() just chops-off non "nice" ranges.
        private void AdjustNz()
        {
            // Rounds Z to a multiple of 10 using round-half-to-even: 1234 becomes 1230, 1235
            // becomes 1240, 25 becomes 20. Z/10 beyond the int range throws OverflowException.
            int temp1 = Convert.ToInt32(Z / 10);
            Z = Convert.ToDouble(temp1 * 10);

            // The step is kept between Delta^2/Wavelength/100 and one tenth of the rounded range.
            double minDelta_z = Delta * Delta / Wavelength / 100;
            double maxDelta_z = Z / 10;

            int minNz = 10;
            double max_Nz = 10000000;

            // Only warns, through message boxes, about the step size as entered; clamping happens
            // afterwards.
            checkForMaxDelta_z();

            if (Delta_z < minDelta_z) { Delta_z = minDelta_z; }
            else if (Delta_z > maxDelta_z) { Delta_z = maxDelta_z; }

            // Forces at least 10 propagation steps over the range.
            if (Z < minNz * Delta_z)
            {
                Delta_z = Z / Convert.ToDouble(minNz);
            }

            // The range is capped at 1e7, and the step is shrunk again if the cap leaves fewer
            // than 10 steps.
            if (Z > max_Nz)
            {
                Z = max_Nz;

                if (Z < minNz * Delta_z)
                {
                    Delta_z = Z / Convert.ToDouble(minNz);
                }
            }

            // The minimum step takes precedence over the range. If shrinking pushed the step below
            // the minimum, the step is reset and Z drops to exactly 10 steps, so the range can end
            // shorter than entered.
            if (Delta_z < minDelta_z)
            {
                Delta_z = minDelta_z;
                Z = minNz * Delta_z;
            }

            // Target-plane power is recomputed for the adjusted Z.
            findPowerInTargetPlane(Power);

            // The tiny offset keeps a quotient that floating-point division leaves just below an
            // integer from truncating to one step too few.
            Nz = Convert.ToInt32(Math.Truncate((Z + 0.0000000001) / Delta_z));
        }

        /// <summary>
        /// Advisory only; nothing is changed. Under HE_BPM or FD_BPM, flat-top types and Gaussians
        /// wider than the subaperture are checked against Delta^2/Wavelength. Other beamlets under
        /// those solvers need at least 20 steps, and other solvers are not checked. &amp;&amp;
        /// binds tighter than ||, so each Gaussian type is paired with its own waist test.
        /// </summary>
        private void checkForMaxDelta_z()
        {
            double maxDelta_z = (Delta * Delta / Wavelength);
            bool gaussianType;

            if (SolutionType == HE_BPM || SolutionType == FD_BPM)
            {
                gaussianType = (BeamletType == FlatTopCircular || BeamletType == FlatTopRectangular || BeamletType == FlatTopHex
                                || BeamletType == GaussianCircular && WaistRadius > SubapertureRadius
                                || BeamletType == GaussianHex && WaistRadius > SubapertureRadius);
            }
            else
                gaussianType = false;

            if (gaussianType)
            {
                if (Delta_z > maxDelta_z)
                {
                    MessageBox.Show("For accurate results you need to decrease the propagation step size to " + String.Format("{0:0.00}", maxDelta_z) + " or less.");
                }
            }
            else if (SolutionType == HE_BPM || SolutionType == FD_BPM)
            {
                if ((Z / Delta_z) < 20)
                {
                    MessageBox.Show("For accurate results you need to decrease the propagation step size to " + String.Format("{0:0}", (Z / 20)) + " or less.");
                }
            }
        }

        private int findPlateSteps()
        {
            // Integer division: Nz = 95 gives 9, and fewer than 10 steps gives 0.
            int steps = Nz / 10;
            return steps;
        }

        // This method returns a matrix with exp(1i*k*Theta)
        public Complex[,] ExpFourier(int Qq, ref double[] AngleVector)
        {
            // Every column is scaled by AngleVector[1]/(2*PI), so AngleVector must have at least
            // two elements.
            double boundary = AngleVector[1];
            Complex[] kTheta = MM.Exp(MM.Mult(CM.i, AngleVector));
            // Starting at exponent -Qq-1 means the first multiply in the loop gives
            // exp(-i*Qq*theta). Column q then holds harmonic q-Qq; for Qq = 2 the columns run from
            // -2 to 2.
            Complex[] eToTheQ = MM.Pow(kTheta, -Qq - 1);
            Complex[] dummyVector = new Complex[AngleVector.Length];
            Complex[,] expFourierTransform = new Complex[AngleVector.Length, (2 * Qq) + 1];
            // Row 0 is zeroed before the loop, and because each step multiplies element by element
            // it stays zero in every column, so the first angle sample never contributes.
            eToTheQ[0] = new Complex(0, 0);

            double boundaryOver2Pi = boundary / (2 * Math.PI);

            for (int q = 0; q <= 2 * Qq; q++)
            {
                // Each pass raises the harmonic by one by multiplying element by element with
                // exp(i*theta).
                eToTheQ = MM.MultEbyE(ref eToTheQ, ref kTheta);
                dummyVector = MM.Mult(boundaryOver2Pi, ref eToTheQ);
                MM.InsertColumn(ref expFourierTransform, ref dummyVector, q);
            }

            return expFourierTransform;

        }

        /// <summary>
        /// Stores a random screen plus the base index n0 on the Cartesian grid, then the same
        /// screen resampled to cylindrical coordinates with AngleVectorLen angles; findCoefficients
        /// reads the cylindrical form.
        /// </summary>
        private void generateNewIndexMatrix(int maxVectorLen, double cn2)
        {

            double[,] delta_n = MM.Delta_n(maxVectorLen, Delta, Z, cn2);
            IndexMatrix = MM.Add(ref delta_n, n0);
            IndexMatrix_Radial = MM.cart_to_cyl(IndexMatrix, AngleVectorLen);

        }

        /// <summary>
        /// Builds a screen for display only; IndexMatrix_Radial is not updated, so the solver
        /// coefficients keep using the previous screens.
        /// </summary>
        private void generateOnePhasePlateForDisplay()
        {
            int max_RadialVectorLen = largest(RadialVectorLen, RadialVectorLenAtTarget);
            double[,] delta_n = MM.Delta_n(max_RadialVectorLen, Delta, Z, Cn2);
            IndexMatrix = MM.Add(ref delta_n, n0);
        }

        /// <summary>
        /// Only the four listed solvers use screens, and nothing is regenerated under SPGD, frozen
        /// turbulence or zero Cn2, which leaves NeedNewTurbulence unchanged. Ten screens fill slots
        /// 1 to 10; slot 0 belongs to the turbulence-free coefficients.
        /// </summary>
        private void generateNewTurbulence(int q, bool updateStatus)
        {

            if (SolutionType != HE_BPM && SolutionType != FFT_BPM && SolutionType != FD_BPM && SolutionType != EMA)
                return;

            if (!SPGD && !FreezeTurbulence && Cn2 > 0)
            {
                if (updateStatus)
                {
                    StatusInfo(System.Drawing.Color.Black, System.Drawing.Color.Yellow, "Calculating turbulence");
                    this.Invalidate();
                }

                int max_RadialVectorLen = largest(RadialVectorLenAtTarget, RadialVectorLen);
                // delta_r_k_2 is (k*Delta)^2 with k = 2*PI/Wavelength. gamma scales the step term
                // in Coef_b; both are the same as in the turbulence-free paths.
                double delta_r_k_2 = Math.Pow(((Delta * 2 * Math.PI) / Wavelength), 2);
                double gamma = 4 * 2 * Math.PI * n0 * Math.Pow(Delta, 2) / (Wavelength * Delta_z);

                double deltaAlt = TargetAltitude - SourceAltitude;
                double CnT = 0;
                double h = 0;

                for (int i = 1; i < 11; i++)
                {
                    if (AllowTurbulenceToVary)
                    {
                        // Each screen takes the altitude at the start of its tenth of the path.
                        // From 0 to 1000 that gives 0, 100, ..., 900, so the target altitude
                        // itself is never sampled. A model name other than the two listed leaves
                        // CnT at its previous value, which is 0 on the first pass.
                        h = SourceAltitude + deltaAlt * (i - 1) / 10;

                        if (TurbModel == "H-V 57")
                            CnT = Turb.TurbStrengthFromHV(Cn2, h);
                        else if (TurbModel == "table")
                            CnT = Turb.TurbStrengthFromTable(Cn2, h, TurbVsAlt);
                    }
                    else
                    {
                        CnT = Cn2;
                    }

                    generateNewIndexMatrix(max_RadialVectorLen, CnT);
                    findCoefficients(delta_r_k_2, gamma, q, i, ref IndexMatrix_Radial);

                    // Copies a (2*max-1) square of the Cartesian screen into the slot for screen
                    // i; IndexMatrix must be at least that size.
                    for (int j = 0; j <= 2 * max_RadialVectorLen - 2; j++)
                    {
                        for (int k = 0; k <= 2 * max_RadialVectorLen - 2; k++)
                        {
                            IndexDistributions[j, k, i] = IndexMatrix[j, k];
                        }
                    }

                }

                NeedNewTurbulence = false;
                StatusInfo(System.Drawing.Color.White, System.Drawing.Color.PowderBlue, "");
            }

        }

        /// <summary>
        /// Fills slot 0 with coefficients for a uniform index n0. IndexMatrix must already be
        /// allocated, since it is reset to n0 in place.
        /// </summary>
        private void generateNewCoefficientsWithoutTurb(int q)
        {

            int max_RadialVectorLen = largest(RadialVectorLenAtTarget, RadialVectorLen);
            double delta_r_k_2 = Math.Pow(((Delta * 2 * Math.PI) / Wavelength), 2);
            double gamma = 4 * 2 * Math.PI * n0 * Math.Pow(Delta, 2) / (Wavelength * Delta_z);
            double[,] dummyMatrix = new double[max_RadialVectorLen, AngleVectorLen];
            MM.Initialize(ref dummyMatrix, n0);
            findCoefficients(delta_r_k_2, gamma, q, 0, ref dummyMatrix);
            MM.Initialize(ref IndexMatrix, n0);
            NeedNewCoefficients = false;

        }

        /// <summary>
        /// Recomputes slot 0 from whatever cylindrical screen is currently in IndexMatrix_Radial.
        /// </summary>
        private void generateNewCoeffWithTurb(int q)
        {
            double delta_r_k_2 = Math.Pow(((Delta * 2 * Math.PI) / Wavelength), 2);
            double gamma = 4 * 2 * Math.PI * n0 * Math.Pow(Delta, 2) / (Wavelength * Delta_z);

            findCoefficients(delta_r_k_2, gamma, q, 0, ref IndexMatrix_Radial);
            NeedNewCoefficients = false;
        }

        private void dimensionExpF(int q)
        {
            // The allocation is replaced at once by the matrix ExpFourier returns, so only the
            // returned dimensions matter.
            ExpF = new Complex[AngleVectorLen, (2 * q + 1)];
            ExpF = ExpFourier(q, ref AngleVector);
        }

        // This method calculates the coefficients for the paraxial solution.
        public void findCoefficients(double delta_r_k_2, double gamma, int Qq, int index, ref double[,] indexMatrix)
        {
            //--- NEW VECTORS q, O ALL LEN 2*Qq+1
            dimensionExpF(Qq);

            //--- DETERMINE WHICH RADIAL VECTOR IS LARGER
            int max_RadialVectorLen = largest(RadialVectorLenAtTarget, RadialVectorLen);

            //--- n^2
            double[,] indexSquared = MM.Pow(ref indexMatrix, 2);

            //--- (i*LossConstant)
            Complex loss = AirLoss * CM.i * (-Wavelength / Math.PI);

            //--- n^2 - (i*LossConstant)  (Rim1)
            Complex[,] indexLoss = MM.Sub(ref indexSquared, loss); // adding the real subtraction


            //--- n^2 - (i*LossConstant)  (Rim2)
            Complex[,] indexLossExpF = MM.Mult(ref indexLoss, ref ExpF);
            // Multiplying the radius-by-angle matrix of n^2 minus the loss term by ExpF projects
            // each radius onto angular harmonics. Column t then holds harmonic t-Qq, scaled by
            // (k*Delta)^2.
            Complex[,] indexLossExpFDKR2 = MM.Mult(ref indexLossExpF, delta_r_k_2);
            // Column Qq is the zero harmonic, the angular mean at each radius, which enters every
            // Coef_b entry.
            Complex[] v = MM.ColumnOf(ref indexLossExpFDKR2, Qq);

            double kSq;
            int t = 0;
            Complex bColumn = new Complex(0, 0);
            double dummy = 0;

            // Radius 0 is skipped, since the 1/(2i) terms are undefined there. For i = 1, a = 1.5
            // and c = 0.5; for i = 2, a = 1.25 and c = 0.75. The coefficient arrays need at least
            // max_RadialVectorLen rows, 2*Qq+1 harmonics and 11 slots.
            for (int i = 1; i < max_RadialVectorLen; i++)
            {
                //--- SOLUTION TYPE 'paraxial' or 'otherEMA' OR 'invariant_mode'...
                dummy = (1 / Convert.ToDouble(2 * i));
                Coef_a[i, index] = 1 + dummy;
                Coef_c[i, index] = 1 - dummy;

                for (int k = -Qq; k <= Qq; k++)
                {
                    t = k + Qq;
                    kV[i, t, index] = indexLossExpFDKR2[i, t];
                    // (1-k^2)/i^2 is the angular-harmonic term; for k = 2 and i = 3 it gives -3/9
                    // = -0.333.
                    kSq = ((1 - k * k) / Convert.ToDouble(i * i));
                    bColumn = CM.i * gamma;
                    // The diagonal combines the harmonic term, -2, the i*gamma step term and the
                    // mean index term, then removes n0^2*(k*Delta)^2 so that only deviations from
                    // the background index remain.
                    Coef_b[i, t, index] = (kSq - 2 + bColumn + v[i]) - (n0 * n0 * delta_r_k_2);
                }
            }

            NeedNewCoefficients = false;
        }

        // This method calculates the Fried parameter along the path from source to target.
        private double findFriedParameter(double L, double sourceAlt, double targetAlt)
        {
            // Sums Cn2 along the path with weight (1-z/L)^(5/3), then takes r0 =
            // (1.134*k^2*sum)^(-0.6). With constant turbulence it uses
            // 0.184*(Wavelength^2/(Cn2*L))^0.6, which is infinite when Cn2 is 0.
            double friedParameter = 0;

            if (AllowTurbulenceToVary)
            {
                double waveNumber = 2 * Math.PI / Wavelength;
                // About one sample per 10 altitude units, rounded half to even, so a 25 rise gives
                // 2 steps; at least one step is always used.
                int steps = Convert.ToInt32(Math.Round(Math.Abs(targetAlt - sourceAlt) / 10));
                if (steps < 1)
                    steps = 1;
                double stepLength = L / steps;
                double distance = 0;
                double CnT = 0;
                double h = 0;
                double deltaAlt = (targetAlt - sourceAlt) / steps;

                // Steps+1 samples each weigh stepLength. The last sample sits at z = L, where the
                // weight (1-z/L) is zero, so it adds nothing.
                for (int i = 0; i <= steps; i++)
                {
                    distance = (double)i / steps * L;
                    h = sourceAlt + deltaAlt * i;

                    if (TurbModel == "H-V 57")
                        CnT = Turb.TurbStrengthFromHV(Cn2, h);
                    else if (TurbModel == "table")
                        CnT = Turb.TurbStrengthFromTable(Cn2, h, TurbVsAlt);

                    friedParameter += CnT * Math.Pow(1 - distance / L, 1.66666) * stepLength;
                }

                friedParameter = friedParameter * 1.134 * Math.Pow(waveNumber, 2);
                // An all-zero sum makes this infinite, since 0 raised to -0.6 is positive infinity
                // for doubles.
                friedParameter = Math.Pow(friedParameter, -0.6);
            }
            else
            {
                friedParameter = 0.184 * Math.Pow(Math.Pow(Wavelength, 2) / (Cn2 * L), 0.6);
            }

            return friedParameter;
        }
    }
}
