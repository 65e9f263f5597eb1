/*
 * Computes aperture, turbulence and window quantities for a beamlet array, and samples the
 * Fraunhofer intensity at the target. FraunhoferSolution evaluates a square target grid by
 * multiplying interferenceFunction, a phase sum over beamlet centres, by envelopeFunction, the
 * transform of one subaperture, with one transform routine per beamlet type. FillFactor combines
 * array geometry with the truncation factors from findFillFactorForTruncatedGaussian and
 * findFillFactorForPlanarWaveguide. calculateQ picks a count from InputSymmetry and
 * CalculateQfromInput, caps it at MaxQ and, when it changes, rebuilds coefficient arrays. The
 * methods share form fields, and FillFactor, findSubRadiusAndPitch and displayTextOnMainWindow
 * write fields such as N, ObscurationRadius, Pitch and SubapertureRadius that later calls read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Meta.Numerics.Matrices;
using Meta.Numerics;

namespace WindowsFormsApplication1 {
    public partial class Main_Window : Form {

        /// <summary>
        /// When AllowTurbulenceToVary is set, the path is cut into slices of about 10 m of altitude
        /// change, Cn2 is sampled at each slice altitude from the chosen model, and the weighted
        /// sum is scaled by 0.563·k^1.166. Otherwise a closed form with a uniform Cn2 is used:
        /// 0.307·Cn2·k^1.166·L^1.833.
        /// </summary>
        private double findRytovParameter(double L,double sourceAlt,double targetAlt)
        {
            double temp = 0.0;
            double Wavenumber = 2.0 * Math.PI / Wavelength;
            if (AllowTurbulenceToVary)
            {
                // Math.Abs lets the path climb or descend, and Math.Round rounds halves to even: a
                // 25 m change gives 2.5, which rounds to 2 slices, and a 1000 m change gives 100
                // slices.
                int slices = Convert.ToInt32(Math.Round(Math.Abs(targetAlt - sourceAlt) / 10.0));
                // Equal source and target altitudes give 0 slices, and the clamp to 1 keeps deltaZ
                // and deltaAlt from dividing by zero.
                if (slices < 1) slices = 1;
                double deltaZ = L / slices;  // distance to propagation in the next loop
                double z = 0.0;  // z coordinate as the beam propagation
                double cn2 = 0.0;
                double alt = 0.0;
                // Signed, so alt falls step by step when the target is below the source.
                double deltaAlt = (targetAlt - sourceAlt) / slices;
                // The loop runs slices+1 times, so both the source and the target ends are sampled;
                // this rectangle sum counts one extra slice of width deltaZ.
                for (int it = 0; it <= slices; it++)
                {
                    z = (double)it / slices * L;
                    alt = sourceAlt + deltaAlt * it;
                    // If TurbModel matches neither string, cn2 keeps the value from the previous
                    // iteration, which is 0 on the first pass.
                    if (TurbModel == "H-V 57")
                        cn2 = Turb.TurbStrengthFromHV(Cn2, alt);
                    else if (TurbModel == "table")
                        cn2 = Turb.TurbStrengthFromTable(Cn2, alt, TurbVsAlt);
                    // The (L − z)^0.833 weight is largest at the source end (z = 0) and zero at
                    // the target end (z = L), so turbulence near the source counts most.
                    temp += cn2 * Math.Pow(L - z, 0.833) * deltaZ;
                }
                temp = 0.563 * Math.Pow(Wavenumber, 1.166) * temp;
            }
            else
            {
                temp = 0.307 * Cn2 * Math.Pow(Wavenumber, 1.166) * Math.Pow(L, 1.833);
            }
            
            return temp;
        }

        /// <summary>
        /// Returns true when the beam spot at range Z reaches Max_RadiusAtTarget/1.5, unless the
        /// user answers Yes to the prompt. It also returns true when a rectangular beamlet edge
        /// passes 0.9·Max_Radius. With both flags false the spot test is dropped. With
        /// showWindowWarning false and showTurbWarning true the spot result is kept without a
        /// prompt.
        /// </summary>
        private bool calWindowTooSmall(bool showWindowWarning,bool showTurbWarning,double cn2)
        {
            bool tooSmall = false;
            double L = Z;
            // For an unfocused beam, or a focused single aperture with a focus type other than
            // Full, L is replaced by 1e30 before it goes to BeamSpotRadius, unless the solution is
            // Fraunhofer.
            if ((!FocusBeam || (FocusBeam && FocusType != Full && BeamletRings == 0))
                && (SolutionType != Fraunhofer))
            {
                L = 1.0e30;
            }
            double temp = 0.0;
            // One tenth of the Fried parameter sets the turbulence grid test. For example,
            // Max_Radius 0.1 m and r0 0.05 m give temp 0.005 and a threshold of 20, so
            // RadialVectorLen 20 warns and 21 does not.
            temp = 0.1 * findFriedParameter(Z, SourceAltitude, TargetAltitude);
            // Both components of the spot radius are checked, and either one alone can set the
            // flag. The turbulence warning below runs only when this test passes, because it is an
            // else-if.
            if (BeamSpotRadius(Z,L,true)[0] >= Max_RadiusAtTarget / 1.5 || BeamSpotRadius(Z, L, true)[1] >= Max_RadiusAtTarget / 1.5) // shortage of memory capacity
                {
                    tooSmall = true;
                }
                else if (showTurbWarning && RadialVectorLen <= Max_Radius / temp)
                {
                    MessageBox.Show("The turbulence strength is too large for accurate results when using HE-BPM. Consider decreasing the propagation step size or using another solution method.", Warning);
                }

            if (tooSmall && showWindowWarning )
            {

                // Answering No keeps the flag set so the caller can stop, and Yes clears it.
                DialogResult result = MessageBox.Show("Some energy will be outside the target window.  Do you want to continue?", "Confirm", MessageBoxButtons.YesNo);

                if (result == DialogResult.No) tooSmall = true;
                else tooSmall = false;
            }
            else if (!showTurbWarning)
            {
                tooSmall = false;
            }

            // For flat-top rectangles the check looks at the positive edges, Xr + RectWidth/2 and
            // Yr + RectHeight/2. For example, Xr 0.8 and RectWidth 0.3 with Max_Radius 1 give 0.95
            // > 0.9, which forces true even after a Yes answer above.
            if (BeamletType == FlatTopRectangular)
            {
                bool corners = false;
                for (int i = 0; i < RectCoord.Length; i++)
                {
                    if ((RectCoord[i].Xr+RectWidth/2.0)>0.9*Max_Radius || (RectCoord[i].Yr+RectHeight/2.0)>0.9*Max_Radius)
                    {
                        corners = true;
                    }
                }
                if (corners)
                {
                    tooSmall = true;
                    if (showWindowWarning)
                    {
                        MessageBox.Show(YouShouldIncreaseTheCalculationWindowRadiusSizeForBestAccuracy, Warning);
                    }
                }

                // This warning only applies to a single small rectangle (under 0.2·Max_Radius on
                // both sides) and never changes the returned flag.
                if (Rect_Subapertures<2 && RectWidth < 0.2*Max_Radius && RectHeight < 0.2*Max_Radius)
                {
                    if (showWindowWarning)
                    {
                        MessageBox.Show(YouShouldDecreaseTheCalculationWindowRadiusSizeForBestAccuracy, Warning);
                    }
                }
                
            }

            return tooSmall;
        }

        private double TurbulenceAngle(double cn2, double L)
        {
            // The result scales inversely with the Fried parameter, so doubling r0 halves the
            // angle.
            double temp = 0.0;
            // 0.5093 equals 1.6/π; the cn2 argument is not used, and the Fried parameter comes
            // from the range L and the altitudes.
            temp = 0.5092958178940651 * Wavelength / findFriedParameter(L,SourceAltitude,TargetAltitude);
            return temp;
        }

        /// <summary>
        /// Find the (hybrid) diffraction half angle
        /// </summary>
        private double DiffractionHalfAngle(double overallRadius)
        {
            // Each branch yields a full angle, which is halved at the return. For example, λ =
            // 1e-6 and overallRadius 0.1 with rings give 1.22e-5 full and 6.1e-6 half. The else
            // branch below also takes the negative BeamletRings values -1 and -2.
            double temp = 0.0;
            double subapertureRadius = findSubApertureRadius();
            if (!IF.isRectangularOrPlanarWaveguide(BeamletType))
            {
                if (BeamletRings == 0)
                {
                    temp = subapertureDiffractionFullAngle(WaistRadius,subapertureRadius);
                }
                else // BeamletRings > 0
                {
                    temp = 1.22 * Wavelength / overallRadius;
                }
            }
            else if (IF.isRectangularOrPlanarWaveguide(BeamletType))
            {
                temp = Wavelength / overallRadius;
            }
            return temp/2.0;
        }

        /// <summary>
        /// Hex and semi-hex types use half of HexApertureWidth, and every other type uses
        /// SubapertureRadius.
        /// </summary>
        private double findSubApertureRadius()
        {
            double subapertureRadius;
            subapertureRadius = SubapertureRadius;
            if (IF.isHexSubaperture(BeamletType) || IF.isSemiHexSubaperture(BeamletType))
                subapertureRadius = HexApertureWidth / 2.0;
            return subapertureRadius;
        }

        /// <summary>
        /// For Gaussian and semi-hex types the coefficient follows the ratio of waist to
        /// subaperture radius. Above 1 the aperture sets the angle as 1.22λ/a, from 0.9 to 1 it is
        /// 1.4λ/a, from 0.6 to 0.9 it is λ/w, from 0.4 to 0.6 it is 0.8λ/w, and below that
        /// 0.637λ/w. For example, a = 1 cm, w = 0.7 cm and λ = 1 µm give 1.43e-4 rad. Types not
        /// listed return 0.
        /// </summary>
        private double subapertureDiffractionFullAngle(double waistRadius, double subapertureRadius)
        {
            double temp = 0.0;
            if (BeamletType == GaussianCircular || BeamletType == GaussianHex || IF.isSemiHexSubaperture(BeamletType))
            {
                if (waistRadius > subapertureRadius) 
                    temp = 1.22 * Wavelength / subapertureRadius;
                else if (waistRadius >= 0.9 * subapertureRadius) 
                    temp = 1.4 * Wavelength / subapertureRadius;
                else if (waistRadius >= 0.6 * subapertureRadius) 
                    temp = 1.0 * Wavelength / waistRadius;
                else if (waistRadius >= 0.4 * subapertureRadius) 
                    temp = 0.8 * Wavelength / waistRadius;
                else 
                    temp = 0.637 * (Wavelength / waistRadius);
            }
            else if (BeamletType == FlatTopCircular || BeamletType == FlatTopHex)
            {
                temp = 1.22 * Wavelength / subapertureRadius;
            }
            else if (BeamletType == FlatTopRectangular)
            {
                temp = Wavelength / subapertureRadius;
            }
            else if (BeamletType == PlanarWaveguide)
            {
                if (waistRadius > subapertureRadius) 
                    temp = Wavelength / subapertureRadius;
                else if (waistRadius >= 0.9 * subapertureRadius) 
                    temp = 1.2 * Wavelength / subapertureRadius;
                else if (waistRadius >= 0.6 * subapertureRadius) 
                    temp = 1.0 * Wavelength / waistRadius;
                else if (waistRadius >= 0.4 * subapertureRadius) 
                    temp = 0.8 * Wavelength / waistRadius;
                else 
                    temp = 0.637 * (Wavelength / waistRadius);
            }

            return temp;
        }

        /// <summary>
        /// Returns the half-extent in x and y. It takes the largest |Xr| and |Yr| over the first
        /// Rect_Subapertures centres and adds half the rectangle size. For example, centres at x =
        /// ±0.02 with RectWidth 0.01 give 0.025. With zero subapertures only the half-sizes remain.
        /// </summary>
        private double[] RectApertureRadius()
        {
            double[] rad = new double[2];
            double width = 0.0;
            double height = 0.0;

            for (int i = 0; i < Rect_Subapertures;i++ )
            {
                if (Math.Abs(RectCoord[i].Xr) > width)
                    width = Math.Abs(RectCoord[i].Xr);
                if (Math.Abs(RectCoord[i].Yr) > height)
                    height = Math.Abs(RectCoord[i].Yr);
            }

            width += RectWidth / 2.0;
            height += RectHeight / 2.0;

            rad[0] = width;
            rad[1] = height;

            return rad;
        }

        /// <summary>
        /// True only for a single aperture (BeamletRings 0) of a type that is neither hex, flat-top
        /// rectangular nor planar waveguide. calculateQ then uses Qtemp 0 when there is no
        /// turbulence or noise.
        /// </summary>
        private bool InputSymmetry()
        {
            bool symmetric = false;
            if (BeamletType != FlatTopRectangular &&  BeamletType != PlanarWaveguide)
            {
                if (BeamletRings == 0 && !IF.isHexSubaperture(BeamletType)) symmetric = true;
                else symmetric = false;
            }
            else symmetric = false;
            return symmetric;
        }

        /// <summary>
        /// Besides returning a value clamped to 1, this sets N, zeroes ObscurationRadius when
        /// Obscuration is off, and writes OverLap for the ring layout. Callers such as
        /// displayTextOnMainWindow therefore change shared state by calling it.
        /// </summary>
        private double FillFactor()
        {
            double fillFactor=0.0;
            int allowedObscuredSubapertures=0;
 
            N = findNumberOfSubapertures();
 
            if (!Obscuration) ObscurationRadius = 0.0;

            if (BeamletRings >= 0 && Obscuration)
            {
                allowedObscuredSubapertures = IF.NumberOfSubapertures(BeamletRingsInObscuration,RoF_Beamlets);
            }

            if (BeamletType != FlatTopRectangular && BeamletType != PlanarWaveguide)
            {
                
                if (N==1)
                {
                    fillFactor=1.0;
                }
                else
                {
                    if (BeamletRings == -1)
                    {
                        // 0.57735 is 1/√3, so Pitch·0.57735 is the distance from the centre of an
                        // equilateral triangle of side Pitch to a vertex. With Pitch = 2a as set
                        // by findSubRadiusAndPitch the outer radius is 2.1547a, and with N = 3 the
                        // fill is 3/2.1547² ≈ 0.646.
                        fillFactor = N * Math.Pow(SubapertureRadius / (Pitch * 0.57735 + SubapertureRadius), 2);
                    }
                    else if (BeamletRings == -2)
                    {
                        double CircleCircumference = 2.0 * Math.PI * RoF_Radius;
                        // OverLap is the summed beamlet diameters over the ring circumference, and
                        // values of 1 or more mean the beamlets would touch or overlap. For
                        // example, RoF_Radius 0.05, radius 0.01 and 10 beamlets give 0.2/0.314 ≈
                        // 0.64, so the fill is 10·(0.01/0.06)² ≈ 0.278.
                        OverLap = 2.0 * SubapertureRadius * RoF_Beamlets / CircleCircumference;

                        // f1 is the area of the annulus from R−a to R+a divided by the disc of
                        // radius R+a. When there are fewer beamlets than f2, f1 is scaled down by
                        // RoF_Beamlets/f2.
                        double f1 = 1.0 - Math.Pow(RoF_Radius - SubapertureRadius, 2) / Math.Pow(RoF_Radius + SubapertureRadius, 2);
                        double f2 = 2.1 * Math.PI * RoF_Radius / SubapertureRadius;
                        if (OverLap < 1.0)
                        {
                            fillFactor = RoF_Beamlets * Math.Pow(SubapertureRadius / (RoF_Radius + SubapertureRadius), 2);
                        }
                        else
                        {
                            if (RoF_Beamlets / f2 < 1.0)
                                fillFactor = f1 * RoF_Beamlets / f2;
                            else
                                fillFactor = f1;
                        }
                    }
                    else
                    {
                        if (IF.isHexSubaperture(BeamletType))
                        {
                            double circleRadius = findApertureActiveAreaRadius();
                            double actualArea = Math.PI * circleRadius * circleRadius;
                            // This is the area of a regular hexagon whose side is
                            // HexApertureWidth·tan 30°, that is, one whose flat-to-flat width is
                            // HexApertureWidth. A width of 2 gives a side of 1.1547 and an area of
                            // 3.464.
                            double subArea = 3.0 * Math.Sqrt(3.0) / 2.0 * Math.Pow(HexApertureWidth * Math.Tan(Math.PI / 6.0), 2);
                            fillFactor = N * subArea / actualArea;
                        }
                        else
                        {
                        // For circles on a ring layout the outer radius is Pitch·BeamletRings +
                        // SubapertureRadius. With one ring and Pitch = 2a that is 3a, and if N is
                        // 7 the fill is 7/9 ≈ 0.778.
                        fillFactor = N * Math.Pow(SubapertureRadius / (Pitch * BeamletRings + SubapertureRadius), 2);
                        }

                        if (Obscuration)
                        {
                            // Obscuration is removed as a fraction of N, and only in the
                            // ring-layout branch, not for BeamletRings -1 or -2.
                            fillFactor *= (1.0 - Convert.ToDouble(allowedObscuredSubapertures) / Convert.ToDouble(N));
                        }
                    }
                    
                }
          
                // Gaussian arrays are multiplied by a per-subaperture truncation factor. A single
                // Gaussian circle uses ObscurationRadius as the inner limit, and a single flat-top
                // circle loses the obscured disc area. Other single-aperture types keep the
                // geometric value.
                if ((BeamletType == GaussianCircular || BeamletType == GaussianHex) && N>1)
                {
                    double temp = 0.0;
                    if (BeamletType == GaussianHex)
                        temp = findFillFactorForTruncatedGaussian(WaistRadius, HexApertureWidth / 2.0, 0.0);
                    else
                        temp = findFillFactorForTruncatedGaussian(WaistRadius, SubapertureRadius, 0.0);
                    fillFactor *= temp;
                }
                else if (BeamletType == GaussianCircular && N==1)
                {
                    double temp = findFillFactorForTruncatedGaussian(WaistRadius, SubapertureRadius, ObscurationRadius);
                    fillFactor *= temp;
                }
                else if (BeamletType == FlatTopCircular && N == 1)
                {
                    double area = Math.PI * (SubapertureRadius * SubapertureRadius);
                    double obscuredArea = Math.PI * (ObscurationRadius * ObscurationRadius);
                    fillFactor *= (1.0 - (obscuredArea / area));
                }
            }
            else
            {
                double TotalArea = 0.0;
                double ActiveArea = 0.0;
                if (N == 1)
                {
                    ActiveArea = RectWidth * RectHeight;
                    // The reference is the circle whose diameter is the rectangle diagonal, with
                    // area π(w² + h²)/4. A unit square gives 1/(π/2) ≈ 0.637.
                    TotalArea = Math.PI * (RectHeight * RectHeight / 4.0 + RectWidth * RectWidth / 4.0);
                    fillFactor = ActiveArea / TotalArea;
                }
                else
                {
                    // The box spans twice the half-extents from RectApertureRadius, which is
                    // called once for each component.
                    TotalArea = 4.0 * RectApertureRadius()[0] * RectApertureRadius()[1]; // 2*max x * 2*max y

                    ActiveArea = Rect_Subapertures * RectWidth * RectHeight;
                    fillFactor = ActiveArea / TotalArea;
                }

                if (BeamletType == PlanarWaveguide)
                {
                    fillFactor *= findFillFactorForPlanarWaveguide(WaistRadius, RectHeight, RectWidth);
                }
            }
            if (fillFactor > 1.0) fillFactor = 1.0; 
            return fillFactor;
        }

        /// <summary>
        /// Gives the fraction of a Gaussian with waist w that passes through an annulus from r to
        /// a: (w²/a²)(e^(−r²/w²) − e^(−a²/w²)). With w = a and r = 0 that is 1 − e^(−1) ≈ 0.632.
        /// With the 0.89a waist from findSubRadiusAndPitch it is about 0.568.
        /// </summary>
        private double findFillFactorForTruncatedGaussian(double waistRadius, double subapertureRadius, double obscurationRadius)
        {
            double ff = 0.0;
            
            double w2 = waistRadius * waistRadius;
            double a2 = subapertureRadius * subapertureRadius;
            double r2 = obscurationRadius * obscurationRadius;

            ff = (w2 / a2) * (Math.Exp(-1.0 * r2 / w2) - Math.Exp(-1.0 * a2 / w2));
            
            return ff;
        }

        /// <summary>
        /// A left Riemann sum of exp(−(y/w)²) over 100 steps of 0.005·height covers y from 0 to
        /// 0.495·height. Multiplying by 2/height turns it into an average over half the height. A
        /// waist much larger than the height gives terms near 1, so the result approaches 0.5h·2/h
        /// = 1.
        /// </summary>
        private double findFillFactorForPlanarWaveguide(double waistSize, double rectHeight, double rectWidth)
        {
            double fillFactor = 0.0;
            double w = waistSize;
            double height = rectHeight;
            double width = rectWidth;
            for (int i = 0;i < 100;i++)
            {
                fillFactor += Math.Exp(-Math.Pow(i * 0.5 * height * 0.01 / w, 2)) * .5 * height * 0.01;
            }
            fillFactor *= 2.0 / height;

            return fillFactor;
        }

        private int calculateQ(bool reDimension,bool FindNewTurbOrCoeff)
        {
            // tempQ2 starts at 16, and in the turbulent branch it becomes the floor, 16 or 32 when
            // the beam is incoherent, in place of Qtemp's minimum.
            int tempQ2 = 16;
            int Qtemp = 6;  // minimum number is 6
            if (RandomNoise)
            {
                Qtemp = 16; // for a noise simulation the minimum Q should be at least 16
            }

            if (IF.isHexSubaperture(BeamletType) && N == 1 && Qtemp < 6) Qtemp = 6;

            // Manual_Q takes the current Q as it is, still subject to the MaxQ cap.
            if (Manual_Q)
            {
                Qtemp = Q;
            }
            else
            {
                // With no turbulence and no noise, a symmetric input gets 0. Otherwise the value
                // comes from the input spectrum, doubled for incoherent beams, with a floor of 6.
                // With noise and no turbulence Qtemp stays at 16. A Cn2 of zero with
                // AllowTurbulenceToVary set goes to the turbulent branch.
                if (Cn2 == 0.0 && (!AllowTurbulenceToVary))
                {
                    if (!RandomNoise)
                    {
                        if (InputSymmetry()) Qtemp = 0;
                        else
                        {
                            tempQ2 = CalculateQfromInput();
                            if (!Coherent) tempQ2 = 2 * tempQ2;
                            if (tempQ2 > Qtemp) Qtemp = tempQ2;
                        }
                    }
                }
                else
                {
                    if (!InputSymmetry())
                    {
                        Qtemp = CalculateQfromInput();
                    }
                    if (!Coherent) tempQ2 = 2 * tempQ2;
                    if (tempQ2 > Qtemp) Qtemp = tempQ2;
                }
            }
            if (Qtemp > MaxQ) Qtemp = MaxQ;

            // Coefficient arrays are rebuilt when the count differs from the current Q or the
            // caller asks. Without turbulence the coefficients are regenerated. With turbulence
            // new turbulence is generated, and the second argument is true only when no parametric
            // study runs. ExpF is recomputed with AngleVector passed by reference.
            if (Qtemp != Q || reDimension || FindNewTurbOrCoeff)
            {
                DimensionArraysForCoefs(Qtemp);
                if (Cn2 == 0.0) generateNewCoefficientsWithoutTurb(Qtemp);
                else
                {                   
                    generateNewTurbulence(Qtemp, ParametricStudyType == "None");
                }                
                ExpF = ExpFourier(Qtemp, ref AngleVector);
            }
            return Qtemp;
        }

        /// <summary>
        /// An all-zero radial input returns Q unchanged. Otherwise the input is multiplied by
        /// ExpFourier(MaxQ), and the method returns the largest column offset above MaxQ, from 0 to
        /// MaxQ, where any row exceeds the threshold. For example, with MaxQ 32, the last
        /// qualifying column at 40 gives 8.
        /// </summary>
        private int CalculateQfromInput()
        {
            if (MM.IsZero(ref InputField_Radial)) return Q;

            int QtempMax = MaxQ;
            int QtempMin = 2 * QtempMax + 1;

            Complex[,] tempE = ExpFourier(QtempMax, ref AngleVector);

            Complex[,] tempVector = MM.Mult(ref InputField_Radial, ref tempE);
            double temp = CM.Magnitude(MM.Max(ref tempVector));

            // The threshold is the peak magnitude, lowered twentyfold at every resolution except
            // Low_Res.
            if (this.Resolution != Low_Res) temp /= 20.0;

            int maxQtemp = 0;
            try
            {
                for (int i = QtempMax; i < QtempMin; i++)
                {
                    for (int j = 0; j < RadialVectorLen; j++)
                    {
                        double magnitude = CM.Magnitude(tempVector[j, i]);
                        if (magnitude > temp)
                        {
                            // i only increases, so the last assignment holds the highest offset
                            // found.
                            maxQtemp = i - QtempMax; // find max value of i where tempVector is > temp thus max mqtemp             
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception a message is shown and the offset found up to that point is
                // returned.
                MessageBox.Show(ex.Message);

            }
            QtempMin = maxQtemp;
            return QtempMin;
        }

        private void isRangeTooShort()
        {
            if (SolutionType == Fraunhofer && (!FocusBeam))
            {
                if (!isFarField())
                {
                    MessageBox.Show("The Fraunhofer approximation will not be accurate at this short range.", Warning);
                }
            }
            else if (SolutionType == Fresnel)
            {
                // Takes the smaller of the two NearFieldRadius components as R.
                double R = NearFieldRadius()[0];
                if (R > NearFieldRadius()[1]) R = NearFieldRadius()[1];

                // Computes Z_min = (π(2R)⁴/λ)^(1/3). For example, R = 0.01 m and λ = 1e-6 m give
                // 0.503^(1/3) ≈ 0.795 m.
                double Z_min = Math.Pow(Math.PI * Math.Pow(2 * R, 4) / Wavelength, 0.3333);
                if (Z < Z_min)
                {
                    MessageBox.Show("The Fresnel approximation may not be accurate at this short range.", Warning);
                }
            }
        }

        /// <summary>
        /// Zeroes OutXYIntensity and ParamStudyData, blanks the result labels, and hides and resets
        /// both progress bars. displayTextOnMainWindow keys its PIB and parametric-study button
        /// states off these arrays being zero.
        /// </summary>
        private void clearOutput()
        {
            MM.Initialize(ref OutXYIntensity, 0.0);
            DisplayOutputs(false, false);
            button_PIB_Curve.Enabled = false;
            label_Output_Power.Text = "";
            label_Output_Peak_I.Text = "";
            label_PhotonsPerSec.Text = " ";
            label_PIB_Calculated_Watts.Text = " ";
            StatusInfo(Color.White, Color.PowderBlue, "");
            MM.Initialize(ref ParamStudyData, 0.0);
            progressBar1.Value = 0;
            progressBar1.Visible = false;
            progressBar2.Value = 0;
            progressBar2.Visible = false;
        }

        /// <summary>
        /// Refreshes every summary label from the form fields. Because it calls FillFactor and,
        /// when there is output, findAndDisplaySpotSizeAndPowerInLobe, it also updates N and the
        /// spot results, and it ends by storing ApertureActiveAreaRadius.
        /// </summary>
        private void displayTextOnMainWindow()
        {            
            double fried = 0.0;
            int Largest = 0;

            label_Q.Text = Q.ToString();
            label_Z.Text = String.Format("{0:0.00E00}", Nz * Delta_z);
            button_BeamRadius.Enabled = !UsingImportedField;
            // Paints over the old size text so that a shorter new string does not leave digits
            // from the previous one.
            DI.drawFilledBox(75, 0, 50, 20, 0, Color.White, ref image_arrow1);
            DI.drawFilledBox(75, 0, 50, 20, 0, Color.White, ref image_arrow2);
            // The arrows show the full window widths, twice Max_Radius and twice
            // Max_RadiusAtTarget.
            DI.drawString(80, 14, String.Format("{0:0.00E0}", 2.0 * Max_Radius)+" m", 0, Color.Black, ref image_arrow1);
            DI.drawString(80, 14, String.Format("{0:0.00E0}", 2.0 * Max_RadiusAtTarget)+" m", 0, Color.Black, ref image_arrow2);
            pictureBox_arrow1.Image = image_arrow1;
            pictureBox_arrow2.Image = image_arrow2;
            label_Step_Size.Text = String.Format("{0:0.00E00}", Delta_z);
            label_Steps.Text = Nz.ToString();
            label_wavelength.Text = String.Format("{0:0.00E00}", Wavelength);
            label_Averages.Text = Averages.ToString();
            label_Fill_Factor.Text = String.Format("{0:00.0}", 100 * FillFactor());
            if (UsingImportedField) label_Beamlet_Type.Text = "Imported Field";
            else label_Beamlet_Type.Text = BeamletType;
            label_Focused.Text = FocusBeam.ToString();
            label_Param_Study.Text = ParametricStudyType;
            label_ParamStudyDataPoints.Text = ParamStudyDataPoints.ToString();
            label_ManualSpotSize.Visible = ManSpotSize;
            label_Frozen_Turb.Visible = FreezeTurbulence;

            if (ParametricStudyType == "None")
            {
                label_ParamStudyDataPoints.Visible = false;
                label_ParamDataPoints.Visible = false;
            }
            else
            {
                label_ParamStudyDataPoints.Visible = true;
                label_ParamDataPoints.Visible = true;
            }

            if (RandomNoise)
            {
                label_JitterAngle.Text = String.Format("{0:0.00E0}", JitterAngleStandDev);
                label_Residual_Jitter.Text = String.Format("{0:0.00E0}", SubapertureJitterStandDev);
                label_Phase_Noise.Text = String.Format("{0:0.00}", RelativePhaseErrorStandDev);
                label_strehl_phase_noise.Text = String.Format("{0:0.00}", BeamletBeamQuality);
            }
            else
            {
                label_JitterAngle.Text = "0";
                label_Residual_Jitter.Text = "0";
                label_Phase_Noise.Text = "0";
                label_strehl_phase_noise.Text = "1";
            }
            label_MQ.Visible = Manual_Q;
            if (FocusBeam) label_Focus_Type.Text = FocusType;
            else label_Focus_Type.Text = "None";
            label_resolution.Text = Resolution;
            if (!MM.IsZero(ref OutXYIntensity)) findAndDisplaySpotSizeAndPowerInLobe(ref OutXYIntensity, true);          
            if (AllowTurbulenceToVary)
            {
                string temp = "";
                if (TurbModel == "H-V 57")
                    temp=" (Hufnagel-Valley)";
                else if (TurbModel == "table")
                    temp=" (from table)";

                label_Cn2_title.Text = "Cn^2 varies with altitude" + temp;
                label_Source_Altitude.Text = String.Format("{0:0.00E0}", SourceAltitude);
                label_Target_Altitude.Text = String.Format("{0:0.00E0}", TargetAltitude);
                label_Cn2.Text = "";
            }
            else
           {
                label_Cn2_title.Text = "Cn^2 = ";
                label_Cn2.Text = String.Format("{0:0.00E00}", Cn2);
                label_Source_Altitude.Text = "0";
                label_Target_Altitude.Text = "0";
            }
          
            // The Fried and Rytov values appear only when Cn2 is above zero, which also holds in
            // the altitude-varying mode.
            if (Cn2 > 0.0)
            {
                fried = findFriedParameter(Z,SourceAltitude,TargetAltitude);
                label_Fried.Text = String.Format("{0:0.00E0}", fried);
                label_Rytov.Text = String.Format("{0:0.00E0}", findRytovParameter(Z, SourceAltitude, TargetAltitude));
            }
            else
            {
                label_Fried.Text = "";
                label_Rytov.Text = "";
            }
            if (MM.IsZero(ref ParamStudyData) || ParametricStudyType == "None")
                button_Param_Study.Enabled = false;
            else if (ParametricStudyType != "None")
                button_Param_Study.Enabled = true;
                                  
            if (MM.IsZero(ref OutXYIntensity)) button_PIB_Curve.Enabled = false;
            else button_PIB_Curve.Enabled = true;

            Largest = largest(RadialVectorLen, RadialVectorLenAtTarget);
            // The grid is shown as 2·(len − 1) on each side, so a RadialVectorLen of 129 shows
            // "256 x 256".
            label_resSource.Text = (2 * (RadialVectorLen - 1)).ToString() + " x " + (2 * (RadialVectorLen - 1)).ToString(); 
            label_resTarget.Text = (2 * (RadialVectorLenAtTarget - 1)).ToString() + " x " + (2 * (RadialVectorLenAtTarget - 1)).ToString(); 

            if (!SPGD)
            {
                button_Pause.Enabled = false;
                button_Reset.Enabled = false;
                button_Phase_Distribution.Enabled = false;
                button_Reset_Turb.Enabled = false;
                button_spot_size.Enabled = true;
            }
            else
            {
                button_Pause.Enabled = true;
                button_Reset.Enabled = true;
                button_spot_size.Enabled = false;
            }

            if (PIBBasedOnSource) radioButton_PIB_S.Checked = true;
            else radioButton_PIB_T.Checked = true;

            label_Coherent.Text = Coherent.ToString();

            if (TipTilt) radioButton_TipTilt_Yes.Checked = true;
            else radioButton_TipTilt_No.Checked = true;
            
            if (Piston) radioButton_Piston_Yes.Checked = true;
            else radioButton_Piston_No.Checked = true;

            // The label_DM_* labels are hidden for ringed arrays and shown for the other layouts,
            // with the count taken from PistonActuators.
            if (BeamletRings > 0)
            {
                label_DM_L.Visible = false;
                label_DM_V.Visible = false;
                label_DM_N.Visible = false;
                label_DM_V.Text = "False";
                label_DM_N.Text = "0";
            }
            else
            {
                label_DM_L.Visible = true;
                label_DM_V.Visible = true;
                label_DM_N.Visible = true;
                if (PistonActuators>0) 
                    label_DM_V.Text = "True";
                else
                    label_DM_V.Text = "False";
                label_DM_N.Text = PistonActuators.ToString();
            }

            ApertureActiveAreaRadius = findApertureActiveAreaRadius();
        }

        private void StatusInfo(Color fore, Color back, String strng)
        {
            label_Status.BackColor = back;
            label_Status.ForeColor = fore;
            groupBox_StatusInfo.BackColor = back; 
            label_Status.Text = strng;
            // Invalidate asks the group box to repaint with the new colours.
            groupBox_StatusInfo.Invalidate();
        }

        /// <summary>
        /// Sizes the subapertures so that they fit inside RadiusOfAperture. Rings 1, 2 and 3 divide
        /// the radius by 3, 5 and 7, so 2n+1 touching radii span it at a pitch of 2a. The -1 layout
        /// divides by 2.1547, which equals 1 + 2/√3. For -2 and any other value SubapertureRadius
        /// and Pitch are kept.
        /// </summary>
        private void findSubRadiusAndPitch(double RadiusOfAperture, double BeamletRings)
        {
            
            double radiusOfSubaperture = SubapertureRadius;
            if (BeamletRings == 0)
            {
                radiusOfSubaperture = RadiusOfAperture;
            }
            else if (BeamletRings == -1)
            {
                radiusOfSubaperture = RadiusOfAperture / 2.1547;
                Pitch = 2.0 * radiusOfSubaperture;
            }
            else if (BeamletRings == -2)
            {

            }
            else if (BeamletRings == 1)
            {
                radiusOfSubaperture = RadiusOfAperture / 3.0;
                Pitch = 2.0 * radiusOfSubaperture;
            }
            else if (BeamletRings == 2)
            {
                radiusOfSubaperture = RadiusOfAperture / 5.0;
                Pitch = 2.0 * radiusOfSubaperture;
            }
            else if (BeamletRings == 3)
            {
                radiusOfSubaperture = RadiusOfAperture / 7.0;
                Pitch = 2.0 * radiusOfSubaperture;
            }
            // A Gaussian waist is set to 0.89 of the subaperture radius. Hex types store twice the
            // radius in HexApertureWidth and leave SubapertureRadius unchanged.
            if (BeamletType == GaussianCircular) WaistRadius = 0.89 * radiusOfSubaperture;
            if (IF.isHexSubaperture(BeamletType))
                HexApertureWidth = radiusOfSubaperture * 2.0;
            else SubapertureRadius = radiusOfSubaperture;
        }

        private double[,] FraunhoferSolution()
        {
            // The square target grid has 2·RadialVectorLenAtTarget − 1 points per side at spacing
            // Delta. For example, a length of 3 gives a 5×5 grid.
            double[,] temp = new double[2*RadialVectorLenAtTarget - 1, 2*RadialVectorLenAtTarget - 1];
            Complex tempComplex= new Complex(0.0, 0.0);
            double outPowerLevel = OutputPowerLevelF();
            progressBar2.Visible = true;
            // Semi-hex types rebuild InputField first because FourierTransformForGenericInput
            // reads it for every target point.
            if (IF.isSemiHexSubaperture(BeamletType)) createInputField(-1, true, false);
            for (int i = 0; i < 2*RadialVectorLenAtTarget - 1; i++)
            {
                int percent = 100 * i / (2*RadialVectorLenAtTarget - 1);
                if (percent <= 100) progressBar2.Value = percent;
                progressBar2.Invalidate();
                this.Invalidate();
                // x increases with i from −Max_RadiusAtTarget, while y decreases with j from
                // +Max_RadiusAtTarget, so temp[i, j] is indexed as x then y.
                double Xo = -Max_RadiusAtTarget + i * Delta;
                for (int j = 0; j < 2*RadialVectorLenAtTarget - 1; j++)
                {

                    double Yo = Max_RadiusAtTarget - j * Delta;
                    tempComplex =  outPowerLevel * interferenceFunction(Xo, Yo) * envelopeFunction(Xo, Yo);
                    temp[i, j] = CM.Intensity(tempComplex);
       
                }              
            }
            return temp;
        }

        /// <summary>
        /// Same grid as FraunhoferSolution, but only the single-subaperture envelope is evaluated,
        /// with no beamlet interference term.
        /// </summary>
        private double[,] FraunhoferSingleSubaperture()
        {
            double[,] temp = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];

            double outPowerLevel = OutputPowerLevelF();

            for (int i = 0; i < 2*RadialVectorLenAtTarget - 1; i++)
            {
	            double Xo = -Max_RadiusAtTarget + i * Delta; // offset off axis along axis
	            for (int j = 0; j < 2*RadialVectorLenAtTarget - 1; j++)
		            {
                        // Progress is updated on rows that are multiples of 20, and only outside a
                        // parametric study. The denominator 2·len − 2 makes the last row read 100.
                        if (Math.IEEERemainder(i, 20.0) == 0.0)
                        {
                            if (ParametricStudyType == "None")
                            {
                                progressBar2.Visible = true;
                                progressBar2.Value = 100 * i / (2  * RadialVectorLenAtTarget - 2);
                                progressBar2.Invalidate();
                                this.Invalidate();
                            }
                        }

                        double Yo = Max_RadiusAtTarget - j * Delta;
                        temp[i,j] = CM.Intensity( outPowerLevel * envelopeFunction(Xo, Yo));
             		}
	        }
            return temp;
        }

        /// <summary>
        /// Sums exp(−ik(xc·Xo + yc·Yo)/Z) over the beamlet centres. On axis (Xo = Yo = 0) every
        /// term is 1, so the result equals the number of terms summed.
        /// </summary>
        private Complex interferenceFunction(double Xo, double Yo)
        {

            Complex temp= new Complex(0.0,0.0);

            //Get defined variables
            double R = Wavelength*Z;

            int coord_start_index = 0;

            Complex minusIK = -CM.i * 2.0 * Math.PI / Wavelength;
            Hex_Coordinate[] unadjustedCoord = new Hex_Coordinate[N];

            // The layout follows BeamletRings: a ring layout for values ≥ 0, a three-centre layout
            // for −1, and a ring of RoF_Beamlets for −2.
            if (BeamletRings >= 0) unadjustedCoord = IF.loadHexagonalCoord(BeamletRings, Pitch);
            if (BeamletRings == -1) unadjustedCoord = IF.LoadTriSubCoord(Pitch);
            
            if (BeamletRings == -2) unadjustedCoord = IF.loadRoFCoord(RoF_Beamlets, RoF_Radius);

            // Obscuration skips the first centres, but only in the ring-layout branch below.
            if (!Obscuration) coord_start_index = 0;
            else coord_start_index = IF.NumberOfSubapertures(BeamletRingsInObscuration,RoF_Beamlets);

            bool isRectPW = IF.isRectangularOrPlanarWaveguide(BeamletType);

            bool isSemiHex = IF.isSemiHexSubaperture(BeamletType);

            if (!isRectPW && BeamletRings >= 0 && (!isSemiHex))
            {
                for (int tempCounter = coord_start_index; tempCounter < N; tempCounter++)
                {
                    temp = temp + CM.Exp((minusIK * (unadjustedCoord[tempCounter].Xc * Xo + unadjustedCoord[tempCounter].Yc * Yo)) / Z);
                }
            }
            else if (!isRectPW && BeamletRings == -1 && (!isSemiHex))
            {
                for (int tempCounter = 0; tempCounter < 3; tempCounter++)
                {
                    temp = temp + CM.Exp((minusIK * (unadjustedCoord[tempCounter].Xc * Xo + unadjustedCoord[tempCounter].Yc * Yo)) / Z);
                }
            }
            else if (!isRectPW && BeamletRings == -2)
            {
                for (int tempCounter = 0; tempCounter < RoF_Beamlets; tempCounter++)
                {
                    temp = temp + CM.Exp((minusIK * (unadjustedCoord[tempCounter].Xc * Xo + unadjustedCoord[tempCounter].Yc * Yo)) / Z);
                }
            }
            else if (isSemiHex)
            {
                // Semi-hex returns a constant 1, so its pattern comes entirely from the generic
                // transform in envelopeFunction.
                temp = new Complex(1.0,0.0);
            }
            else
            {
                // Rectangular and planar-waveguide types sum over the first N entries of
                // RectCoord.
                for (int tempCounter = 0; tempCounter < N; tempCounter++)
                {
                    temp = temp + CM.Exp((minusIK * (RectCoord[tempCounter].Xr * Xo + RectCoord[tempCounter].Yr * Yo)) / Z);
                }
            }

            return temp;
        }

        private Complex envelopeFunction(double Xo,double Yo)
        {
            Complex temp = new Complex(0.0,0.0);
            if (BeamletType == GaussianCircular)
            {

                // An obscured inner radius is applied only for a single aperture (BeamletRings 0).
                if (Obscuration && BeamletRings==0) temp = FourierTransformForGaussian(Xo, Yo, ObscurationRadius, SubapertureRadius);
                else temp = FourierTransformForGaussian(Xo, Yo, 0.0, SubapertureRadius);
        
            }
            else if (BeamletType == FlatTopCircular)
            {
 
                double R = Math.Sqrt(Xo * Xo + Yo * Yo);

                // Moving R slightly off zero avoids dividing by zero in TempW, since J1(x)/x has a
                // finite limit at 0.
                if (R == 0.0) R = R +  0.000001 * SubapertureRadius;   // needed to that Bessel doesn't approach infinity
                double TempW = R / (Wavelength * Z);
                if (Obscuration && BeamletRings == 0)
                {
                    // The annulus is the difference of two Airy amplitudes, a·J1(2πaρ) −
                    // b·J1(2πbρ), each divided by λZρ, where ρ = R/(λZ).
                    temp = ((SubapertureRadius * Meta.Numerics.Functions.AdvancedMath.BesselJ(1,2.0 * Math.PI * SubapertureRadius * TempW) - ObscurationRadius*Meta.Numerics.Functions.AdvancedMath.BesselJ(1,2.0 * Math.PI * ObscurationRadius * TempW))/(Z*Wavelength*TempW));
                }
                else
                {
                    temp = (SubapertureRadius * Meta.Numerics.Functions.AdvancedMath.BesselJ(1, 2.0 * Math.PI * SubapertureRadius * TempW) / (Z * Wavelength * TempW));
                }
            }
            else if (IF.isHexSubaperture(BeamletType))
            {
                temp = FourierTransformForHex(Xo, Yo);
            }
            else if (BeamletType == FlatTopRectangular)
            {
                double W = (1.0 / (Wavelength * Z));
                double TempX = Xo * W;
                double TempY = Yo * W;
                double PiTempX = Math.PI * TempX * RectWidth;
                double PiTempY = Math.PI * TempY * RectHeight;
                // A zero argument is nudged off 0 so that sin(x)/x is evaluated near its limit of
                // 1 rather than as 0/0.
                if (PiTempX == 0.0) PiTempX = PiTempX + 0.00001 * Max_RadiusAtTarget;  // needed to that Sinc doesn't approach infinity
                if (PiTempY == 0.0) PiTempY = PiTempY + 0.00001 * Max_RadiusAtTarget;

                temp = (RectWidth * RectHeight * W * (Math.Sin(PiTempX) / (PiTempX))
                           * (Math.Sin(PiTempY) / (PiTempY)));
            }
            else if (BeamletType == PlanarWaveguide) // only valid for planar waveguide near space propagation
            {
                temp = FourierTransformForPWaveguide(Yo, Xo, RectHeight / 2.0, RectWidth);

                //Yo is the main x axis we want from the FFT function
            }
            else if (IF.isSemiHexSubaperture(BeamletType))
            {
                // The arguments are passed as (Yo, Xo), so the callee's Xo receives this method's
                // Yo.
                temp = FourierTransformForGenericInput(Yo, Xo);
            }
            return temp;
        }

        /// <summary>
        /// Computes a direct 2-D Fourier sum over the whole InputField grid of (2·RadialVectorLen −
        /// 1)² samples for each target point. With RadialVectorLen 65 that is 16641 terms per
        /// point. Only samples with a positive real or imaginary part are summed, and the result is
        /// scaled by 1/(λZ).
        /// </summary>
        private Complex FourierTransformForGenericInput(double Xo, double Yo)
        {
            Complex temp = new Complex(0.0,0.0);
            double W = (1.0 / (Wavelength * Z));
            int radialVectorLenMinusOne = RadialVectorLen - 1;
            for (int k = -(radialVectorLenMinusOne); k <= radialVectorLenMinusOne; k++)
            {
                double Xi = k*Delta;
                for (int j = -(radialVectorLenMinusOne); j <= radialVectorLenMinusOne; j++)
                {
                    double Yi = j*Delta;
                    if (InputField[k + (radialVectorLenMinusOne), j + (radialVectorLenMinusOne)].Re > 0.0 || InputField[k + (radialVectorLenMinusOne),j + (radialVectorLenMinusOne)].Im > 0.0)
                    {
                        temp = temp + (InputField[k + (radialVectorLenMinusOne),j + (radialVectorLenMinusOne)] * Delta * Delta * CM.Exp(-CM.i * 2.0 * Math.PI * W * (Xo * Xi + Yo * Yi)));
                    }
                }
            }

            temp = temp *  W;

            return temp;
        }

        private Complex FourierTransformForPWaveguide(double Yo, double Xo, double ra, double lx)
        {
            Complex temp = new Complex(0.0,0.0);
            double W = (1.0 / (Wavelength * Z));
            double TempX = Xo * W;
            double TempY = Yo * W;
            double dx = Delta;
            double dy = 0.0;
            // The Amplitude profile is integrated along y from −NI to NI−1 steps. For example, ra
            // = 0.005 and Delta = 0.001 give NI = 5 and ten samples. The x direction uses the
            // analytic sinc of RectWidth.
            int NI = Convert.ToInt32(ra / dx);

            int j=-NI;
            while (j < NI)
            {
                dy = j * dx;
                temp = temp + (Amplitude(0.0, dy, 0.0) * CM.Exp(-CM.i * 2.0 * Math.PI * W * (Yo * dy)) * dx);
                j++;
            }

            double PiTempX;
            PiTempX = Math.PI * TempX * RectWidth;
            if (PiTempX == 0.0) PiTempX = PiTempX + 0.00001 * Max_RadiusAtTarget;  // needed to that Sinc doesn't approach infinity

            temp = temp * RectWidth * (Math.Sin(PiTempX) / (PiTempX));
            temp = temp * W;

            return temp;
        }

        /// <summary>
        /// Evaluates the Fourier–Bessel integral 2π/(λZ)·Σ A(r)·J0(2πrρ)·r·dr, where ρ = √(Xo² +
        /// Yo²)/(λZ), from startRadius up to stopRadius.
        /// </summary>
        private Complex FourierTransformForGaussian(double Xo, double Yo, double startRadius, double stopRadius)
        {
            
            Complex temp = new Complex(0.0,0.0);
            double R =  Wavelength * Z;

            double r = 0.0;

            int N1 = Convert.ToInt32(stopRadius / Delta);
            // dr is chosen so that N1 steps end exactly at stopRadius. For example, stopRadius
            // 0.01 and Delta 0.0003 give N1 = 33 and dr ≈ 3.03e-4. A startRadius of 0.002 then
            // begins at k = 7.
            double dr = stopRadius / N1;
            double TempC1 = Xo / R;
            double TempC2 = Yo/ R;
            double TempC3 = Math.Sqrt(TempC1*TempC1 + TempC2*TempC2);

            // integrates the Gaussian weighted by a bessel function.  removes legendre formula requirements and is more accurate.

            for (int k = Convert.ToInt32(startRadius/dr); k < N1; k++)
            {
                r = k * dr;
                temp = temp + (Amplitude(0.0, 0.0, r) * Meta.Numerics.Functions.AdvancedMath.BesselJ(0,2.0*Math.PI * r *  TempC3) * r * dr);  //Fourier-Bessel transform
            }
           
            temp = (2.0 * Math.PI * temp) / R;
            return temp;
        }

    }
}
