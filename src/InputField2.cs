/*
 * Builds the complex input field of a beamlet array, sampled either on a polar grid or on a square
 * Cartesian grid. Before looping, each generator fixes the beamlet count and centre layout
 * (hexagonal lattice, three-beamlet triangle, ring, or rectangular layout), the actuator centres
 * and the obscured inner rings. For each grid point it then adds findSubaperturePointValue for
 * every beamlet it draws. That method finds the beamlet centre, tests the point against the
 * aperture shape, gets a phase from phase (focus, noise map, jitter, SPGD and actuator terms) and
 * multiplies it by the amplitude profile from fieldPoint. The class holds no fields, so every
 * input travels through parameters, and each generator rebinds SPGD_Piston with the wavelength
 * before its loops so that phase reads the scaled values. Errors show message boxes and leave the
 * affected values at zero or at their partial sums.
 */
using System;
using System.Windows.Forms;
using Meta.Numerics;
using Meta.Numerics.Functions;

namespace WindowsFormsApplication1
{
    class InputField2
    {

        /// <summary>
        /// Samples the field at each (radius, angle) pair: the first index follows radialVector,
        /// the second angleVector, with x = r·cos θ and y = r·sin θ. Layout, obscuration and draw
        /// mode are settled once before the loops. Each point then takes the sum over all
        /// unobscured beamlets (SubApertureToDraw -1), the lone central beamlet (0 with zero rings)
        /// or one chosen beamlet. Phases go in unnegated (negPhase false), and points that no
        /// branch reaches keep the default Complex zero.
        /// </summary>
        public Complex[,] generateInputFieldInCylindricalCoord(int SubApertureToDraw, int beamletRings, int beamletRingsInObscuration, double subapertureRadius, double hexApertureWidth, double hexLensDiameter, double pitch, double[] radialVector, double[] angleVector, bool focusBeam, string focusType, double wavelength, double range, string beamletType, double waistRadius, double power, bool obscuration, double obscurationRadius, Rect_Coordinate[] rectCoord, double rectWidth, double rectHeight, int rect_subapertures, bool randomNoise, double[] SPGD_Piston, double[] SPGD_tip_x, double[] SPGD_tilt_y, double Cn2, int pistonActuators, double actuatorPitch, double actuatorSD, bool manualActuatorValues, double[] JitterAngle, double[] SubapertureJitterAngle, double[] RelativePhaseNoise, double[,] StrehlPhaseNoise, int strehlPhaseChanges, bool SPGD, int maxStrehlPhaseChanges, int RoF_beamlets, double RoF_radius, bool noTruncation)
        {
            int size = radialVector.Length;
            int angleNum = angleVector.Length;
            Complex[,] inputField = new Complex[size, angleNum];
            double r_delta = radialVector[1];

            // rings is the ring count used for the actuator centres in pistonCoord; it stays 1
            // unless the actuator branch below replaces it.
            int rings = 1;
            if (pistonActuators > 0)
            {
                // With actuators there is a single beamlet, and the actuator layout takes over the
                // hex rings. This must come before subapertureCount is computed, so that
                // subapertureCount becomes 1.
                beamletRings = 0; // using 0 ring beamlet and pistonActuators rings of actuators
            }

            int subapertureCount = 1;

            // Rectangular and planar-waveguide layouts take their count from rect_subapertures.
            // Lattice counts follow beamletRings: R rings give 1 + 3R(R+1) beamlets (R = 2 gives
            // 19), -1 gives three, -2 gives RoF_beamlets, and any other negative value leaves a
            // single beamlet.
            if (beamletType == Main_Window.FlatTopRectangular || beamletType == Main_Window.PlanarWaveguide)
            {
                subapertureCount = rect_subapertures;
            }
            else
            {
                if (beamletRings >= 0)
                    subapertureCount = NumberOfSubapertures(beamletRings, RoF_beamlets);
                else if (beamletRings == -1)
                    subapertureCount = 3;
                else if (beamletRings == -2)
                    subapertureCount = RoF_beamlets;
            }
            Hex_Coordinate[] SubApertureCoord = new Hex_Coordinate[subapertureCount];
            Hex_Coordinate[] pistonCoord = new Hex_Coordinate[pistonActuators];

            // The branch order matters. With pistonActuators > 0 the first branch is skipped and
            // SubApertureCoord keeps its default-initialised length-subapertureCount entries, all
            // at the origin, unless an earlier branch matches.
            if (beamletType != Main_Window.FlatTopRectangular && beamletType != Main_Window.PlanarWaveguide && beamletRings >= 0 && pistonActuators == 0)
            {
                // The lattice is centred on the origin, scaled by pitch and indexed ring by ring.
                // Because of that order, the first num_obs indices are exactly the inner rings
                // that obscuration later skips.
                SubApertureCoord = loadHexagonalCoord(beamletRings, pitch);
            }
            else if (beamletType == Main_Window.GaussianSemiHex3)
            {
                // GaussianSemiHex3 reaches this branch only when the first branch failed, that is
                // with a negative beamletRings or with actuators on. It places three centres that
                // are pitch apart, with index 0 at the top.
                SubApertureCoord = LoadHex3Coord(pitch);
            }
            else if (beamletRings == -1)
            {
                // With beamletRings -1, the other types get three centres on a triangle turned
                // from the GaussianSemiHex3 one, with index 0 on the +x axis.
                SubApertureCoord = LoadTriSubCoord(pitch);
            }
            else if (beamletRings == -2)
            {
                // With beamletRings -2, RoF_beamlets centres are spread evenly on a circle of
                // radius RoF_radius.
                SubApertureCoord = loadRoFCoord(RoF_beamlets, RoF_radius);
            }
            else if (pistonActuators > 0)
            {
                // With actuators, beamletRings is already 0, so only the GaussianSemiHex3 branch
                // can come before this one; in that case rings keeps its value 1. Counts of 7, 19,
                // 37, 61 and 91 map to 1 to 5 rings.
                rings = findActuatorRings(pistonActuators);
            }

            // Actuator centres use the same lattice and pitch as the beamlets. Without actuators,
            // rings stays 1 and seven centres are loaded, and phase reads them only when
            // pistonActuators > 0.
            pistonCoord = loadHexagonalCoord(rings, pitch);

            // num_obs counts the beamlets in the inner beamletRingsInObscuration rings. With
            // beamletRings 2 and one obscured ring it is 7, so only indices 7 to 18 are summed; an
            // obscured ring count of 0 gives 1 and drops only the centre.
            int num_obs = 0;
            if (obscuration == true && beamletRings > 0)
            {
                num_obs = NumberOfSubapertures(beamletRingsInObscuration, RoF_beamlets);
            }
            else if (obscuration == true && beamletRings == 0)
            {//disable drawing the SubaperturOnly
                // With a single central beamlet, the obscuration becomes a hole of radius
                // obscurationRadius, which the circular case of the SubApertureToDraw == 0 branch
                // cuts out.
                SubApertureToDraw = 0;
            }
            else
            {//Plot the whole subapertures
                // A num_obs of -1 lets every index pass n >= num_obs, and a zero obscurationRadius
                // keeps the central test distance >= obscurationRadius true at every point.
                num_obs = -1;
                obscurationRadius = 0;
            }

            // SPGD_Piston is rebound once, before any point is evaluated, so every call to phase
            // sees the scaled values; phase then multiplies each piston entry by 2πi/wavelength.
            SPGD_Piston = MM.Mult(SPGD_Piston, wavelength); // distance required for 2*PI
            Complex my_point = 0.0;
            double distance = 0;

            // At radius 0 every angle maps to x = y = 0, so when radialVector[0] is 0 the first
            // row repeats one value across all angles.
            for (int radNum = 0; radNum < size; radNum++)
            {
                for (int theta_n = 0; theta_n < angleNum; theta_n++)
                {
                    //get one point in 2D space
                    double x = radialVector[radNum] * Math.Cos(angleVector[theta_n]);

                    double y = radialVector[radNum] * Math.Sin(angleVector[theta_n]);

                    // distance is the radius from the array origin and feeds only the
                    // central-beamlet tests; findSubaperturePointValue measures from each
                    // beamlet's own centre.
                    distance = radialVector[radNum];

                    //Draw
                    if (SubApertureToDraw == -1)
                    {
                        // Contributions add as complex values, so beamlets that overlap (for
                        // example with noTruncation) interfere rather than adding intensities.
                        for (int n = 0; n < subapertureCount; n++)
                        {
                            // && binds tighter than ||, so a beamlet is drawn when there is no
                            // obscuration, or when its index is at or past num_obs and so lies
                            // outside the obscured inner rings.
                            if (obscuration == false || obscuration == true && n >= num_obs) //draw ring
                            {
                                try
                                {
                                    // An index past the coordinate arrays throws from
                                    // findCoordinatesOfSubaperture, which runs before
                                    // findSubaperturePointValue's own try, so the exception is
                                    // caught here.
                                    inputField[radNum, theta_n] = inputField[radNum, theta_n] + findSubaperturePointValue(n, x, y, beamletRings, subapertureRadius, hexApertureWidth, hexLensDiameter, pitch, focusBeam, focusType, wavelength, range, beamletType, waistRadius, power, obscuration, obscurationRadius, rectCoord, rectWidth, rectHeight, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, Cn2, pistonActuators, actuatorPitch, actuatorSD, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, StrehlPhaseNoise, strehlPhaseChanges, subapertureCount, pistonCoord, SubApertureCoord, false, maxStrehlPhaseChanges, noTruncation);
                                }

                                catch (Exception ex)
                                {
                                    // After the message box the loops carry on. This point keeps
                                    // its partial sum, and the same failure may recur at every
                                    // later point.
                                    MessageBox.Show(ex.Message);
                                }

                            }
                        }
                    }
                    else if (SubApertureToDraw == 0 && beamletRings == 0 && beamletType != Main_Window.FlatTopRectangular && beamletType != Main_Window.PlanarWaveguide) //0 ring
                    {
                        // The central beamlet is at the origin, so the radius is its distance from
                        // the centre. noTruncation lifts only the outer limit; the hole of radius
                        // obscurationRadius stays empty.
                        if (isCircularSubaperture(beamletType) == true) //circular 
                        {
                            if ((distance < subapertureRadius || noTruncation) && distance >= obscurationRadius)
                            {
                                try
                                {
                                    inputField[radNum, theta_n] = findSubaperturePointValue(0, x, y, beamletRings, subapertureRadius, hexApertureWidth, hexLensDiameter, pitch, focusBeam, focusType, wavelength, range, beamletType, waistRadius, power, obscuration, obscurationRadius, rectCoord, rectWidth, rectHeight, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, Cn2, pistonActuators, actuatorPitch, actuatorSD, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, StrehlPhaseNoise, strehlPhaseChanges, subapertureCount, pistonCoord, SubApertureCoord, false, maxStrehlPhaseChanges, noTruncation);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                            }
                        }
                        else if (isHexSubaperture(beamletType) == true) //hex
                        {
                            // hexApertureWidth·tan(π/6) is the centre-to-corner distance of the
                            // hexagon that isInsideHexagonal tests, so this circle encloses the
                            // hexagon; for width 2 it is about 1.155. Points inside the circle but
                            // outside the hexagon get zero from findSubaperturePointValue unless
                            // noTruncation is set.
                            if (distance <= hexApertureWidth * Math.Tan(Math.PI / 6) || noTruncation)
                            {
                                try
                                {
                                    inputField[radNum, theta_n] = findSubaperturePointValue(0, x, y, beamletRings, subapertureRadius, hexApertureWidth, hexLensDiameter, pitch, focusBeam, focusType, wavelength, range, beamletType, waistRadius, power, obscuration, obscurationRadius, rectCoord, rectWidth, rectHeight, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, Cn2, pistonActuators, actuatorPitch, actuatorSD, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, StrehlPhaseNoise, strehlPhaseChanges, subapertureCount, pistonCoord, SubApertureCoord, false, maxStrehlPhaseChanges, noTruncation);
                                }

                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any SubApertureToDraw other than -1 ends up here, including 0 when the
                        // central-beamlet case does not apply. Values below -1 draw nothing, so
                        // those points stay zero.
                        if (SubApertureToDraw >= 0)
                        {
                            try
                            {
                                //Draw Only 1 subaperture
                                inputField[radNum, theta_n] = inputField[radNum, theta_n] + findSubaperturePointValue(SubApertureToDraw, x, y, beamletRings, subapertureRadius, hexApertureWidth, hexLensDiameter, pitch, focusBeam, focusType, wavelength, range, beamletType, waistRadius, power, obscuration, obscurationRadius, rectCoord, rectWidth, rectHeight, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, Cn2, pistonActuators, actuatorPitch, actuatorSD, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, StrehlPhaseNoise, strehlPhaseChanges, subapertureCount, pistonCoord, SubApertureCoord, false, maxStrehlPhaseChanges, noTruncation);
                            }

                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                }
            }
            return inputField;
        }

        /// <summary>
        /// Samples a square grid of (2·radialVector.Length − 1)² points centred on the origin. The
        /// spacing is radialVector[1], which is the radial step when radialVector starts at zero.
        /// The central hexagon uses the exact hexagon test, and every beamlet phase is negated
        /// (negPhase true).
        /// </summary>
        public Complex[,] generateInputFieldInCartesianCoord(int SubApertureToDraw, int beamletRings, int beamletRingsInObscuration, double subapertureRadius, double hexApertureWidth, double hexLensDiameter, double pitch, double[] radialVector, double[] angleVector, bool focusBeam, string focusType, double wavelength, double range, string beamletType, double waistRadius, double power, bool obscuration, double obscurationRadius, Rect_Coordinate[] rectCoord, double rectWidth, double rectHeight, int rect_subapertures, bool randomNoise, double[] SPGD_Piston, double[] SPGD_tip_x, double[] SPGD_tilt_y, double Cn2, int pistonActuators, double actuatorPitch, double actuatorSD, bool manualActuatorValues, double[] JitterAngle, double[] SubapertureJitterAngle, double[] RelativePhaseNoise, double[,] StrehlPhaseNoise, int strehlPhaseChanges, bool SPGD, int maxStrehlPhaseChanges, int RoF_beamlets, double RoF_radius, bool noTruncation)
        {
            //It still needs angle input as the propagation was cylindrical coordinate and it seems difficult to change into
            //Cartesian for current propagation. Because to use Cartesian coordinate, we need to obtain the whole field, but
            //in cylinrical coordinate, we need the field on the first plane only with "z" axis and there might be several coordinates for angle theta.

            int size = 2 * radialVector.Length - 1;

            Complex[,] inputField = new Complex[size, size];
            double r_delta = radialVector[1];


            // Count, layout, actuator centres, obscuration and piston scaling below follow the
            // cylindrical generator's rules; the two must change together for the two grids to
            // describe the same field.
            int rings = 1;
            if (pistonActuators > 0)
            {
                beamletRings = 0; // using 0 ring beamlet and pistonActuators rings of actuators
            }

            int subapertureCount = 1;
            if (beamletType == Main_Window.FlatTopRectangular || beamletType == Main_Window.PlanarWaveguide)
            {
                subapertureCount = rect_subapertures;
            }
            else
            {

                if (beamletRings >= 0)
                    subapertureCount = NumberOfSubapertures(beamletRings, RoF_beamlets);
                else if (beamletRings == -1)
                    subapertureCount = 3;
                else if (beamletRings == -2)
                    subapertureCount = RoF_beamlets;
            }
            Hex_Coordinate[] SubApertureCoord = new Hex_Coordinate[subapertureCount];
            Hex_Coordinate[] pistonCoord = new Hex_Coordinate[pistonActuators];

            if (beamletType != Main_Window.FlatTopRectangular && beamletType != Main_Window.PlanarWaveguide && beamletRings >= 0 && pistonActuators == 0)
            {
                SubApertureCoord = loadHexagonalCoord(beamletRings, pitch);
            }
            else if (beamletType == Main_Window.GaussianSemiHex3)
            {
                SubApertureCoord = LoadHex3Coord(pitch);
            }
            else if (beamletRings == -1)
            {
                SubApertureCoord = LoadTriSubCoord(pitch);
            }
            else if (beamletRings == -2)
            {
                SubApertureCoord = loadRoFCoord(RoF_beamlets, RoF_radius);
            }
            else if (pistonActuators > 0)
            {
                rings = findActuatorRings(pistonActuators);
            }

            pistonCoord = loadHexagonalCoord(rings, pitch);

            int num_obs = 0;
            if (obscuration == true && beamletRings > 0)
            {
                num_obs = NumberOfSubapertures(beamletRingsInObscuration, RoF_beamlets);
            }
            else if (obscuration == true && beamletRings == 0)
            {//disable drawing the SubaperturOnly
                SubApertureToDraw = 0;
            }
            else
            {//Plot the whole subapertures
                num_obs = -1;
                obscurationRadius = 0;
            }

            SPGD_Piston = MM.Mult(SPGD_Piston, wavelength); // distance required for 2*PI
            Complex my_point = 0.0;
            double distance = 0;

            for (int x_n = 0; x_n < size; x_n++)
            {
                // size is odd, so (size − 1)/2 is an exact integer. For radialVector of length 3,
                // size is 5 and x_n = 0..4 gives x = −2..2 times r_delta.
                double x = (-(size - 1) / 2 + x_n) * r_delta;

                // y runs the other way: y_n = 0 is the top row at +(size − 1)/2·r_delta, and
                // inputField is indexed [x_n, y_n], with x first.
                for (int y_n = 0; y_n < size; y_n++)
                {
                    //get one point in 2D space
                    double y = ((size - 1) / 2 - y_n) * r_delta;

                    // The central beamlet's centre is the origin, so this radius serves its
                    // circular test.
                    distance = distanceFromSubapertureCenter(x, y, 0, 0);

                    //Draw
                    if (SubApertureToDraw == -1)
                    {
                        for (int n = 0; n < subapertureCount; n++)
                        {
                            if (obscuration == false || obscuration == true && n >= num_obs) //draw ring
                            {
                                try
                                {
                                    // negPhase true negates each beamlet's phase compared with the
                                    // cylindrical grid's; the amplitude is unchanged.
                                    inputField[x_n, y_n] = inputField[x_n, y_n] + findSubaperturePointValue(n, x, y, beamletRings, subapertureRadius, hexApertureWidth, hexLensDiameter, pitch, focusBeam, focusType, wavelength, range, beamletType, waistRadius, power, obscuration, obscurationRadius, rectCoord, rectWidth, rectHeight, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, Cn2, pistonActuators, actuatorPitch, actuatorSD, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, StrehlPhaseNoise, strehlPhaseChanges, subapertureCount, pistonCoord, SubApertureCoord, true, maxStrehlPhaseChanges, noTruncation);
                                }

                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }

                            }
                        }
                    }
                    else if (SubApertureToDraw == 0 && beamletRings == 0 && beamletType != Main_Window.FlatTopRectangular && beamletType != Main_Window.PlanarWaveguide) //0 ring
                    {
                        if (isCircularSubaperture(beamletType) == true) //circular 
                        {
                            if ((distance < subapertureRadius || noTruncation) && distance >= obscurationRadius)
                            {
                                try
                                {
                                    inputField[x_n, y_n] = findSubaperturePointValue(0, x, y, beamletRings, subapertureRadius, hexApertureWidth, hexLensDiameter, pitch, focusBeam, focusType, wavelength, range, beamletType, waistRadius, power, obscuration, obscurationRadius, rectCoord, rectWidth, rectHeight, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, Cn2, pistonActuators, actuatorPitch, actuatorSD, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, StrehlPhaseNoise, strehlPhaseChanges, subapertureCount, pistonCoord, SubApertureCoord, true, maxStrehlPhaseChanges, noTruncation);
                                }

                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                            }
                        }
                        else if (isHexSubaperture(beamletType) == true) //hex
                        {
                            // The exact hexagon test replaces the cylindrical grid's enclosing
                            // circle, and findSubaperturePointValue repeats it on the same
                            // offsets.
                            if (isInsideHexagonal(x, y, hexApertureWidth) == true || noTruncation)
                            {
                                try
                                {
                                    inputField[x_n, y_n] = findSubaperturePointValue(0, x, y, beamletRings, subapertureRadius, hexApertureWidth, hexLensDiameter, pitch, focusBeam, focusType, wavelength, range, beamletType, waistRadius, power, obscuration, obscurationRadius, rectCoord, rectWidth, rectHeight, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, Cn2, pistonActuators, actuatorPitch, actuatorSD, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, StrehlPhaseNoise, strehlPhaseChanges, subapertureCount, pistonCoord, SubApertureCoord, true, maxStrehlPhaseChanges, noTruncation);
                                }

                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }

                            }
                        }
                    }
                    else
                    {
                        if (SubApertureToDraw >= 0)
                        {
                            try
                            {
                                //Draw Only 1 subaperture
                                inputField[x_n, y_n] = inputField[x_n, y_n] + findSubaperturePointValue(SubApertureToDraw, x, y, beamletRings, subapertureRadius, hexApertureWidth, hexLensDiameter, pitch, focusBeam, focusType, wavelength, range, beamletType, waistRadius, power, obscuration, obscurationRadius, rectCoord, rectWidth, rectHeight, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, Cn2, pistonActuators, actuatorPitch, actuatorSD, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, StrehlPhaseNoise, strehlPhaseChanges, subapertureCount, pistonCoord, SubApertureCoord, true, maxStrehlPhaseChanges, noTruncation);
                            }

                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                }
            }
            return inputField;
        }


        /// <summary>
        /// Returns beamlet n's field at (x, y). It is zero outside the aperture, amplitude times
        /// the phase term inside it, and, with noTruncation, amplitude alone at zero phase outside
        /// it. N is the beamlet count, which phase needs to find the y half of the residual jitter
        /// array. An exception inside the try shows a message box and returns zero, because Value
        /// is assigned last in every branch.
        /// </summary>
        private Complex findSubaperturePointValue(int n, double x, double y, int beamletRings, double subapertureRadius, double hexApertureWidth, double hexLensDiameter, double pitch, bool focusBeam, string focusType, double wavelength, double range, string beamletType, double waistRadius, double power, bool obscuration, double obscurationRadius, Rect_Coordinate[] rectCoord, double rectWidth, double rectHeight, bool randomNoise, double[] SPGD_Piston, double[] SPGD_tip_x, double[] SPGD_tilt_y, double Cn2, int pistonActuators, double actuatorPitch, double actuatorSD, double[] JitterAngle, double[] SubapertureJitterAngle, double[] RelativePhaseNoise, double[,] StrehlPhaseNoise, int strehlPhaseChanges, int N, Hex_Coordinate[] pistonCoord, Hex_Coordinate[] SubApertureCoord, bool negPhase, int maxStrehlPhaseChanges, bool noTruncation)
        {
            Complex phase_value = 0;
            double xc = 0, yc = 0;
            double distance = 0;
            Complex Value = new Complex(0, 0);

            // This call is outside the try, so an index beyond SubApertureCoord or rectCoord
            // propagates to the caller.
            findCoordinatesOfSubaperture(n, ref xc, ref yc, beamletRings,SubApertureCoord, rectCoord, beamletType);

            distance = distanceFromSubapertureCenter(x, y, xc, yc);
            try
            {
                if (beamletType != Main_Window.FlatTopRectangular && beamletType != Main_Window.PlanarWaveguide)
                {
                    if (isCircularSubaperture(beamletType) == true)
                    {
                        // The test is strict: a point exactly subapertureRadius from the centre
                        // counts as outside.
                        if (distance < subapertureRadius)
                        {
                            phase_value = phase(pistonActuators, n, N, x, y, xc, yc, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, StrehlPhaseNoise, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, pistonCoord, wavelength, actuatorPitch, range, focusBeam, focusType, beamletType, subapertureRadius, strehlPhaseChanges, rectWidth, rectHeight, actuatorSD, maxStrehlPhaseChanges, hexApertureWidth);
                            if (negPhase) phase_value = -phase_value;
                            Value = fieldPoint(beamletType, distance, waistRadius, phase_value, power, 0);
                        }
                        else if (noTruncation)
                        {
                            // Outside the aperture, noTruncation keeps the amplitude but sets the
                            // phase to zero, so focus, noise, jitter and SPGD terms act only
                            // inside the aperture.
                            Value = fieldPoint(beamletType, distance, waistRadius, 0, power, 0);
                        }
                    }
                    else if (isHexSubaperture(beamletType) == true)
                    {
                        double xa, ya; //position from the centre of the subaperture
                        xa = x - xc;
                        ya = y - yc;

                        // The shape test uses offsets from the beamlet centre, but phase still
                        // gets the absolute x and y, because its whole-array tilt and full focus
                        // depend on them.
                        if (isInsideHexagonal(xa, ya, hexApertureWidth) == true)
                        {
                            phase_value = phase(pistonActuators, n, N, x, y, xc, yc, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, StrehlPhaseNoise, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, pistonCoord, wavelength, actuatorPitch, range, focusBeam, focusType, beamletType, subapertureRadius, strehlPhaseChanges, rectWidth, rectHeight, actuatorSD, maxStrehlPhaseChanges, hexApertureWidth);
                            if (negPhase) phase_value = -phase_value;
                            Value = fieldPoint(beamletType, distance, waistRadius, phase_value, power, 0);
                        }
                        else if (noTruncation)
                        {
                            Value = fieldPoint(beamletType, distance, waistRadius, 0, power, 0);
                        }
                    }
                    else if (beamletType == Main_Window.GaussianSemiHex3)
                    {
                        //semi-circle
                        //drawn hexagonaly
                        double xa, ya; //position from the centre of the subaperture
                        xa = x - xc;
                        ya = y - yc;
                        // n selects the clipped shape, so it must follow LoadHex3Coord's centre
                        // order; the circle's diameter is hexLensDiameter, not the hexagon width.
                        if (isInsideSemiHexagonal3(xa, ya, hexApertureWidth, n, hexLensDiameter))
                        {
                            phase_value = phase(pistonActuators, n, N, x, y, xc, yc, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, StrehlPhaseNoise, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, pistonCoord, wavelength, actuatorPitch, range, focusBeam, focusType, beamletType, subapertureRadius, strehlPhaseChanges, rectWidth, rectHeight, actuatorSD, maxStrehlPhaseChanges, hexApertureWidth);
                            if (negPhase) phase_value = -phase_value;
                            Value = fieldPoint(beamletType, distance, waistRadius, phase_value, power, 0);
                        }
                        else if (noTruncation)
                        {
                            Value = fieldPoint(beamletType, distance, waistRadius, 0, power, 0);
                        }
                    }
                    else if (beamletType == Main_Window.GaussianSemiHex7)
                    {
                        //semi-circle
                        //drawn hexagonaly
                        double xa, ya; //position from the centre of the subaperture
                        xa = x - xc;
                        ya = y - yc;
                        // n must follow loadHexagonalCoord's order, with 0 the centre and 1 to 6
                        // ring one, which the seven shape cases assume.
                        if (isInsideSemiHexagonal7(xa, ya, hexApertureWidth, n, hexLensDiameter))
                        {
                            phase_value = phase(pistonActuators, n, N, x, y, xc, yc, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, StrehlPhaseNoise, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, pistonCoord, wavelength, actuatorPitch, range, focusBeam, focusType, beamletType, subapertureRadius, strehlPhaseChanges, rectWidth, rectHeight, actuatorSD, maxStrehlPhaseChanges, hexApertureWidth);
                            if (negPhase) phase_value = -phase_value;
                            Value = fieldPoint(beamletType, distance, waistRadius, phase_value, power, 0);
                        }
                        else if (noTruncation)
                        {
                            Value = fieldPoint(beamletType, distance, waistRadius, 0, power, 0);
                        }
                    }
                    else if (beamletType == Main_Window.GaussianSemiHex19)
                    {
                        //semi-circle
                        //drawn hexagonaly
                        double xa, ya; //position from the centre of the subaperture
                        xa = x - xc;
                        ya = y - yc;
                        // As with seven beamlets, n must follow loadHexagonalCoord's ring order;
                        // ring two covers indices 7 to 18.
                        if (isInsideSemiHexagonal19(xa, ya, hexApertureWidth, n, hexLensDiameter))
                        {
                            phase_value = phase(pistonActuators, n, N, x, y, xc, yc, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, StrehlPhaseNoise, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, pistonCoord, wavelength, actuatorPitch, range, focusBeam, focusType, beamletType, subapertureRadius, strehlPhaseChanges, rectWidth, rectHeight, actuatorSD, maxStrehlPhaseChanges, hexApertureWidth);
                            if (negPhase) phase_value = -phase_value;
                            Value = fieldPoint(beamletType, distance, waistRadius, phase_value, power, 0);
                        }
                        else if (noTruncation)
                        {
                            Value = fieldPoint(beamletType, distance, waistRadius, 0, power, 0);
                        }
                    }
                }
                else//FT-Rectangular & Planar Waveguide
                {
                    double ya = y - yc;

                    // A cell is tested against its half-width and half-height; with rectWidth 2,
                    // |x − xc| must be below 1. fieldPoint gets radius 0 and the vertical offset
                    // ya, which only the planar-waveguide amplitude uses.
                    if (Math.Abs(x - xc) < rectWidth / 2.0 && Math.Abs(ya) < rectHeight / 2.0)
                    {
                        phase_value = phase(pistonActuators, n, N, x, y, xc, yc, randomNoise, SPGD_Piston, SPGD_tip_x, SPGD_tilt_y, StrehlPhaseNoise, JitterAngle, SubapertureJitterAngle, RelativePhaseNoise, pistonCoord, wavelength, actuatorPitch, range, focusBeam, focusType, beamletType, subapertureRadius, strehlPhaseChanges, rectWidth, rectHeight, actuatorSD, maxStrehlPhaseChanges, hexApertureWidth);
                        if (negPhase) phase_value = -phase_value;
                        Value = fieldPoint(beamletType, 0, waistRadius, phase_value, power, ya);
                    }
                    else if(noTruncation)
                    {
                        Value = fieldPoint(beamletType, 0, waistRadius, 0, power, ya);
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return Value;
        }

        //-----------------------Common functions-----------------------//

        public double distanceFromSubapertureCenter(double x, double y, double x_pos, double y_pos)
        {
            //distance of the point compared to the center of the subaperture
            double xa = x - x_pos;
            double ya = y - y_pos;

            double distance = Math.Pow(xa, 2) + Math.Pow(ya, 2);
            distance = Math.Sqrt(distance);
            return distance;
        }

        /// <summary>
        /// Tests a pointed-top hexagon centred on the origin, with vertical sides at x = ±d/2,
        /// corners on the y axis at ±d·tan(π/6), and slanted edges along |y| = yb(1 − |x|/d).
        /// Boundaries are excluded. For d = 2, yb ≈ 1.155, and (0.5, 0.8) is inside because its
        /// limit is 1.155·0.75 ≈ 0.866.
        /// </summary>
        public bool isInsideHexagonal(double x, double y, double d)
        {
            //decide if the point is in hexagonal aperture or not
            bool value = false;
                double yb = d * Math.Tan(Math.PI / 6);

                if (Math.Abs(x) < d / 2.0 && Math.Abs(y) < yb * (1 - Math.Abs(x) / d)) value = true;
                else value = false;
        
            return value;
        }

        /// <summary>
        /// Clips a circle of diameter W around the beamlet centre with the hexagon edges that face
        /// the other two beamlets of LoadHex3Coord's layout. Beamlet 0, at the top, keeps the part
        /// above both lower slanted edges. Beamlet 1 keeps the part below its upper-right edge and
        /// left of x = d/2, and beamlet 2 mirrors that. Any other number returns false.
        /// </summary>
        public bool isInsideSemiHexagonal3(double x, double y, double d, int beamletNumber, double W)
        {
            //decide if the point is in semi-hexagonal aperture or not
            bool value = false;
            double yb = d * Math.Tan(Math.PI / 6);
            double r = Math.Sqrt(x * x + y * y);
            if (beamletNumber == 0)
            {
                if (r < W / 2.0 && y > yb * (Math.Abs(x) / d - 1)) value = true;
            }
            else if (beamletNumber == 1)
            {
                if (r < W / 2.0 && y < yb * (1 - x / d) && x < d / 2.0) value = true;
            }
            else if (beamletNumber == 2)
            {
                if (r < W / 2.0 && y < yb * (x / d + 1) && x > -d / 2.0) value = true;
            }
            return value;
        }

        /// <summary>
        /// Case 0, the centre, is the full hexagon of isInsideHexagonal with no circle. Cases 1 to
        /// 6 follow loadHexagonalCoord's ring-one order and clip a circle of diameter W with the
        /// edges each case lists. Beamlet 1, upper-left, loses what lies right of x = d/2 and below
        /// both lower slanted edges, where beamlets 2, 0 and 6 sit. Numbers outside 0..6 return
        /// false.
        /// </summary>
        public bool isInsideSemiHexagonal7(double x, double y, double d, int beamletNumber, double W)
        {
            //decide if the point is in semi-hexagonal aperture or not
            bool value = false;
            double yb = d * Math.Tan(Math.PI / 6);
            double r = Math.Sqrt(x * x + y * y);
            switch (beamletNumber)
            {
                case 0:
                    if (Math.Abs(y) < yb * (1 - Math.Abs(x) / d) && Math.Abs(x) < d / 2.0) value = true;
                    break;
                case 1:
                    if (r < W / 2.0 && x < d / 2.0 && y > yb * (Math.Abs(x) / d - 1)) value = true;
                    break;
                case 2:
                    if (r < W / 2.0 && x > -d / 2.0 && y > yb * (Math.Abs(x) / d - 1)) value = true;
                    break;
                case 3:
                    if (r < W / 2.0 && x > -d / 2.0 && y > yb * (-x / d - 1) && y < yb * (x / d + 1)) value = true;
                    break;
                case 4:
                    if (r < W / 2.0 && x > -d / 2.0 && y < yb * (x / d + 1) && y < yb * (-x / d + 1)) value = true;
                    break;
                case 5:
                    if (r < W / 2.0 && x < d / 2.0 && y < yb * (-x / d + 1) && y < yb * (x / d + 1)) value = true;
                    break;
                case 6:
                    if (r < W / 2.0 && x < d / 2.0 && y > yb * (x / d - 1) && y < yb * (-x / d + 1)) value = true;
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Beamlets 0 to 6, the centre and ring one, are full hexagons with no circle. Beamlets 7
        /// to 18 form ring two in loadHexagonalCoord's order, each a circle of diameter W clipped
        /// by the edges its case lists. Beamlet 7, the ring's upper-left corner, keeps the part
        /// left of x = d/2 and above both lower slanted edges. Other numbers return false.
        /// </summary>
        public bool isInsideSemiHexagonal19(double x, double y, double d, int beamletNumber, double W)
        {
            //decide if the point is in semi-hexagonal aperture or not
            bool value = false;
            double yb = d * Math.Tan(Math.PI / 6);
            double r = Math.Sqrt(x * x + y * y);
            if (beamletNumber >= 0 && beamletNumber <= 6)
            {
                if (Math.Abs(y) < yb * (1 - Math.Abs(x) / d) && Math.Abs(x) < d / 2.0) value = true;
            }
            switch (beamletNumber)
            {
                case 7:
                    if (r < W / 2.0 && x < d / 2.0 && y > yb * (x / d - 1) && y > yb * (-x / d - 1)) value = true;
                    break;
                case 8:
                    if (r < W / 2.0 && Math.Abs(x) < d / 2.0 && y > yb * (-x / d - 1) && y > yb * (x / d - 1)) value = true;
                    break;
                case 9:
                    if (r < W / 2.0 && x > -d / 2.0 && y > yb * (-x / d - 1) && y > yb * (x / d - 1)) value = true;
                    break;
                case 10:
                    if (r < W / 2.0 && x > -d / 2.0 && y > yb * (-x / d - 1) && y > yb * (x / d - 1) && y < yb * (x / d + 1)) value = true;
                    break;

                case 11:
                    if (r < W / 2.0 && x > -d / 2.0 && y > yb * (-x / d - 1) && y < yb * (x / d + 1)) value = true;
                    break;
                case 12:
                    if (r < W / 2.0 && x > -d / 2.0 && y < yb * (x / d + 1) && y < yb * (-x / d + 1) && y > yb * (-x / d - 1)) value = true;
                    break;
                case 13:
                    if (r < W / 2.0 && x > -d / 2.0 && y < yb * (x / d + 1) && y < yb * (-x / d + 1)) value = true;
                    break;
                case 14:
                    if (r < W / 2.0 && Math.Abs(x) < d / 2.0 && y < yb * (x / d + 1) && y < yb * (-x / d + 1)) value = true;
                    break;
                case 15:
                    if (r < W / 2.0 && x < d / 2.0 && y < yb * (x / d + 1) && y < yb * (-x / d + 1)) value = true;
                    break;
                case 16:
                    if (r < W / 2.0 && x < d / 2.0 && y < yb * (x / d + 1) && y < yb * (-x / d + 1) && y > yb * (x / d - 1)) value = true;
                    break;
                case 17:
                    if (r < W / 2.0 && x < d / 2.0 && y > yb * (x / d - 1) && y < yb * (-x / d + 1)) value = true;
                    break;
                case 18:
                    if (r < W / 2.0 && x < d / 2.0 && y > yb * (x / d - 1) && y < yb * (-x / d + 1) && y > yb * (-x / d - 1)) value = true;
                    break;
                default:
                    break;
            }

            return value;
        }

        /// <summary>
        /// Only GaussianHex and FlatTopHex count as full hexagons; the semi-hex types have their
        /// own test below.
        /// </summary>
        public bool isHexSubaperture(string BeamletType)
        {
            bool value = false;
            if (BeamletType == Main_Window.GaussianHex || BeamletType == Main_Window.FlatTopHex)
                value = true;
            return value;
        }

        public bool isRectangularOrPlanarWaveguide(string BeamletType)
        {
            bool value = false;
            if (BeamletType == Main_Window.FlatTopRectangular || BeamletType == Main_Window.PlanarWaveguide)
                value = true;
            return value;
        }

        public bool isSemiHexSubaperture(string BeamletType)
        {
            // decide if the subaperture type is semi-hexagonal
            bool value = false;
            if (BeamletType == Main_Window.GaussianSemiHex3 || BeamletType == Main_Window.GaussianSemiHex7 || BeamletType == Main_Window.GaussianSemiHex19)
                value = true;
            return value;
        }

        /// <summary>
        /// Circular types use the radius test in findSubaperturePointValue and scale the noise map
        /// by subapertureRadius in phase.
        /// </summary>
        private bool isCircularSubaperture(string BeamletType)
        {
            bool value = false;
            if (BeamletType == Main_Window.GaussianCircular || BeamletType == Main_Window.FlatTopCircular)
                value = true;
            return value;
        }

        /// <summary>
        /// Rectangular and planar-waveguide types read their centres from rectCoord; all other
        /// types, including semi-hex, triangle and ring layouts, read SubApertureCoord. An n
        /// outside the chosen array throws IndexOutOfRangeException, which this method does not
        /// catch.
        /// </summary>
        public void findCoordinatesOfSubaperture(int n, ref double x_pos, ref double y_pos, int beamletRings, Hex_Coordinate[] SubApertureCoord, Rect_Coordinate[] rectCoord, string beamletType)
        {
            if (!isRectangularOrPlanarWaveguide(beamletType)) //if it is an hexgonal distribution
            {
                x_pos = SubApertureCoord[n].Xc;
                y_pos = SubApertureCoord[n].Yc;
            } else //if it is a grid distribution
            {
                x_pos = rectCoord[n].Xr;
                y_pos = rectCoord[n].Yr;
            }
        }



        //-----------------------Random Noise Phase-----------------------//

        private Complex phase(int pistonActuators, int n, int N, double x, double y, double x_pos, double y_pos, bool randomNoise, double[] SPGD_Piston, double[] SPGD_tip_x, double[] SPGD_tilt_y, double[,] StrehlPhaseNoise, double[] jitterAngle, double[] residualJitterAngle, double[] RelativePhaseNoise, Hex_Coordinate[] pistonCoord, double wavelength, double actuatorPitch, double range, bool focusBeam, string focusType, string beamletType, double subapertureRadius, int strehlPhaseChanges, double rectWidth, double rectHeight, double actuatorSD, int maxStrehlPhaseChanges, double hexApertureWidth)
        {
            // Builds the phase as I_phase times a total path length. The focus term comes first,
            // then the noise-map sample, jitter and SPGD terms, and in actuator mode one Gaussian
            // bump per actuator. x and y are absolute grid coordinates; x_pos and y_pos are the
            // beamlet centre.
            double randomVar = 0, piston_phase;

            // I_phase is i·2π/wavelength, so a path length of wavelength/4 becomes a phase of π/2.
            Complex I_phase = Complex.I * 2 * Math.PI / wavelength;
            Complex phase = 0;

            double yb = y - y_pos; // yb position after the centre of the subaperturen
            double xb = x - x_pos; // xb position after the centre of subaperture
            // These are the angles from the array axis to the beamlet centre at the focus
            // distance; for range 1000 and x_pos 1, FocusAngleX ≈ 0.001 rad.
            double FocusAngleY = Math.Atan2(y_pos, range);
            double FocusAngleX = Math.Atan2(x_pos, range);
            
            //Focus Beam

            try
            {
                if (focusBeam)
                {
                    // Full focus gives each point its exact path difference to an on-axis focus at
                    // distance range. For range 1000 and a point at x = 1, sqrt(1000² + 1) − 1000
                    // ≈ 0.0005, so the phase is −2π·0.0005/wavelength.
                    if (focusType == "Full")
                    {
                        piston_phase = Math.Sqrt(Math.Pow(range, 2) + Math.Pow(y, 2) + Math.Pow(x, 2)) - range;
                        phase = -I_phase * piston_phase; // Sign!!
                    }
                    else
                    {
                        // Any other focusType approximates the sphere per beamlet: a constant
                        // piston from the beamlet centre plus a linear tilt across the beamlet
                        // toward the focus. A beamlet at the origin therefore gets no focus term.
                        piston_phase = Math.Sqrt(Math.Pow(range, 2) + Math.Pow(y_pos, 2) + Math.Pow(x_pos, 2)) - range;
                        phase = -I_phase * (piston_phase + (xb * Math.Sin(FocusAngleX) + yb * Math.Sin(FocusAngleY)));
                    }
                }
                else
                { //Collimated
                    phase = 0;
                }

                // The map is sampled at the point's offset from its own beamlet centre, so every
                // beamlet reads the same map entry at the same local position.
                if (randomNoise)
                {
                    int xc, yc;
                    // N_reduced, half of strehlPhaseChanges by integer division, is the map's
                    // centre index; offsets of ± half the aperture map to 0 and 2·N_reduced. With
                    // strehlPhaseChanges 0, every point reads entry [0, 0].
                    int N_reduced = strehlPhaseChanges / 2;
                


                    if (isRectangularOrPlanarWaveguide(beamletType))
                    {
                        // Convert.ToInt32 rounds halves to even. With N_reduced 5 and xb at a
                        // quarter of rectWidth, 5·0.5 = 2.5 rounds to 2, giving index 7.
                        xc = N_reduced + Convert.ToInt32(N_reduced * xb / (rectWidth / 2));
                        yc = N_reduced + Convert.ToInt32(N_reduced * yb / (rectHeight / 2));
                    }
                    else if (isHexSubaperture(beamletType) || isSemiHexSubaperture(beamletType))
                    {
                        // Hex and semi-hex types scale both axes by half of hexApertureWidth, the
                        // distance between the hexagon's vertical sides.
                        xc = N_reduced + Convert.ToInt32(N_reduced * xb / (hexApertureWidth/2));
                        yc = N_reduced + Convert.ToInt32(N_reduced * yb / (hexApertureWidth/2));
                    }
                    else
                    {
                        // Circular types scale by subapertureRadius, so the map spans the circle's
                        // bounding square.
                        xc = N_reduced + Convert.ToInt32(N_reduced * xb / subapertureRadius);
                        yc = N_reduced + Convert.ToInt32(N_reduced * yb / subapertureRadius);
                    }

                    // Indices are clamped to the map, because the corners of a hexagon lie
                    // beyond half its width.
                    if (yc < 0)
                        yc = 0;
                    if (xc < 0)
                        xc = 0;
                    xc = Math.Min(xc, StrehlPhaseNoise.GetLength(0) - 1);
                    yc = Math.Min(yc, StrehlPhaseNoise.GetLength(1) - 1);

                    // The map value joins the other terms inside the I_phase product, so it acts
                    // as a path length, not as radians.
                    randomVar = StrehlPhaseNoise[xc, yc];
                }

                // With actuators, the beam is one continuous aperture. Tip and tilt use index 0 of
                // the SPGD arrays on absolute x and y, and the piston comes from Gaussian bumps
                // centred on pistonCoord, which needs at least pistonActuators entries.
                if (pistonActuators > 0)
                {
                    phase += I_phase * ((jitterAngle[0] + SPGD_tip_x[0]) * x + (jitterAngle[1] + SPGD_tilt_y[0]) * y + randomVar);
                    for (int i = 0; i < pistonActuators; i++)
                    {
                        x_pos = pistonCoord[i].Xc;
                        y_pos = pistonCoord[i].Yc;
                        // Each actuator adds SPGD_Piston[i]·exp(−r²/actuatorSD²) for the point's
                        // distance r from its centre. That is the full piston at the centre, about
                        // 0.37 of it at r = actuatorSD, and about 0.02 at 2·actuatorSD.
                        phase += I_phase * SPGD_Piston[i] * Math.Exp(-((x - x_pos) * (x - x_pos) + (y - y_pos) * (y - y_pos)) / (actuatorSD * actuatorSD));
                    }

                }
                else
                {
                    // Without actuators, jitterAngle tilts the whole array on absolute
                    // coordinates, while residual jitter and SPGD tip and tilt act on offsets from
                    // the beamlet centre. residualJitterAngle holds x angles at 0..N−1 and y
                    // angles at N..2N−1, so it needs 2N entries; the other per-beamlet arrays need
                    // N.
                    phase += I_phase * (jitterAngle[0] * x + jitterAngle[1] * y + residualJitterAngle[n] * xb + residualJitterAngle[N + n] * yb + RelativePhaseNoise[n] + randomVar + SPGD_Piston[n] + SPGD_tip_x[n] * xb + SPGD_tilt_y[n] * yb);
                }
            }

            catch (Exception ex)
            {
                // After the message box, the method returns whatever terms phase had gathered
                // before the failure.
                MessageBox.Show(ex.Message);
            }

            return phase;
        }

        /// <summary>
        /// Multiplies an amplitude profile by CM.Exp(phase). The profile is Gaussian in radius for
        /// the Gaussian types, 1 for the flat-top types and Gaussian in the vertical offset Ya for
        /// the planar waveguide. Any other type string gives zero.
        /// </summary>
        private Complex fieldPoint(string beamletType, double radius, double waistRadius, Complex phase, double power, double Ya)
        {
            Complex value = new Complex(0, 0);

            if (beamletType == Main_Window.GaussianCircular || beamletType == Main_Window.GaussianHex || beamletType == Main_Window.GaussianSemiHex3 || beamletType == Main_Window.GaussianSemiHex7 || beamletType == Main_Window.GaussianSemiHex19)
            {
                // At radius = waistRadius the amplitude is e^−1 ≈ 0.37. The profile itself is
                // never cut off, so truncation comes only from the callers' aperture tests.
                value = Math.Exp(-Math.Pow(radius, 2) / (waistRadius * waistRadius)) * CM.Exp(phase);
            }
            else if (beamletType == Main_Window.FlatTopCircular || beamletType == Main_Window.FlatTopRectangular || beamletType == Main_Window.FlatTopHex)
            {
                value = CM.Exp(phase);
            }
            else if (beamletType == Main_Window.PlanarWaveguide)
            {
                value = Math.Exp(-Math.Pow(Ya, 2) / (waistRadius * waistRadius)) * CM.Exp(phase);
            }

            return value;

        }

        /// <summary>
        /// 7, 19, 37, 61 and 91 are the lattice totals 1 + 3R(R+1) for R = 1 to 5. Any other count
        /// returns 0 rings, which loads only the single centre.
        /// </summary>
        public int findActuatorRings(int Actuators)
        {
            int value = 0;
            if (Actuators == 7)
                value = 1;
            else if (Actuators == 19)
                value = 2;
            else if (Actuators == 37)
                value = 3;
            else if (Actuators == 61)
                value = 4;
            else if (Actuators == 91)
                value = 5;

            return value;
        }

        /// <summary>
        /// Ring R holds 6R beamlets, so R rings around the centre give 1 + 6(1 + … + R); R = 3
        /// gives 1 + 6·6 = 37. Negative values stand for the non-lattice layouts: -1 gives three,
        /// and other negatives give RoF_beamlets.
        /// </summary>
        public int NumberOfSubapertures(int Rings, int RoF_beamlets)
        {
            int x = 0, num = 0;
            if (Rings < 0)
            {
                if (Rings == -1)
                    num = 3;
                else
                    num = RoF_beamlets;
            }
            else
            {
                for (int m = 0; m <= Rings; m++)
                {
                    x = x + m;
                }
                num = 1 + 6 * x;
            }

            return num;
        }

        public int SubaperturesInRing(int Rings)
        {
            int SubaperturesInRing;
            // Rings = 0 is the centre beamlet alone, because the count for -1 is the three-element
            // array's 3. Rings >= 1 gives 6*Rings.
            SubaperturesInRing = Rings == 0 ? 1 : NumberOfSubapertures(Rings, 0) - NumberOfSubapertures(Rings - 1, 0);
            return SubaperturesInRing;
        }

        /// <summary>
        /// Builds a unit lattice, with neighbours one unit apart along x and at (±0.5, ±sin 60°)
        /// diagonally, then scales it by pitch. Indices run ring by ring from the centre, which the
        /// obscuration count and the semi-hex shape cases rely on. Rings is expected to be 0 or
        /// more.
        /// </summary>
        public Hex_Coordinate[] loadHexagonalCoord(int Rings, double pitch)
        {
            int n = NumberOfSubapertures(Rings,  0);

            Hex_Coordinate[] hexCoord = new Hex_Coordinate[n];
            double x = Math.Sin(Math.PI / 3);

            hexCoord[0].Xc = 0;
            hexCoord[0].Yc = 0;

            if (Rings == 0) return hexCoord; //only 1 ring

            // Ring one is written directly, clockwise from the upper-left neighbour: upper-left,
            // upper-right, right, lower-right, lower-left, left.
            hexCoord[1].Xc = -0.5;
            hexCoord[1].Yc = x;
            hexCoord[2].Xc = 0.5;
            hexCoord[2].Yc = x;
            hexCoord[3].Xc = 1;
            hexCoord[3].Yc = 0;

            hexCoord[4].Xc = 0.5;
            hexCoord[4].Yc = -x;
            hexCoord[5].Xc = -0.5;
            hexCoord[5].Yc = -x;
            hexCoord[6].Xc = -1;
            hexCoord[6].Yc = 0;

            int k = 0, m = 0, p = 0;

            // Each later ring starts at its upper-left corner, directly above the last beamlet of
            // the ring inside it, and walks clockwise.
            for (int n1 = 2; n1 <= Rings; n1++)//from 2nd ring
            {
                k = 0;
                m = 0;
                p = 0;
                for (int q = 0; q < n1; q++)
                    k = k + q;//Sum pf the bottom edge & Num in the previous loop

                // k = 0 + … + (n1 − 1), so m = 1 + 6k is both the number of beamlets inside ring
                // n1 and the index of its first entry; for n1 = 2, m = 7. The start is the
                // previous entry raised by 2·sin 60°, two lattice rows, so (−1, 0) becomes (−1,
                // 1.732).
                m = 1 + 6 * k; //last num + 1

                //Draw in loop

                //Starting point 
                hexCoord[m].Xc =  hexCoord[m - 1].Xc;
                hexCoord[m].Yc = hexCoord[m- 1].Yc + 2 * x;
                m = m + 1;//Num in the ring

                // The six sides step right, down-right, down-left, left, up-left and up-right. The
                // first five take n1 steps and the last n1 − 1, so with the start the ring holds
                // 6·n1 entries and stops one step short of its start. Ring 2 runs (−1, 1.73), (1,
                // 1.73), (2, 0), (1, −1.73), (−1, −1.73), (−2, 0), ending at (−1.5, 0.87).
                p = m; //Start subaperture number in this loop
                //rotation 1
                for (int count = p; count <= n1 - 1 + p; count++) //Right top part
                {
                    hexCoord[m].Xc = hexCoord[m - 1].Xc + 1;
                    hexCoord[m].Yc = hexCoord[m - 1].Yc;
                    m = m + 1;
                }

                //rotation 2
                p = m;
                for (int count = p; count <= n1 - 1 + p; count++) //Right Bottom part
                {
                    hexCoord[m].Xc = hexCoord[m - 1].Xc + 0.5;
                    hexCoord[m].Yc = hexCoord[m - 1].Yc - x;
                    m = m + 1;
                }

                //rotation 3
                p = m;
                for (int count = p; count <= n1 - 1 + p; count++) //Left Bottom part
                {
                    hexCoord[m].Xc = hexCoord[m - 1].Xc - 0.5;
                    hexCoord[m].Yc = hexCoord[m - 1].Yc - x;
                    m = m + 1;
                }

                //rotation 4
                p = m;
                for (int count = p; count <= n1 - 1 + p; count++) //Left Top part
                {
                    hexCoord[m].Xc = hexCoord[m - 1].Xc - 1;
                    hexCoord[m].Yc = hexCoord[m - 1].Yc;
                    m = m + 1;
                }

                //rotation 5
                p = m;
                for (int count = p; count <= n1 - 1 + p; count++) //Left Bottom part
                {
                    hexCoord[m].Xc = hexCoord[m - 1].Xc - 0.5;
                    hexCoord[m].Yc = hexCoord[m - 1].Yc + x;
                    m = m + 1;
                }

                //rotation 6
                p = m;
                for (int count = p; count <= n1 - 2 + p; count++) //Left Bottom part
                {
                    hexCoord[m].Xc = hexCoord[m - 1].Xc + 0.5;
                    hexCoord[m].Yc = hexCoord[m - 1].Yc + x;
                    m = m + 1;
                }
            }

            // Scaling comes last, so the stepping above works in units of pitch; for pitch 2, the
            // right neighbour in ring one lands at (2, 0).
            for (int k1 = 0; k1 < n; k1++)
            {
                hexCoord[k1].Xc = pitch * hexCoord[k1].Xc;
                hexCoord[k1].Yc = pitch * hexCoord[k1].Yc;
            }


            return hexCoord;
        }

        /// <summary>
        /// Spreads the centres evenly on a circle of radius RoF_radius, counter-clockwise from the
        /// +x axis. Four beamlets at radius 2 sit near (2, 0), (0, 2), (−2, 0) and (0, −2), and a
        /// count of 0 gives an empty array.
        /// </summary>
        public Hex_Coordinate[] loadRoFCoord(int RoF_beamlets, double RoF_radius)
        {
            Hex_Coordinate[] hexCoord = new Hex_Coordinate[RoF_beamlets];
            double angle;
            for (int n = 0; n < RoF_beamlets; n++)
            {
                angle = n * 2.0 * Math.PI / RoF_beamlets;
                hexCoord[n].Xc = RoF_radius * Math.Cos(angle);
                hexCoord[n].Yc = RoF_radius * Math.Sin(angle);
            }

            return hexCoord;
        }

        /// <summary>
        /// Places three centres at 0°, 120° and 240°, pitch·0.57735 from the origin, with index 0
        /// on the +x axis. The chord between neighbours is that radius times √3, just under pitch.
        /// </summary>
        public Hex_Coordinate[] LoadTriSubCoord(double pitch)
        {
            Hex_Coordinate[] TriCoord = new Hex_Coordinate[3];
            double rTri = pitch * 0.57735;
            double angle;
            for (int n = 0; n < 3; n++)
            {
                angle = Convert.ToDouble(n) * 2.0 / 3.0 * Math.PI;
                TriCoord[n].Xc = rTri * Math.Cos(angle);
                TriCoord[n].Yc = rTri * Math.Sin(angle);
            }

            return TriCoord;
        }

        /// <summary>
        /// Places three centres at 90°, 210° and 330° on a circle of radius pitch·tan(π/6), so
        /// neighbours are pitch apart; pitch 1 gives (0, 0.577), (−0.5, −0.289) and (0.5, −0.289).
        /// Index 0 sits at the top, which matches shape case 0 in isInsideSemiHexagonal3.
        /// </summary>
        public Hex_Coordinate[] LoadHex3Coord(double pitch)
        {
            Hex_Coordinate[] HeCoord = new Hex_Coordinate[3];

            double rTri = Math.Tan(Math.PI / 6) * pitch;
            double angle;
            for (int n = 0; n < 3; n++)
            {
                angle = Math.PI / 2 + n * 2 * Math.PI / 3.0;

                HeCoord[n].Xc = rTri * Math.Cos(angle);
                HeCoord[n].Yc = rTri * Math.Sin(angle);
            }

            return HeCoord;
        }
    }
}
