using System;
using System.Linq;
using Meta.Numerics;
using System.Threading.Tasks;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Marches an optical field from the source plane to the target plane. There are four march
    /// methods (mode-expanded finite difference, FFT split-step, ADI finite difference, direct
    /// kernel matrices) and one direct Fresnel sum. All drivers share the instance fields, so one
    /// instance must not run two drivers at once.
    /// </summary>
    class Propagation
    {
        private double gamma, ko, Z, Wavelength, AirLoss, Max_RadiusAtTarget, Max_Radius;
        private Complex[,] Ef, EfTemp, b, kVi, Input_Field;
        private double[] a, c;
        private int PhasePlates = 10;
        private double [,] IndexDistributionONE, OutField;
        private int RadialVectorLen, RadialVectorLenAtTarget, AngleVectorLen, Q, maxRadialVectorLen, currentRadialVectorLen, minRadialVectorLen, Xo;
        private double Cn2, Xo_coord, delta;

        /// <summary>
        /// This method drives the bidirectional KH method propagation.
        /// </summary>
        /// <param name="InputField">Input field matrix</param>
        /// <param name="RadialVector">Array of distances at the source plane from z-axis</param>
        /// <param name="RadialVectorAtTarget">Array of distances at the target plane from z-axis</param>
        /// <param name="AngleVector">Array of populated angles</param>
        /// <param name="wavelength">wavelength</param>
        /// <param name="Delta_z">The axial propagation discretization</param>
        /// <param name="VaryTurbulence">Boolean flag if the turbulence varies or not between phase plates</param>
        /// <param name="ExpF">The free-space phase matrix</param>
        /// <param name="highestQ">The last (highest) angular mode number</param>
        /// <param name="Nz">Number of propagation steps to cover distance z</param>
        /// <param name="cn2">The standard refractive index parameter in m^(-2/3)</param>
        /// <param name="airLoss">Air loss coefficient in dB/km</param>
        /// <param name="Coef_a">Part of tridiagonal matrix</param>
        /// <param name="Coef_b">Part of tridiagonal matrix</param>
        /// <param name="Coef_c">Part of tridiagonal matrix</param>
        /// <param name="kV">Turbulence phase function</param>
        /// <param name="n0">Nominal refractive index</param>
        /// <returns></returns>
        public Complex[,] DriverHE_BPM(ref Complex[,] InputField, ref double[] RadialVector, ref double[] RadialVectorAtTarget, ref double[] AngleVector, 
            double wavelength, double Delta_z, bool VaryTurbulence, ref Complex[,] ExpF, int highestQ, int Nz, double cn2, double airLoss,
            ref double[,] Coef_a, ref Complex[,,] Coef_b, ref double[,] Coef_c, ref Complex[,,] kV, double n0)
        {
            PhasePlates = 10;
            AngleVectorLen = InputField.GetLength(1);
            RadialVectorLenAtTarget = RadialVectorAtTarget.Length;
            RadialVectorLen = InputField.GetLength(0);
            AirLoss = airLoss;
            Wavelength = wavelength;
            int Np = RadialVectorLen - 1;
            Complex[] Phix = new Complex[RadialVectorLenAtTarget];

            findMinAndMaxRadialVectorLengths();

            // Incorporating the possibility that the final screen is larger than the source
            // Used in calculating 1st partial derivatives with respect to u
            double[] RadialVector_for_derivatives;
            if (RadialVectorLen < RadialVectorLenAtTarget) RadialVector_for_derivatives = RadialVectorAtTarget;
            else RadialVector_for_derivatives = RadialVector;
            double delr = RadialVector[1]; // source plane
            // This writes into the caller's array, because RadialVector_for_derivatives refers to
            // it and is not a copy. Element 0 becomes 0.0001*delr so the later division by radius
            // does not divide by zero. For example, with delr = 0.01 it becomes 1e-6.
            RadialVector_for_derivatives[0] = 0.0001 * delr; // so as not to divide by zero.
            currentRadialVectorLen = RadialVectorLen;

            Complex[,] Propagate = new Complex[RadialVectorLenAtTarget, AngleVectorLen];
            Q = highestQ;
            Cn2 = cn2;

            b = new Complex[maxRadialVectorLen, 2 * Q + 1];
            kVi = new Complex[maxRadialVectorLen, 2 * Q + 1];
            a = new double[maxRadialVectorLen];
            c = new double[maxRadialVectorLen];

            // Define small and large steps
            int PlateAge = 1;
            // This is integer division. If Nz is below PhasePlates, steps is 0, IEEERemainder(k,
            // 0) returns NaN, and the plate-switch branch below never runs.
            int steps = Nz / PhasePlates;
            int phasePlate = 1;
            chooseCoefficientArrays(phasePlate, ref Coef_a, ref Coef_b, ref Coef_c, ref kV, PlateAge, steps, VaryTurbulence);

            // Identify the change in radial vector length per axial step
            int stepChange = findStepChange();

            // Initialize matrices needed for propagation
            Ef = new Complex[RadialVectorLen, 2 * Q + 1];
            EfTemp = new Complex[RadialVectorLen, 2 * Q + 1];

            // Propagator Function
            gamma = 8.0 * Math.PI * n0 * Math.Pow(delr, 2) / (Wavelength * Delta_z);
            // For phase term
            double KSQda2 = Math.Pow((delr * 2.0 * Math.PI / Wavelength), 2);

            // Initialize Input Field and incorporate free space
            Ef = MM.Mult(ref InputField, ref ExpF);
            Complex[] Ef_temp = new Complex[RadialVectorLen];
            for (int q = -1 * Q; q <= Q; q++)
            {
                // Each angular mode column is scaled by radius before marching. The result is
                // divided by radius again after Construction.
                Ef_temp = MM.MultEbyE(RadialVector, MM.ColumnOf(ref Ef, q + Q));
                MM.InsertColumn(ref Ef, ref Ef_temp, q + Q);
            }

            //**************************************
            // Enter the marching loop
            //**************************************
            int taskNumber;
            Task<int>[] toDoList = new Task<int>[2 * Q + 1];
            Func<Object, int> taskDescription = new Func<Object, int>(step);
            int k;
            for (k = 1; k <= Nz; k++) // loop to march along z-axis
            {
                // This snapshot is what every task reads from while each writes only its own
                // column q of Ef. Without it, a task could read a column another task has already
                // advanced.
                EfTemp = (Complex[,])Ef.Clone();

                // Create and run the task list

                for (taskNumber = 0; taskNumber <= 2 * Q; taskNumber++)
                {
                    toDoList[taskNumber] = Task<int>.Factory.StartNew(taskDescription, taskNumber);
                }
                // All columns must finish before the arrays are resized or the coefficients
                // swapped, because the tasks read currentRadialVectorLen and the a, b, c and kVi
                // arrays.
                Task.WaitAll(toDoList);

                //Check if a change of radial vector length is necessary
                if (Math.IEEERemainder(k, steps) == 0)
                {
                    currentRadialVectorLen += stepChange;

                    //Check if the vector length exceeds specified limits
                    if (currentRadialVectorLen > maxRadialVectorLen) currentRadialVectorLen = maxRadialVectorLen;
                    else if (currentRadialVectorLen < minRadialVectorLen) currentRadialVectorLen = minRadialVectorLen;

                    if (stepChange > 0)
                    {
                        // Both Ef and EfTemp are resized so they stay the same size. The next step
                        // clones Ef over EfTemp anyway, but the tasks index EfTemp up to
                        // currentRadialVectorLen.
                        Ef = MM.insertMatrix(currentRadialVectorLen, Ef);
                        EfTemp = MM.insertMatrix(currentRadialVectorLen, EfTemp);
                    }
                    else if (stepChange < 0)
                    {
                        Ef = MM.extractMatrix(currentRadialVectorLen, Ef);
                        EfTemp = MM.extractMatrix(currentRadialVectorLen, EfTemp);
                    }

                    // Create another three-point-equation terms for the next phase plate
                    if (Cn2 > 0)
                    {
                        phasePlate++; // Take a new phase plate
                        // Plates cycle through 1..PhasePlates. Index 0 of the coefficient arrays
                        // is kept for the turbulence-free case in chooseCoefficientArrays.
                        if (phasePlate == PhasePlates+1) phasePlate = 1; // back to the first phase plate
                        PlateAge = 1;
                        chooseCoefficientArrays(phasePlate, ref Coef_a, ref Coef_b, ref Coef_c, ref kV, PlateAge, steps, VaryTurbulence);
                    }
                }
                else if (Cn2 > 0)
                {
                    // Between switches the plate ages one step at a time, so its blend with the
                    // previous plate shifts gradually (see chooseCoefficientArrays).
                    if (PlateAge < steps)
                    {
                        PlateAge++; // the same phase palte
                        if (phasePlate == PhasePlates+1) phasePlate = 1; // back to the first phase plate
                        chooseCoefficientArrays(phasePlate, ref Coef_a, ref Coef_b, ref Coef_c, ref kV, PlateAge, steps, VaryTurbulence);
                    }
                }
            } // completed the z iteration
            // This turns the 2Q+1 angular modes back into samples at each angle in AngleVector.
            Propagate = Construction(ref Ef, Q, ref AngleVector);

            // find the partial derivative wrt u
            for (int v = 0; v < AngleVectorLen; v++)
            {
                Complex[] Ef_chunk = MM.ColumnOf(ref Propagate, v);
                Phix = MM.DivEbyE(ref Ef_chunk, ref RadialVector_for_derivatives);
                // Linear extrapolation from the next two samples replaces the value at the
                // near-zero radius. For example, Phix[1] = 3 and Phix[2] = 5 give Phix[0] = 1.
                // This needs at least three radial samples.
                Phix[0] = 2.0 * Phix[1] - Phix[2]; // applying 3-point extrapolation

                MM.InsertColumn(ref Propagate, ref Phix, v);
            }
            
            return Propagate;
        }

        /// <summary>
        /// This method drives the FFT_BPM method of propagation.
        /// </summary>
        /// <param name="InputField">Input field matrix</param>
        /// <param name="RadialVector">Array of linearly spaced values at the source plane</param>
        /// <param name="RadialVectorAtTarget">Array of linearly spaced values at the target plane</param>
        /// <param name="Wavelength">wavelength</param>
        /// <param name="Delta_z">The axial propagation discretization</param>
        /// <param name="VaryTurbulence">Boolean flag if the turbulence varies or not between phase plates</param>
        /// <param name="Nz">Number of propagation steps to cover distance z</param>
        /// <param name="cn2">The standard refractive index parameter in m^(-2/3)</param>
        /// <param name="AirLoss">Air loss coefficient in dB/km</param>
        /// <param name="IndexDistributions">The refractive index distribution</param>
        /// <param name="n0">Nominal refractive index</param>
        /// <returns>Complex matrix of the propagated field at the target distance z.</returns>
        public Complex[,] DriverFFT_BPM(ref Complex[,] InputField, ref double[] RadialVector, ref double[] RadialVectorAtTarget,double Wavelength, double Delta_z, bool VaryTurbulence, int Nz, double cn2, double AirLoss, ref double[,,] IndexDistributions, double n0)
        {
            PhasePlates = 10;
            double CalibrationTerm = 0.83;
            // Without turbulence there are no screens to place, so the whole distance is covered
            // in one propagator step.
            if (cn2 == 0) PhasePlates = 1;
            RadialVectorLenAtTarget = RadialVectorAtTarget.Length;
            RadialVectorLen = RadialVector.Length;
            findMinAndMaxRadialVectorLengths();
            double delta = RadialVector[1];
            currentRadialVectorLen = RadialVectorLen;

            Ef = new Complex[2 * RadialVectorLen - 1, 2 * RadialVectorLen - 1];
            Ef = MM.Mult(InputField,1);   // Initialize or input field (source plane)
            IndexDistributionONE = new double[2 * maxRadialVectorLen - 1, 2 * maxRadialVectorLen - 1];   // Values will change with switching the phase plates
            Cn2 = cn2;      // Standard turbulence parameter

            double z = Nz * Delta_z;   // Axial target distance  
            
            // Define small and large steps
            int phasePlateCounter = 0;
            int stepChange = findStepChange();

            // Propagator and Turbulence are functions of a constant step length
            // To do this in a a step-wise manner, divide z by the number of phase plate steps, i.e., len_step = len/Nstep
            Complex[,] ExpF = propagator(Wavelength, delta, n0, z / PhasePlates, false);
            Complex[,] Turb = include_turb(Wavelength, z / PhasePlates, AirLoss, n0, CalibrationTerm);
            int currentSlice = 2 * currentRadialVectorLen - 1;

            // Enter the loop to march along z-axis
            for (int k = 1; k <= PhasePlates; k++) // loop to march along z-axis
            {
                //Check if a change of radial vector length is necessary
                if (stepChange > 0)
                {
                    currentRadialVectorLen += stepChange;

                    //Check if the vector length exceeds specified limits
                    if (currentRadialVectorLen > maxRadialVectorLen) currentRadialVectorLen = maxRadialVectorLen;
                    else if (currentRadialVectorLen < minRadialVectorLen) currentRadialVectorLen = minRadialVectorLen;
                    currentSlice = 2 * currentRadialVectorLen - 1;       //Update currentSlice
                    Ef = MM.ExpandMatrix(currentSlice, Ef); // Expand the matrix
                    ExpF = propagator(Wavelength, delta, n0, z / PhasePlates,false); // propagator is dependent on currentRadialVectorLen
                }
                if (Cn2 > 0)
                {
                    getNextPhasePlate(ref phasePlateCounter, VaryTurbulence, ref IndexDistributions);
                    Turb = include_turb(Wavelength, z / PhasePlates, AirLoss, n0, CalibrationTerm);
                    // The turbulence factor is built from currentRadialVectorLen, so it must match
                    // Ef's current size when multiplied element by element.
                    Ef = MM.MultEbyE(Turb, Ef); // adding turbulence
                }

                Ef = MM.FFT_pp(Ef); // FFT (for convolution from ABCD matrix)
                Ef = MM.MultEbyE(ExpF, Ef); // Multiply by the propagator function
                Ef = MM.iFFT_pp(Ef); // inverse FFT (for convolution control)

                //Check if a change of radial vector length is necessary
                if (stepChange < 0)
                {
                    currentRadialVectorLen += stepChange;

                    //Check if the vector length exceeds specified limits
                    if (currentRadialVectorLen > maxRadialVectorLen) currentRadialVectorLen = maxRadialVectorLen;
                    else if (currentRadialVectorLen < minRadialVectorLen) currentRadialVectorLen = minRadialVectorLen;
                    currentSlice = 2 * currentRadialVectorLen - 1;      //Update currentSlice
                    Ef = MM.ReduceMatrix(currentSlice, Ef); // Reduce the matrix
                    ExpF = propagator(Wavelength, delta, n0, z / PhasePlates, false); // propagator is dependent on currentRadialVectorLen
                }
            }

            return Ef;
        }


        /// <summary>
        /// This method drives the FD_BPM method of propagation.
        /// </summary>
        /// <param name="InputField"></param>
        /// <param name="RadialVector"></param>
        /// <param name="RadialVectorAtTarget"></param>
        /// <param name="Wavelength"></param>
        /// <param name="Delta_z"></param>
        /// <param name="VaryTurbulence"></param>
        /// <param name="Nz"></param>
        /// <param name="cn2"></param>
        /// <param name="AirLoss"></param>
        /// <param name="IndexDistributions"></param>
        /// <param name="n0"></param>
        /// <returns></returns>
        public Complex[,] DriverFD_BPM(ref Complex[,] InputField, ref double[] RadialVector, ref double[] RadialVectorAtTarget, double Wavelength, double Delta_z, bool VaryTurbulence, int Nz, double cn2, double AirLoss, ref double[,,] IndexDistributions, double n0)
        {
            PhasePlates = 10;
            RadialVectorLenAtTarget = RadialVectorAtTarget.Length;
            RadialVectorLen = RadialVector.Length;
            findMinAndMaxRadialVectorLengths();
            double delta = RadialVector[1];
            double k0 = 2.0 * Math.PI / Wavelength;
            // This folds the loss into the same delta-squared scaling as the ADI coefficients.
            double gammaAir = AirLoss * k0 * n0 * delta * delta; 
            currentRadialVectorLen = RadialVectorLen;
            
            Ef = new Complex[2 * RadialVectorLen - 1, 2 * RadialVectorLen - 1];
            Ef = MM.Mult(InputField, 1);   // Initialize or input field (source plane)
            IndexDistributionONE = new double[2 * maxRadialVectorLen - 1, 2 * maxRadialVectorLen - 1];   // Values will change with switching the phase plates
            Cn2 = cn2;             // Standard turbulence parameter
            // This is integer division. Nz below 10 gives 0, and then the resize check never
            // holds.
            int steps = Nz / PhasePlates; // determine the intervals at which the phase plate is switched.

            // Take the first phase plate
            int phasePlateCounter = 0;
            getNextPhasePlate(ref phasePlateCounter, VaryTurbulence, ref IndexDistributions);

            // Identify the change in radial vector length per axial step
            int stepChange = findStepChange();

            // marching along z axis
            int currentSlice = 2 * currentRadialVectorLen - 1;
            for (int k = 1; k <= Nz; k++)
            {
                // The two half steps sweep rows and then columns (alternating direction), so each
                // step solves only one-dimensional tridiagonal systems.
                Ef = propagateFor1stHalfStep(Ef, k0, delta, n0, Delta_z, gammaAir);
                Ef = propagateFor2ndHalfStep(Ef, k0, delta, n0, Delta_z, gammaAir);

                //Check if a change of radial vector length is necessary
                if (Math.IEEERemainder(k, steps) == 0)
                {
                    currentRadialVectorLen += stepChange;

                    //Check if the vector length exceeds specified limits
                    if (currentRadialVectorLen > maxRadialVectorLen) currentRadialVectorLen = maxRadialVectorLen;
                    else if (currentRadialVectorLen < minRadialVectorLen) currentRadialVectorLen = minRadialVectorLen;
                    currentSlice = 2 * currentRadialVectorLen - 1;
                    if (stepChange > 0)
                    {
                        Ef = MM.ExpandMatrix(currentSlice, Ef); // Expand the matrix
                    }
                    else if (stepChange < 0)
                    {
                        Ef = MM.ReduceMatrix(currentSlice, Ef); // Reduce the matrix
                    }

                    // Create the next phase plate and include its effect
                    if (Cn2 > 0 && k < Nz)
                    {
                        getNextPhasePlate(ref phasePlateCounter, VaryTurbulence, ref IndexDistributions);
                    }
                } 

                

            }
            return Ef;
        }

        public Complex[,] DriverEMA(ref Complex[,] InputField, ref double[] RadialVector, ref double[] RadialVectorAtTarget, double Wavelength, double Delta_z, bool VaryTurbulence, int Nz, double cn2, double AirLoss, ref double[,,] IndexDistributions, double n0)
        {
            // CalibrationTerm scales the turbulence phase and, as the note records, depends on Nz.
            double CalibrationTerm = 0.65; //For Nz = 15, CalibrationTerm = 0.91; For Nz = 150, CalibrationTerm = 0.65, For Nz = 6, CalibrationTerm = 0.76
            PhasePlates = 5;
            if (cn2 == 0) PhasePlates = 1;
            RadialVectorLenAtTarget = RadialVectorAtTarget.Length;
            RadialVectorLen = RadialVector.Length;
            findMinAndMaxRadialVectorLengths();
            double delta = RadialVector[1];
            int slice = 2 * maxRadialVectorLen - 1;
            double z = Delta_z * Nz;   
            Complex j = new Complex(0, 1);
            currentRadialVectorLen = RadialVectorLen;

            Ef = new Complex[2 * RadialVectorLen - 1, 2 * RadialVectorLen - 1];
            Ef = MM.Mult(InputField, 1);   // Initialize or input field (source plane)
            IndexDistributionONE = new double[slice, slice];   // Values will change with switching the phase plates
            Cn2 = cn2;             // Standard turbulence parameter

            // determine the intervals at which the phase plate is switched.
            int phasePlateCounter = 0;
            // From here on z is the length of one plate segment, and LAMBDAz uses that segment
            // length.
            z /= PhasePlates; // divide target distance by the number of phase plates to switch through (in Nz section)
            choosePhasePlate(phasePlateCounter, VaryTurbulence, ref IndexDistributions);
            Complex[,] Turb = new Complex[slice, slice];

            // Define change in radial vector length every phase plate
            int stepChange = findStepChange();

            Complex[,] propagatorMatrix = new Complex[slice, slice];
            Complex[,] ExpF = new Complex[slice, slice];
            Complex[,] TransposeExpF = new Complex[slice, slice];
            double x1, x2;

            // This turns on the sinc weighting in sincFunction. Without it every weight would be
            // 1.
            bool nearField = true;  // Activates the near-field sinc term
            double LAMBDAz = Wavelength * z;

            // Fast Fourier Transform Method
            for (int j1 = 0; j1 < slice; j1++)
            {
                x1 = j1 * delta;

                for (int j2 = 0; j2 < slice; j2++)
                {
                    x2 = j2 * delta;
                    // The one-dimensional Fresnel kernel is built once on the largest grid.
                    // Multiplying on both sides gives the separable two-dimensional transfer.
                    ExpF[j2, j1] = sincFunction(nearField, delta, LAMBDAz, x2, x1) * delta / CM.Pow((j * LAMBDAz), 0.5) * CM.Exp(-j * Math.PI / LAMBDAz * Math.Pow((x1 - x2), 2.0));
                }
            }
            // find the transpose of the ExpF
            MM.Transpose(ref ExpF, ref TransposeExpF);

            // Get back to z propagation
            for (int k = 2 * currentRadialVectorLen - 1, jj = 1; jj <= PhasePlates; jj++)
            {
                //Check if a change of radial vector length is necessary
                if (stepChange > 0)
                {
                    currentRadialVectorLen += stepChange;

                    //Check if the vector length exceeds specified limits
                    if (currentRadialVectorLen > maxRadialVectorLen) currentRadialVectorLen = maxRadialVectorLen;
                    else if (currentRadialVectorLen < minRadialVectorLen) currentRadialVectorLen = minRadialVectorLen;
                    k = 2 * currentRadialVectorLen - 1;
                    Ef = MM.ExpandMatrix(k, Ef); // Expand the matrix
                }

                // Create the phase plate and include its effect for both 1/2 steps
                if (Cn2 > 0)
                {
                    getNextPhasePlate(ref phasePlateCounter, VaryTurbulence, ref IndexDistributions);
                    Turb = include_turb(Wavelength, z / 2.0, AirLoss, n0, CalibrationTerm);
                    Ef = MM.MultEbyE(Turb, Ef);

                    getNextPhasePlate(ref phasePlateCounter, VaryTurbulence, ref IndexDistributions);
                    Turb = include_turb(Wavelength, z / 2.0, AirLoss, n0, CalibrationTerm);
                    Ef = MM.MultEbyE(Turb, Ef);
                }

                // Multiply input field by matrix of vector distances
                Ef = MM.Mult_Unequal(ref Ef, ref ExpF);
                // then transpose
                Ef = MM.Mult_Unequal(ref TransposeExpF, ref Ef);

                //Check if a change of radial vector length is necessary
                if (stepChange < 0)
                {
                    currentRadialVectorLen += stepChange;

                    //Check if the vector length exceeds specified limits
                    if (currentRadialVectorLen > maxRadialVectorLen) currentRadialVectorLen = maxRadialVectorLen;
                    else if (currentRadialVectorLen < minRadialVectorLen) currentRadialVectorLen = minRadialVectorLen;
                    k = 2 * currentRadialVectorLen - 1;
                    Ef = MM.ReduceMatrix(k, Ef); // Reduce the matrix
                }
            }
            return Ef;
        }

        private void getNextPhasePlate(ref int phasePlateCounter, bool VaryTurbulence, ref double[, ,] IndexDistributions)
        {
            phasePlateCounter = phasePlateCounter + 1; // Take a new distinct phase plate
            // The counter cycles 1..10. Slice 0 of IndexDistributions is read only in the
            // turbulence-free case in choosePhasePlate. The 10 is fixed here even when a driver
            // sets PhasePlates to 5 or 1.
            if (phasePlateCounter == 11) phasePlateCounter = 1; // wrap around to the first phase plate
            choosePhasePlate(phasePlateCounter, VaryTurbulence, ref IndexDistributions); // Choose a phase plate
        }

        private double sincFunction(bool near_field, double delta, double lamda_z, double Y1, double Y2)
        {
            // SMALL-SIGNAL APPROXIMATION
            double Re_sinc_func = 1.0;
            double skz = 1.0;

            // The math functions use radians, not degrees.
            if (near_field)
            {
                skz = Math.PI * (Y2 - Y1) * delta / lamda_z;
                // This handles the limit sin(x)/x = 1 at x = 0 and avoids 0/0.
                if (skz == 0)
                {
                    Re_sinc_func = 1;
                }
                else
                {
                    Re_sinc_func = Math.Sin(skz) / skz;
                }
            }
            return Re_sinc_func;
        }

        /// <summary>
        /// The change in radial vector length per phase plate, rounded away from zero so that the
        /// plates reach the target length even when the difference is not a multiple of
        /// PhasePlates; the drivers' limits stop the last change there.
        /// </summary>
        private int findStepChange()
        {
            int difference = RadialVectorLenAtTarget - RadialVectorLen;
            return Math.Sign(difference) * System.Convert.ToInt32(Math.Ceiling(Math.Abs(difference) / (double)PhasePlates));
        }

        private void findMinAndMaxRadialVectorLengths()
        {
            maxRadialVectorLen = 0;
            if (RadialVectorLen < RadialVectorLenAtTarget)
            {
                maxRadialVectorLen = RadialVectorLenAtTarget;
                minRadialVectorLen = RadialVectorLen;
            }
            else
            {
                maxRadialVectorLen = RadialVectorLen;
                minRadialVectorLen = RadialVectorLenAtTarget;
            }
        }

        private void choosePhasePlate(int phasePlate, bool varyTurbulence, ref double[,,] IndexDistributions)
        {
            for (int p = 0; p < 2 * maxRadialVectorLen - 1; p++)
            {
                // With Cn2 zero and no varying turbulence, slice 0 is copied regardless of
                // phasePlate. IndexDistributions must hold at least 2*maxRadialVectorLen - 1
                // entries in each of the first two dimensions.
                if (Cn2 == 0 && varyTurbulence == false)
                {
                    for (int q = 0; q < 2 * maxRadialVectorLen - 1; q++) IndexDistributionONE[p, q] = IndexDistributions[p, q, 0];
                }
                else
                {
                    for (int q = 0; q < 2 * maxRadialVectorLen - 1; q++) IndexDistributionONE[p, q] = IndexDistributions[p, q, phasePlate];
                }
            }
        }

        /// <summary>
        /// This method computes the propagation term in the free space based on BPM
        /// </summary>
        /// <param name="wavelength">The wavelength</param>
        /// <param name="delta">The delta distance in the transverse plane, e.g. (-n*delta) .. (0) .. (n*delta)</param>
        /// <param name="no">Refractive index</param>
        /// <param name="delta_z">The propagation delta in the z-direction</param>
        /// <param name="halfStep">Boolean flag to indicate whether this is a full or half propagation step</param>
        /// <returns></returns>
        private Complex[,] propagator(double wavelength, double delta, double no, double delta_z, bool halfStep)
        {
            int slice = 2 * currentRadialVectorLen - 1;
            Complex[,] PropagationFactor = new Complex[slice, slice];
            double k0 = 2.0 * Math.PI / wavelength;
            double j_delt, i_delt;
            double stepDivisor = 1.0;
            if (halfStep) stepDivisor = 2; // for the EMA method

            for (int j = 0; j < slice; j++)
            {
                // These are centred spatial frequencies with spacing 2*pi/(delta*(slice-1)*no).
                // (slice+1)/2 uses integer division. For example, slice = 5 gives 3, so the
                // offsets run -3..1.
                j_delt = 2.0 * Math.PI / (delta * (slice - 1) * no) * (j - (slice + 1) / 2);

                for (int i = 0; i < slice; i++)
                {
                    i_delt = 2.0 * Math.PI / (delta * (slice - 1) * no) * (i - (slice + 1) / 2);
                    // The phase is taken relative to k0*no, so only the difference from plain
                    // axial propagation is applied. halfStep halves delta_z.
                    PropagationFactor[j, i] = CM.Exp(-CM.i * (delta_z / stepDivisor) * (no * Math.Sqrt(k0 * k0 - i_delt * i_delt - j_delt * j_delt) - k0 * no));
                }
            }
            // The quadrants are swapped so the centred frequency layout lines up with the layout
            // FFT_pp produces before the element-wise multiply.
            PropagationFactor = rearrange(ref PropagationFactor);
            return PropagationFactor;
        }

        private Complex [,] rearrange(ref Complex[,] InputMatrix)
        {
            int rowLen = InputMatrix.GetLength(0);
            int colLen = InputMatrix.GetLength(1);
            Complex[,] rearrangedMatrix = new Complex[rowLen, colLen];

            // Rearrange the quadrants of the Matrix
            Complex[,] A = MM.subMatrix(ref InputMatrix, 0, (rowLen - 1) / 2, 0, (colLen - 1) / 2);
            Complex[,] B = MM.subMatrix(ref InputMatrix, (rowLen - 1) / 2 + 1, rowLen - 1, 0, (colLen - 1) / 2);
            Complex[,] C = MM.subMatrix(ref InputMatrix, 0, (rowLen - 1) / 2, (colLen - 1) / 2 + 1, colLen - 1);
            Complex[,] D = MM.subMatrix(ref InputMatrix, (rowLen - 1) / 2 + 1, rowLen - 1, (colLen - 1) / 2 + 1, colLen - 1);

            Complex[,] DB = MM.augmentMatrices(ref D, ref B);
            Complex[,] CA = MM.augmentMatrices(ref C, ref A);
            rearrangedMatrix = MM.stackMatrices(ref DB, ref CA);

            return rearrangedMatrix;
        }

        /// <summary>
        /// This method formulates the propagation factor that includes the turbulence effects
        /// </summary>
        /// <param name="wavelength">The wavelength</param>
        /// <param name="delta_z">The change distance in the z-direction</param>
        /// <param name="alpha">The air loss coefficient</param>
        /// <param name="no">The refractive index</param>
        /// <param name="calibrator">Calibration factor</param>
        /// <returns>Complex matrix of propagation factors.</returns>
        private Complex[,] include_turb(double wavelength, double delta_z, double alpha, double no, double calibrator)
        {
            int slice = 2 * currentRadialVectorLen - 1;
            Complex[,] TurbulenceFactor = new Complex[slice, slice];
            double k0 = 2.0 * Math.PI / wavelength; 

            for (int i = 0; i < slice; i++)
            {
                for (int j = 0; j < slice; j++)
                {
                    // The real part -alpha gives amplitude decay exp(-alpha*delta_z). The
                    // imaginary part is the phase from the local index deviation from no, scaled
                    // by the calibrator.
                    Complex Gamma_z = -1.0 * alpha - CM.i * calibrator * (k0 / no) * (IndexDistributionONE[i, j] - no);
                    TurbulenceFactor[i, j] = CM.Exp(delta_z * Gamma_z); // no multiplication and division required here
                }
            }
            return TurbulenceFactor;
        }

        /// <summary>
        /// This method finds the proper increment of phase plates along the z axis
        /// </summary>
        /// <param name="Nz">The number of steps along the z-axis</param>
        /// <returns>Integer value representing the axial step of phase plate change.</returns>
        private int findPlateSteps(int Nz)
        {
            int steps = Nz / 10;
            return steps;
        }

        /// <summary>
        /// This method chooses the coefficient values from the respective matrices
        /// </summary>
        /// <param name="phasePlate">The phase plate in effect (1,2,...,10)</param>
        /// <param name="Coef_a">Matrix of coefficients for computing imaginary part of f(m,q) </param>
        /// <param name="Coef_b">Matrix of coefficients for computing real part of f(m,q)</param>
        /// <param name="Coef_c">Matrix of coefficients for computing imaginary part of f(m,q)</param>
        /// <param name="kV">Matrix of turbulence phases.</param>
        /// <param name="phasePlateAge"></param>
        /// <param name="steps"></param>
        /// <param name="varyTurbulence"></param>
        private void chooseCoefficientArrays(int phasePlate, ref double[,] Coef_a, ref Complex[,,] Coef_b, ref double[,] Coef_c, ref Complex[,,] kV, int phasePlateAge, int steps, bool varyTurbulence)
        {
            for (int m = 0; m < maxRadialVectorLen; m++)
            {
                // Assign one value for all steps when ther is no turbulence and no varying macro
                if (Cn2 == 0 && varyTurbulence == false)
                {
                    // Without turbulence and without varying turbulence, only slice 0 of the
                    // coefficient arrays is used, whichever plate number is passed.
                    a[m] = Coef_a[m, 0];
                    c[m] = Coef_c[m, 0];
                    for (int q = 0; q <= 2 * Q; q++)
                    {
                        b[m, q] = Coef_b[m, q, 0];
                        kVi[m, q] = kV[m, q, 0];
                    }
                }
                else // there is turbulence OR varying macro
                {
                    // only one plate is used for the entire cycle - a,c and kV are the same always
                    a[m] = Coef_a[m, phasePlate];
                    c[m] = Coef_c[m, phasePlate];

                    // Coefficient b and turbulence, kV, are plate-specific
                    for (int q = 0; q <= 2 * Q; q++)
                    {
                        // Plate 1 has no previous plate to blend from, including after the wrap
                        // from the last plate, so it applies at once.
                        if (phasePlate == 1) 
                        {
                            b[m, q] = Coef_b[m, q, phasePlate];
                            kVi[m, q] = kV[m, q, phasePlate];
                        }
                        else // the plate ages - that is, the new plate does not get fully applied at once.
                        {
                            // This blends linearly from the previous plate into the current one.
                            // For example, with steps = 10 and phasePlateAge = 3, b = 0.7*previous
                            // + 0.3*current. At age = steps the current plate applies fully.
                            double previousPlateWeight = System.Convert.ToDouble(steps - phasePlateAge) / System.Convert.ToDouble(steps);
                            double currentPlateWeight = System.Convert.ToDouble(phasePlateAge) / System.Convert.ToDouble(steps);
                            b[m, q] = Coef_b[m, q, phasePlate - 1] * previousPlateWeight;
                            b[m, q] = b[m, q] + Coef_b[m, q, phasePlate] * currentPlateWeight;
                            
                            kVi[m, q] = kV[m, q, phasePlate - 1] * previousPlateWeight;
                            kVi[m, q] = kVi[m, q] + kV[m, q, phasePlate] * currentPlateWeight;
                        }
                    }
                }
            }
        }

        /// <summary>
        //    calculation of F(q,k+1)
        //    [F(k,0)...F(k,j)...F(k,N)] matrix corresponds to Ef.column_(q)
        //    initially a[0], a[1] and a[Ra] are defined in Coef_a

        /// </summary>
        /// <param name="objectParam"></param>
        /// <returns></returns>
        private int step(Object objectParam)
        {
            int q = (int)objectParam;
            Complex[] Ef_next = new Complex[currentRadialVectorLen];
            int lastRadialIndex = currentRadialVectorLen - 1;

            // corresponds to column matrix recursive relation E(k+1,q,j) = f[E(k,q,j-1);E(k,q,j);E(k,q,j+1)].
            Complex[] Ef_rightSide = new Complex[currentRadialVectorLen];
            Complex minusOne = new Complex(-1, 0);

            // corresponds to column matrix E(k,0)
            Complex Input_Ef_Term;
            Complex[] Ef_leftSide = new Complex[currentRadialVectorLen];

            // position of Ef_column_q with respect to Ef_column_0
            int positionIndex = q - Q;

            // Recursive relation in
            Complex t1, t2, t3;
            // Row 0 and the last row are not filled here. Row 0 is never solved by Tridiagonal,
            // and the last row is set by the boundary ratio.
            for (int j = 1; j < lastRadialIndex; j++)  // "j" is the row in column
            {
                t1 = c[j] * EfTemp[j + 1, q];
                t2 = (b[j, q] - 2.0 * CM.i * gamma) * EfTemp[j, q];
                t3 = a[j] * EfTemp[j - 1, q];
                Ef_rightSide[j] = minusOne * (t1 + t2 + t3);
            }

            // boundary conditions
            Ef_rightSide[lastRadialIndex] = new Complex(0.0, 0.0); // zero complex number

            // Determine extrapolation constant
            // For large j: binomial(m,q>>j+1,minus constant in lower position)
            Complex[] EfTempColumnQ = MM.ColumnOf(ref EfTemp, q);
            // This is the outer boundary ratio g used by Tridiagonal, RE[N] = g*RE[N-1]. The decay
            // ratio of the two outermost interior samples is used only when the field is falling
            // outward. Otherwise g = 1, which also avoids dividing by zero.
            if (Math.Abs(CM.Magnitude(EfTempColumnQ[lastRadialIndex - 2])) < Math.Abs(CM.Magnitude(EfTempColumnQ[lastRadialIndex - 1])) || CM.Magnitude(EfTempColumnQ[lastRadialIndex - 2]) == 0)
            {
                Input_Ef_Term = new Complex(1, 0);
            }
            else
            {
                Input_Ef_Term = EfTempColumnQ[lastRadialIndex - 1] / EfTempColumnQ[lastRadialIndex - 2];
            }

            // for non-zero (m,q), add turbulence phase
            if (Cn2 == 0) MM.Initialize(ref Ef_leftSide, 0.0, 0.0);
            else Ef_leftSide = SVk(ref kVi, ref EfTemp, positionIndex);

            Complex[] bb = MM.ColumnOf(ref b, q);
            Complex[] d = MM.Sub(Ef_rightSide, Ef_leftSide);

            // Apply Thomas tridiagonal algorithm
            Ef_next = Tridiagonal(ref bb, ref d, ref EfTempColumnQ, Input_Ef_Term);

            // matrix with values F(otem,q) for the next step
            MM.InsertColumn(ref Ef, ref Ef_next, q);
            return q;
        }

        private Complex[] SVk(ref Complex[,] KVi, ref Complex[,] ef, int q)
        {
            int column = q + Q;

            // SUM(j=-Q,Q) (Km,q-j)*(Ef,q+j)  
            int rBegin = 0, rEnd = 0;
            // These bounds keep column - j inside 0..2Q. For example, with Q = 2 and q = -1,
            // column = 1, j runs -2..1, and column - j runs 3..0.
            if (q < 0)
            {
                rBegin = -Q;
                rEnd = column;
            }
            else
            {
                rBegin = q - Q;
                rEnd = Q;
            }
            Complex[] SumV = new Complex[currentRadialVectorLen];
            Complex[] KVi_column, Ef_column;
            for (int j = rBegin; j <= rEnd; j++)
            {
                // find the Km,q-j
                KVi_column = MM.ColumnOf(ref KVi, j + Q);
                // find (Ef,q+j)  
                Ef_column = MM.ColumnOf(ref ef, column-j);
                // find their (Km,q-j)*(Ef,q+j)  
                SumV = MM.Add(SumV, MM.MultEbyE(ref KVi_column, ref Ef_column));
            }
 
            // computation of SUM(j=-Q,Q) (K0,q-j)*(Ef,q-j) - (K0,q,j)*(Ef,q,j)   
            KVi_column = MM.ColumnOf(ref KVi, Q);
            Ef_column = MM.ColumnOf(ref ef, column);
            Complex[] KVi_Ef = MM.MultEbyE(ref KVi_column, ref Ef_column);
            // This removes the j = 0 self-term from the coupling sum before the sum is doubled.
            SumV = MM.Sub(ref SumV, ref KVi_Ef);
          
            // multiplication by 2.0 for the matrix SUM(j=-Q,Q) (Kmqj)*(F(mqj) 
            // calculation of all m of the SUM(j=-Q,Q) (K0,q-j)*(Ef,q-j) - (K0,q,j)*(Ef,q,j) 
            // results in COL vector for fixed q-th row
            SumV = MM.Mult(ref SumV, 2.0);
            return SumV; // complex COL vector
        }

        private Complex[,] Construction(ref Complex[,] ef, int Qq, ref double[] AngleVector)
        {
            Complex[,] Transverse = new Complex[currentRadialVectorLen, AngleVectorLen];
            Complex ItemC;
            for (int k = 0; k < AngleVectorLen; k++)
            {
                for (int m = 0; m < currentRadialVectorLen; m++)
                {
                    for (int n = -Qq; n <= Qq; n++)
                    {
                        // Mode n carries exp(-i*n*theta). The sum over n = -Qq..Qq rebuilds the
                        // field at angle AngleVector[k].
                        ItemC = ef[m, n + Qq] * CM.Exp(CM.i * (-n) * AngleVector[k]);
                        Transverse[m, k] = Transverse[m, k] + ItemC; // This evaluates complex COL vector
                    }
                }
            }
            return Transverse;
        }

        /// <summary>
        /// Tridiagonal algorithm
        /// Source is [26], On Page 40 - 42.
        /// </summary>
        /// <param name="bb"></param>
        /// <param name="d"></param>
        /// <param name="RE"></param>
        /// <param name="g"></param>
        /// <returns></returns>
        private Complex[] Tridiagonal(ref Complex[] bb, ref Complex[] d, ref Complex[] RE, Complex g)
        {
            Complex[] P = new Complex[RE.Length];
            Complex[] Q = new Complex[RE.Length];

            int N = currentRadialVectorLen - 1;
            // The forward sweep starts at row 1, so P and Q begin at index 2. RE[0] keeps its
            // incoming value.
            P[2] = -c[1] / bb[1];
            Q[2] = d[1] / bb[1];

            Complex temp = new Complex(0, 0);
            for (int j = 2; j <= N - 1; j++)
            {
                temp = bb[j] + a[j] * P[j];
                P[j + 1] = -c[j] / temp;
                Q[j + 1] = (d[j] - a[j] * Q[j]) / temp;
            }

            // This closes the sweep with the boundary ratio g, so row N follows row N-1 instead of
            // being fixed.
            RE[N - 1] = Q[N] / (1.0 - g * P[N]);

            for (int j = N - 2; j >= 1; j--)
            {
                RE[j] = P[j + 1] * RE[j + 1] + Q[j + 1];
            }

            // The outermost sample is tied to its neighbour by g and is not solved directly.
            RE[N] = g * RE[N - 1];
            return RE;
        }


        /// <summary>
        /// This method computes the first half of the propagated field using the Fourier-finite difference method
        /// </summary>
        /// <param name="InputField"></param>
        /// <param name="ko"></param>
        /// <param name="delta"></param>
        /// <param name="no"></param>
        /// <param name="delta_z"></param>
        /// <param name="alpha"></param>
        /// <returns></returns>
        private Complex[,] propagateFor1stHalfStep(Complex[,] InputField, double ko, double delta, double no, double delta_z, double alpha)
        {
            int Length = InputField.GetLength(0) - 1;
            int Width = InputField.GetLength(1) - 1;
            double In_delta = 0.0;
            Complex T1, T2;
            Complex[] PP = new Complex[Length + 1];
            Complex[] QQ = new Complex[Length + 1];
            Complex[,] K = new Complex[Length + 1, Width + 1];
            Complex[,] B = new Complex[Length + 1, Width + 1];
            Complex[,] F = new Complex[Length + 1, Width + 1];

            double c1 = 0.5 * Math.Pow((ko * delta), 2);
            double c2 = 4.0 * ko * no * delta * delta / delta_z;

            for (int i = 1; i < Length; i++)
            {
                for (int j = 1; j < Width; j++)
                {
                    if (Cn2 > 0)
                        In_delta = Math.Pow(IndexDistributionONE[i, j], 2) - no * no;
                    else In_delta = 0.0;
                    // K and B are the implicit and explicit diagonal terms. The off-diagonals are
                    // 1, which is why the sweep below divides only by K - PP.
                    K[i, j] = 2.0 - c1 * In_delta + CM.i * (c2 + alpha);
                    B[i, j] = -2.0 + c1 * In_delta + CM.i * (c2 - alpha);
                    F[i, j] = InputField[i, j - 1] + B[i, j] * InputField[i, j] + InputField[i, j + 1];
                }
            }

            for (int j = 1; j < Width; j++)
            {
                // This is the same outgoing-ratio boundary as in step. The ratio of the two edge
                // samples is used only when the field decays toward the edge and the divisor is
                // nonzero. Otherwise it is 1.
                if (CM.Magnitude(InputField[1, j]) < CM.Magnitude(InputField[2, j]) && CM.Magnitude(InputField[2, j]) > 0) T1 = InputField[1, j] / InputField[2, j];
                else
                {
                    T1 = new Complex(1, 0);
                }

                if (CM.Magnitude(InputField[Length - 1, j]) < CM.Magnitude(InputField[Length - 2, j]) && CM.Magnitude(InputField[Length - 2, j]) > 0) T2 = InputField[Length - 1, j] / InputField[Length - 2, j];
                else
                {
                    T2 = new Complex(1, 0);
                }

                PP[1] = 1.0 / (K[1, j] - T1);
                QQ[1] = F[1, j] * PP[1];

                for (int i = 2; i < Length; i++)
                {
                    PP[i] = 1.0 / (K[i, j] - PP[i - 1]);
                    QQ[i] = (F[i, j] + QQ[i - 1]) * PP[i];
                }

                // The last interior sample takes the outer boundary ratio, x[Length] = T2 x[Length - 1].
                InputField[Length - 1, j] = QQ[Length - 1] / (1.0 - T2 * PP[Length - 1]);

                for (int i = Length - 2; i > 0; i--)
                {
                    InputField[i, j] = PP[i] * InputField[i + 1, j] + QQ[i];
                }

                // The edge samples are set last from the solved interior, using the boundary
                // ratios.
                InputField[0, j] = T1 * InputField[1, j];
                InputField[Length, j] = T2 * InputField[Length - 1, j];
            }

            return InputField;
        }

        /// <summary>
        /// This method computes the second half of the propagated field using the Fourier-finite difference method
        /// </summary>
        /// <param name="InputField"></param>
        /// <param name="ko"></param>
        /// <param name="delta"></param>
        /// <param name="no"></param>
        /// <param name="delta_z"></param>
        /// <param name="alpha"></param>
        /// <returns></returns>
        private Complex[,] propagateFor2ndHalfStep(Complex[,] InputField, double ko, double delta, double no, double delta_z, double alpha)
        {
            int Length = InputField.GetLength(0) - 1;
            int Width = InputField.GetLength(1) - 1;
            double In_delta = 0.0;
            Complex T1, T2;
            Complex[] PP = new Complex[Length + 1];
            Complex[] QQ = new Complex[Length + 1];

            Complex [,] K = new Complex[Length + 1, Width + 1];
            Complex[,] B = new Complex[Length + 1, Width + 1];
            Complex[,] F = new Complex[Length + 1, Width + 1];

            double c1 = 0.5 * Math.Pow((ko * delta), 2);
            double c2 = 4.0 * ko * no * delta * delta / delta_z;

            for (int j = 1; j < Width; j++)
            {
                for (int i = 1; i < Length; i++)
                {
                    if (Cn2 > 0)
                        In_delta = Math.Pow(IndexDistributionONE[i, j], 2) - no * no;
                    else In_delta = 0.0;
                    K[i, j] = 2.0 - c1 * In_delta + CM.i * (c2 + alpha);
                    B[i, j] = -2.0 + c1 * In_delta + CM.i * (c2 - alpha);
                    F[i, j] = InputField[i - 1, j] + B[i, j] * InputField[i, j] + InputField[i + 1, j];
                }
            }

            for (int i = 1; i < Length; i++)
            {
                // This mirrors the first half step with the roles of rows and columns exchanged.
                if (CM.Magnitude(InputField[i, 1]) < CM.Magnitude(InputField[i, 2]) && CM.Magnitude(InputField[i, 2]) > 0) T1 = InputField[i, 1] / InputField[i, 2];
                else
                {
                    T1 = new Complex(1, 0);
                }

                if (CM.Magnitude(InputField[i, Width - 1]) < CM.Magnitude(InputField[i, Width - 2]) && CM.Magnitude(InputField[i, Width - 2]) > 0) T2 = InputField[i, Width - 1] / InputField[i, Width - 2];
                else
                {
                    T2 = new Complex(1, 0);
                }

                PP[1] = 1.0 / (K[i, 1] - T1);
                QQ[1] = F[i, 1] * PP[1];
                for (int j = 2; j < Width; j++)
                {
                    PP[j] = 1.0 / (K[i, j] - PP[j - 1]);
                    QQ[j] = (F[i, j] + QQ[j - 1]) * PP[j];
                }

                InputField[i, Width - 1] = QQ[Width - 1] / (1.0 - T2 * PP[Width - 1]);
                for (int j = Width - 2; j > 0; j--)
                {
                    InputField[i, j] = PP[j] * InputField[i, j + 1] + QQ[j];
                }

                InputField[i, 0] = T1 * InputField[i, 1];
                InputField[i, Width] = T2 * InputField[i, Width - 1];  //T_width(i+1)
            }

            return InputField;
        }

        /// <summary>
        /// This method computes the propagated field using the Fresnel diffraction integral. It leverages the Meta.Numerics library
        /// and implements multi-threading for faster execution.
        /// </summary>
        /// <param name="InputField"></param>
        /// <param name="RadialVector"></param>
        /// <param name="RadialVectorAtTarget"></param>
        /// <param name="wavelength"></param>
        /// <param name="airLoss"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public double[,] Fresnel(ref Complex[,] InputField, ref double[] RadialVector, ref double[] RadialVectorAtTarget, double wavelength, double airLoss, double z)
        {
            RadialVectorLenAtTarget = RadialVectorAtTarget.Length;
            RadialVectorLen = RadialVector.Length;
            OutField = new double[2 * RadialVectorLenAtTarget - 1, 2 * RadialVectorLenAtTarget - 1];

            // DELTAr is equal in both the target and source planes in the Fresnel integral
            Xo_coord = 0; // the x coordinate at the target plane
            delta = RadialVector[1];
            Max_RadiusAtTarget = RadialVectorLenAtTarget * delta;
            Max_Radius = RadialVectorLen * delta;
            Z = z;
            Wavelength = wavelength;
            ko = 2 * Math.PI / Wavelength;
            AirLoss = airLoss;
            Input_Field = InputField;

            // Create and run the task list
            Task<int>[] fresnelTask = new Task<int>[2*RadialVectorLenAtTarget-1];
            Func<Object, int> fresnelTaskDescription = new Func<Object, int>(FresnelIntegral);
            // Xo and Xo_coord are shared fields read by every task. WaitAll must finish before the
            // next row changes them, otherwise tasks would mix rows.
            for (Xo = 0; Xo < 2 * RadialVectorLenAtTarget - 1; Xo++)
            {
                Xo_coord = -Max_RadiusAtTarget + Xo * delta;
                for (int Yo = 0; Yo < 2 * RadialVectorLenAtTarget - 1; Yo++)
                {
                    fresnelTask[Yo] = Task<int>.Factory.StartNew(fresnelTaskDescription, Yo);
                }
                Task.WaitAll(fresnelTask);
            }
            return OutField;
        }

        /// <summary>
        /// This method evaluates the diaffraction integral.
        /// </summary>
        /// <param name="objectParam"></param>
        /// <returns></returns>
        private int FresnelIntegral(Object objectParam)
        {
            int Yo = (int)objectParam;
            double Xi = 0.0;
            double Yi = 0.0;
            Complex ITerm = new Complex(0, 0);
            Complex IFresnelIntegral = new Complex(0, 0);
            Complex tPrefix = new Complex(0.0, -ko);
            // Target y runs downward from +Max_RadiusAtTarget, and source y at 1021 does the same,
            // so the two axes match.
            double Yo_coord = Max_RadiusAtTarget - Yo * delta;

            for (int m = 0; m < 2 * RadialVectorLen - 1; m++)
            {
                Xi = -Max_Radius + m * delta;
                for (int n = 0; n < 2 * RadialVectorLen - 1; n++)
                {
                    // Zero samples add nothing, so they are skipped to save the exponential.
                    if (Input_Field[m, n].Re == 0 && Input_Field[m, n].Im == 0)
                    {
                        // do nothing
                    }
                    else
                    {
                        Yi = Max_Radius - n * delta;
                        // This is the paraxial expansion of the path length, z*(1 + ((dx/z)^2 +
                        // (dy/z)^2)/2), multiplied by -i*ko.
                        ITerm = tPrefix * Z * (1 + 0.5 * (Math.Pow((Xo_coord - Xi) / Z, 2) + Math.Pow((Yo_coord - Yi) / Z, 2)));
                        IFresnelIntegral = IFresnelIntegral + Input_Field[m, n] * CM.Exp(ITerm) * delta * delta;
                    }
                }
            }
            // This applies amplitude loss exp(-AirLoss*Z) and the 1/(i*lambda*z) Fresnel
            // prefactor. AirLoss must already be in per-unit-length units matching Z.
            IFresnelIntegral = Math.Exp(-1 * AirLoss * Z) * IFresnelIntegral / (CM.i * Wavelength * Z);
            double Propagate = CM.Intensity(IFresnelIntegral);
            // Each task writes only its own Yo entry in the row Xo, so the parallel writes do not
            // overlap.
            OutField[Xo, Yo] = Propagate;
            return Yo;
        }
    }
}
