/*
 * Provides static arithmetic for Meta.Numerics Complex and double vectors and matrices. It also
 * has routines that integrate power over a sampled field, resample between a radius-by-angle grid
 * and a square Cartesian grid, build a random screen and run 2D Fourier transforms. Overloads
 * either return a new array or write into a caller-supplied ref result that must already be large
 * enough. FFT_pp and iFFT_pp store their input in the static Matrix1 field, run one task per index
 * for a first pass, wait, then run the second pass, transforming that array in place. Delta_n
 * chains the random, FFT, scaling and min/max helpers.
 */
using System;


using System.Windows.Forms;

using System.Threading.Tasks;   //multi-core

using Meta.Numerics;
using Meta.Numerics.Statistics;
using Meta.Numerics.Statistics.Distributions;
using Meta.Numerics.SignalProcessing;

namespace WindowsFormsApplication1
{
    static class MM
    {
        /// <summary>
        /// Shared working array for FFT_pp, iFFT_pp and their four task workers. Each entry method
        /// assigns it before starting tasks and returns it afterwards, so only one of those calls
        /// may run at a time; otherwise the workers of one call would operate on the other's
        /// matrix.
        /// </summary>
        static Complex[,] Matrix1;

        /// <summary>
        /// Scales the X and Y components of exactly 91 entries by Multiplier. Because the count is
        /// fixed, Vector1 must hold at least 91 elements, and any entries beyond the 91st are left
        /// out of the new array.
        /// </summary>
        public static Hex_Coordinate[] Mult(Hex_Coordinate[] Vector1, double Multiplier)
        {
            Hex_Coordinate[] totalArray = new Hex_Coordinate[91];

            for (int i = 0; i < 91; i++)
            {
                totalArray[i].Xc = Vector1[i].Xc * Multiplier;
                totalArray[i].Yc = Vector1[i].Yc * Multiplier;
            }
            return totalArray;
        } //end of Mult

        /// <summary>
        /// Adds element by element over the overlap of the two inputs: rows and columns are each
        /// the smaller of the two sizes, so 4x3 plus 3x5 covers 3x3. MatrixResult must already be
        /// at least that large, and cells outside the overlap keep whatever they held.
        /// </summary>
        public static void Add(ref Complex[,] Matrix1, ref Complex[,] Matrix2, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);
            if (Matrix2.GetLength(0) < Matrix1.GetLength(0))
                row = Matrix2.GetLength(0);

            int col = Matrix1.GetLength(1);
            if (Matrix2.GetLength(1) < Matrix1.GetLength(1))
                col = Matrix2.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] + Matrix2[i, j];
                }
            }
        } //end of Add()

        /// <summary>
        /// Uses the same overlap rule as the void overload but allocates the result at exactly the
        /// overlap size, so 4x3 plus 3x5 returns a 3x3 matrix.
        /// </summary>
        public static Complex[,] Add(ref Complex[,] Matrix1, ref Complex[,] Matrix2)
        {
            int row = Matrix1.GetLength(0);
            if (Matrix2.GetLength(0) < Matrix1.GetLength(0))
                row = Matrix2.GetLength(0);

            int col = Matrix1.GetLength(1);
            if (Matrix2.GetLength(1) < Matrix1.GetLength(1))
                col = Matrix2.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] + Matrix2[i, j];
                }
            }
            return MatrixResult;
        } //end of Add()

        /// <summary>
        /// Mixed overload: each real entry of Matrix2 adds to the real part of the matching complex
        /// entry. The result is sized to the overlap of the two inputs.
        /// </summary>
        public static Complex[,] Add(Complex[,] Matrix1, double[,] Matrix2)
        {
            int row = Matrix1.GetLength(0);
            if (Matrix2.GetLength(0) < Matrix1.GetLength(0))
                row = Matrix2.GetLength(0);

            int col = Matrix1.GetLength(1);
            if (Matrix2.GetLength(1) < Matrix1.GetLength(1))
                col = Matrix2.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] + Matrix2[i, j];
                }
            }
            return MatrixResult;
        } //end of Add()

        /// <summary>
        /// Real counterpart of the overlap-sized sum; each dimension of the result is the smaller
        /// of the two input dimensions.
        /// </summary>
        public static double[,] Add(ref double[,] Matrix1, ref double[,] Matrix2)
        {
            int row = Matrix1.GetLength(0);
            if (Matrix2.GetLength(0) < Matrix1.GetLength(0))
                row = Matrix2.GetLength(0);

            int col = Matrix1.GetLength(1);
            if (Matrix2.GetLength(1) < Matrix1.GetLength(1))
                col = Matrix2.GetLength(1);

            double[,] MatrixResult = new double[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] + Matrix2[i, j];
                }
            }
            return MatrixResult;
        } //end of Add()

        /// <summary>
        /// Adds the integer constant to every entry and returns a new matrix with Matrix1's shape;
        /// the int is widened to double before each sum.
        /// </summary>
        public static double[,] Add(ref double[,] Matrix1, int numberToAdd)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            double[,] MatrixResult = new double[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] + numberToAdd;
                }
            }
            return MatrixResult;
        } //end of Add()


        /// <summary>
        /// Real-constant counterpart of the previous overload; Matrix1 itself is left unchanged
        /// even though it is passed by ref.
        /// </summary>
        public static double[,] Add(ref double[,] Matrix1, double numberToAdd)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            double[,] MatrixResult = new double[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] + numberToAdd;
                }
            }
            return MatrixResult;
        } //end of Add()


        /// <summary>
        /// Adds elements over the shorter of the two lengths, so lengths 5 and 3 give a 3-element
        /// result.
        /// </summary>
        public static Complex[] Add(Complex[] Vector1, Complex[] Vector2)
        {
            int dimen = Vector1.Length;
            if (Vector1.Length > Vector2.Length)
                dimen = Vector2.Length;
            Complex[] vectorResult = new Complex[dimen];
            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = Vector1[i] + Vector2[i];
            }
            return vectorResult;
        }

        /// <summary>
        /// Subtracts Vector2 from Vector1 over the shorter length into a new array. The ref
        /// modifiers leave both inputs as they were.
        /// </summary>
        public static Complex[] Sub(ref Complex[] Vector1, ref Complex[] Vector2)
        {
            int dimen = Vector1.Length;
            if (Vector1.Length > Vector2.Length)
                dimen = Vector2.Length;
            Complex[] vectorResult = new Complex[dimen];
            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = Vector1[i] - Vector2[i];
            }
            return vectorResult;
        }

        public static Complex[] Sub(Complex[] Vector1, Complex[] Vector2)
        {
            int dimen = Vector1.Length;
            if (Vector1.Length > Vector2.Length)
                dimen = Vector2.Length;
            Complex[] vectorResult = new Complex[dimen];
            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = Vector1[i] - Vector2[i];
            }
            return vectorResult;
        }

        /// <summary>
        /// Real counterpart of the clipped difference; lengths 4 and 6 give a 4-element result.
        /// </summary>
        public static double[] Sub(ref double[] Vector1, ref double[] Vector2)
        {
            int dimen = Vector1.Length;
            if (Vector1.Length > Vector2.Length)
                dimen = Vector2.Length;
            double[] vectorResult = new double[dimen];
            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = Vector1[i] - Vector2[i];
            }
            return vectorResult;
        }

        public static double[] Sub(double[] Vector1, double[] Vector2)
        {
            int dimen = Vector1.Length;
            if (Vector1.Length > Vector2.Length)
                dimen = Vector2.Length;
            double[] vectorResult = new double[dimen];
            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = Vector1[i] - Vector2[i];
            }
            return vectorResult;
        }

        /// <summary>
        /// Same overlap-sized sum with the operand types swapped: the real matrix comes first and
        /// the complex one second.
        /// </summary>
        public static Complex[,] Add(double[,] Matrix1, Complex[,] Matrix2)
        {
            int row = Matrix1.GetLength(0);
            if (Matrix2.GetLength(0) < Matrix1.GetLength(0))
                row = Matrix2.GetLength(0);

            int col = Matrix1.GetLength(1);
            if (Matrix2.GetLength(1) < Matrix1.GetLength(1))
                col = Matrix2.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] + Matrix2[i, j];
                }
            }
            return MatrixResult;
        } //end of Add()

        /// <summary>
        /// Adds a real constant to each entry and writes into MatrixResult. Here the overlap is
        /// taken between Matrix1 and the result array, so a smaller MatrixResult simply receives
        /// fewer cells.
        /// </summary>
        public static void Add(ref Complex[,] Matrix1, ref double NumberToAdd, ref Complex[,] MatrixResult)
        {
            Complex BigNumber = Convert.ToDouble(NumberToAdd);
            int row = Matrix1.GetLength(0);
            if (MatrixResult.GetLength(0) < Matrix1.GetLength(0))
                row = MatrixResult.GetLength(0);

            int col = Matrix1.GetLength(1);
            if (MatrixResult.GetLength(1) < Matrix1.GetLength(1))
                col = MatrixResult.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] + BigNumber;
                }
            }
        } //end of Add()

        /// <summary>
        /// Returns a new vector with NumberToAdd added to each entry; an empty input gives an empty
        /// result.
        /// </summary>
        public static double[] Add(ref double[] Vector1, double NumberToAdd)
        {
            int dimen = Vector1.Length;
            double[] resultVector = new double[dimen];

            for (int i = 0; i < dimen; i++)
            {
                resultVector[i] = Vector1[i] + NumberToAdd;
            }
            return resultVector;
        }

        /// <summary>
        /// Element sum clipped to the shorter input length; for example, lengths 3 and 7 give 3
        /// entries.
        /// </summary>
        public static double[] Add(ref double[] Vector1, ref double[] Vector2)
        {
            int dimen = Vector1.Length;
            if (Vector2.Length < Vector1.Length)
                dimen = Vector2.Length;
            double[] resultVector = new double[dimen];

            for (int i = 0; i < dimen; i++)
            {
                resultVector[i] = Vector1[i] + Vector2[i];
            }
            return resultVector;
        }

        public static double[] Add(double[] Vector1, double[] Vector2)
        {
            int dimen = Vector1.Length;
            if (Vector2.Length < Vector1.Length)
                dimen = Vector2.Length;
            double[] resultVector = new double[dimen];

            for (int i = 0; i < dimen; i++)
            {
                resultVector[i] = Vector1[i] + Vector2[i];
            }
            return resultVector;
        }

        /// <summary>
        /// Adds one complex constant to every real entry, promoting the result to a Complex matrix
        /// of the same shape.
        /// </summary>
        public static Complex[,] Add(ref double[,] Matrix1, Complex NumberToAdd)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] + NumberToAdd;
                }
            }
            return MatrixResult;
        } //end of Add()


        /// <summary>
        /// Subtracts Matrix2 from Matrix1 over their overlapping rows and columns and writes into
        /// MatrixResult, which must cover that overlap. Cells outside the overlap are left as they
        /// were.
        /// </summary>
        public static void Sub(ref Complex[,] Matrix1, ref Complex[,] Matrix2, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);
            if (Matrix2.GetLength(0) < Matrix1.GetLength(0))
                row = Matrix2.GetLength(0);
            
            int col = Matrix1.GetLength(1);
            if (Matrix2.GetLength(1) < Matrix1.GetLength(1))
                col = Matrix2.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] - Matrix2[i, j];
                }
            }
        } //end of Sub()

        /// <summary>
        /// Allocating form of the overlap difference; the result takes the smaller row count and
        /// the smaller column count of the two inputs.
        /// </summary>
        public static Complex[,] Sub(ref Complex[,] Matrix1, ref Complex[,] Matrix2)
        {
            int row = Matrix1.GetLength(0);
            if(Matrix2.GetLength(0) < Matrix1.GetLength(0))
                row = Matrix2.GetLength(0);

            int col = Matrix1.GetLength(1);
            if(Matrix2.GetLength(1) < Matrix1.GetLength(1))
                col = Matrix2.GetLength(1);

            Complex[,] MatrixResult = new Complex[row,col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] - Matrix2[i, j];
                }
            }
            return MatrixResult;
        } //end of Sub()

        /// <summary>
        /// Here Matrix2 is the destination, not an operand. Each of its cells inside the overlap
        /// receives Matrix1 minus the constant, and its previous contents there are overwritten.
        /// </summary>
        public static void Sub(ref Complex[,] Matrix1, double NumberToSubtract, ref Complex[,] Matrix2)
        {
            Complex BigNumber = Convert.ToDouble(NumberToSubtract);

            int row = Matrix1.GetLength(0);
            if (Matrix2.GetLength(0) < Matrix1.GetLength(0))
                row = Matrix2.GetLength(0);

            int col = Matrix1.GetLength(1);
            if (Matrix2.GetLength(1) < Matrix1.GetLength(1))
                col = Matrix2.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    Matrix2[i, j] = Matrix1[i, j] - BigNumber;
                }
            }
        } //end of Sub()

        /// <summary>
        /// Subtracts a complex constant from every real entry and returns a Complex matrix of the
        /// same shape; the local named Matrix2 is the new result.
        /// </summary>
        public static Complex[,] Sub(ref double[,] Matrix1, Complex NumberToSubtract)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] Matrix2 = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    Matrix2[i, j] = Matrix1[i, j] - NumberToSubtract;
                }
            }
            return Matrix2;
        } //end of Sub()

        /// <summary>
        /// Real counterpart that returns a new double matrix; Delta_n uses it to shift its screen
        /// by a constant.
        /// </summary>
        public static double[,] Sub(ref double[,] Matrix1, double NumberToSubtract)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            double[,] Matrix2 = new double[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    Matrix2[i, j] = Matrix1[i, j] - NumberToSubtract;
                }
            }
            return Matrix2;
        } //end of Sub()


        /// <summary>
        /// Element-by-element product over the overlap of the two inputs, written into
        /// MatrixResult. This is not a matrix product; the Mult overloads below do that.
        /// </summary>
        public static void MultEbyE(ref Complex[,] Matrix1, ref Complex[,] Matrix2, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);
            if (Matrix2.GetLength(0) < Matrix1.GetLength(0))
                row = Matrix2.GetLength(0);
            
            int col = Matrix1.GetLength(1);
            if (Matrix2.GetLength(1) < Matrix1.GetLength(1))
                col = Matrix2.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * Matrix2[i, j];
                }
            }
        } //end MultEbyE()

        /// <summary>
        /// Takes the shape from Matrix1 only. Matrix2 must be at least as large in both dimensions,
        /// or indexing it throws an IndexOutOfRangeException.
        /// </summary>
        public static Complex[,] MultEbyE(Complex[,] Matrix1, double[,] Matrix2)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row,col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * Matrix2[i, j];
                }
            }
            return MatrixResult;
        } //end MultEbyE()

        /// <summary>
        /// Complex-by-complex element product sized by Matrix1, with the same requirement that
        /// Matrix2 be at least as large.
        /// </summary>
        public static Complex[,] MultEbyE(Complex[,] Matrix1, Complex[,] Matrix2)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * Matrix2[i, j];
                }
            }
            return MatrixResult;
        } //end MultEbyE()

        /// <summary>
        /// Same element product with the real matrix first; sizing follows Matrix1.
        /// </summary>
        public static Complex[,] MultEbyE(double[,] Matrix1, Complex[,] Matrix2)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * Matrix2[i, j];
                }
            }
            return MatrixResult;
        }


        //Mult() matrices times number
        public static Complex[,] Mult(Complex NumberToMultiplyBy, double[,] Matrix1)
        {
            // Scales each real entry by a complex constant, so every output entry lies along the
            // constant's direction in the complex plane, or the opposite direction for negative
            // entries.
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = NumberToMultiplyBy * Matrix1[i, j];
                }
            }
            return MatrixResult;
        } //end Mult()

        /// <summary>
        /// Argument-order twin of the previous overload; both return NumberToMultiplyBy times each
        /// entry.
        /// </summary>
        public static Complex[,] Mult(double[,] Matrix1, Complex NumberToMultiplyBy)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = NumberToMultiplyBy * Matrix1[i, j];
                }
            }
            return MatrixResult;
        } //end Mult()

        /// <summary>
        /// Writes the scaled matrix into MatrixResult, which must be at least Matrix1's size.
        /// Passing the same array as input and output scales it in place, because each cell is read
        /// before it is written at the same index.
        /// </summary>
        public static void Mult(ref Complex[,] Matrix1, Complex NumberToMult, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * NumberToMult;
                }
            }
        } //end Mult()

        public static Complex[,] Mult(Complex[,] Matrix1, Complex NumberToMult)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * NumberToMult;
                }
            }
            return MatrixResult;
        } //end Mult()


        /// <summary>
        /// Real-scalar versions: this overload and the next two produce the same result and differ
        /// only in argument order and ref passing.
        /// </summary>
        public static Complex[,] Mult(Complex[,] Matrix1, double NumberToMult)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * NumberToMult;
                }
            }
            return MatrixResult;
        } //end Mult()

        public static Complex[,] Mult(ref Complex[,] Matrix1, double NumberToMult)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * NumberToMult;
                }
            }
            return MatrixResult;
        } //end Mult()

        public static Complex[,] Mult(double NumberToMult, ref Complex[,] Matrix1)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * NumberToMult;
                }
            }
            return MatrixResult;
        } //end Mult()


        /// <summary>
        /// GetLength(0) on a one-dimensional array equals its Length, so the result has one entry
        /// per input entry.
        /// </summary>
        public static Complex[] Mult(double NumberToMult, Complex[] Vector)
        {
            int dimen = Vector.GetLength(0);
            Complex[] VectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector[i] * NumberToMult;
            }
            return VectorResult;
        } //end Mult()


        /// <summary>
        /// Writes into ArrayResult, which must be at least as long as Vector1. The same array may
        /// be passed as both input and output.
        /// </summary>
        public static void Mult(ref Complex[] Vector1, Complex NumberToMult, ref Complex[] ArrayResult)
        {
            int dimen = Vector1.Length;

            for (int i = 0; i < dimen; i++)
            {
                ArrayResult[i] = Vector1[i] * NumberToMult;
            }
        } //end Mult()
        public static Complex[] Mult(Complex[] Vector1, Complex NumberToMult)
        {
            int dimen = Vector1.Length;
            Complex[] ArrayResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                ArrayResult[i] = Vector1[i] * NumberToMult;
            }
            return ArrayResult;
        } //end Mult()


        /// <summary>
        /// Operand order in the signature makes no difference; each output is computed as entry
        /// times constant, like the neighbouring overloads.
        /// </summary>
        public static Complex[] Mult(Complex NumberToMult, Complex[] Vector1)
        {
            int dimen = Vector1.Length;
            Complex[] ArrayResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                ArrayResult[i] = Vector1[i] * NumberToMult;
            }
            return ArrayResult;
        } //end Mult()


        /// <summary>
        /// Promotes a real vector to Complex by multiplying each entry by the complex constant.
        /// </summary>
        public static Complex[] Mult(Complex NumberToMult, double[] Vector1)
        {
            int dimen = Vector1.Length;
            Complex[] vectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = Vector1[i] * NumberToMult;
            }
            return vectorResult;
        } //end Mult()


        public static Complex[] Mult(double[] Vector1, Complex NumberToMult)
        {
            int dimen = Vector1.Length;
            Complex[] vectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = Vector1[i] * NumberToMult;
            }
            return vectorResult;
        } //end Mult()


        /// <summary>
        /// Returns a new scaled copy; Vector1 itself is not modified even though it is passed by
        /// ref.
        /// </summary>
        public static double[] Mult(ref double[] Vector1, double NumberToMult)
        {
            int dimen = Vector1.Length;
            double[] ArrayResult = new double[dimen];

            for (int i = 0; i < dimen; i++)
            {
                ArrayResult[i] = Vector1[i] * NumberToMult;
            }
            return ArrayResult;
        } //end Mult()


        public static double[] Mult(double[] Vector1, double NumberToMult)
        {
            int dimen = Vector1.Length;
            double[] ArrayResult = new double[dimen];

            for (int i = 0; i < dimen; i++)
            {
                ArrayResult[i] = Vector1[i] * NumberToMult;
            }
            return ArrayResult;
        } //end Mult()


        /// <summary>
        /// Real-scalar form that writes into MatrixResult, which must have at least Matrix1's rows
        /// and columns.
        /// </summary>
        public static void Mult(ref Complex[,] Matrix1, double NumberToMult, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * NumberToMult;
                }
            }
        } //end Mult()

        /// <summary>
        /// Multiplies a real matrix by a real constant into a newly allocated matrix of the same
        /// shape.
        /// </summary>
        public static double[,] Mult(ref double[,] Matrix1, double NumberToMult)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            double[,] MatrixResult = new double[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * NumberToMult;
                }
            }
            return MatrixResult;
        } //end Mult()

        public static double[,] Mult(double[,] Matrix1, double NumberToMult)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            double[,] MatrixResult = new double[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] * NumberToMult;
                }
            }
            return MatrixResult;
        } //end Mult()


        /// <summary>
        /// Out-parameter version for a real factor; VectorResult must be at least as long as
        /// Vector1.
        /// </summary>
        public static void Mult(ref Complex[] Vector1, double NumberToMult, ref Complex[] VectorResult)
        {
            int dimen = Vector1.Length;

            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] * NumberToMult;
            }
        } //end Mult()

        /// <summary>
        /// Integer-factor overloads: the int is widened before each multiplication, and the result
        /// is a new array the length of Vector1.
        /// </summary>
        public static Complex[] Mult(Complex[] Vector1, int NumberToMult)
        {
            int dimen = Vector1.Length;
            Complex[] ArrayResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                ArrayResult[i] = Vector1[i] * NumberToMult;
            }
            return ArrayResult;
        } //end Mult()

        public static double[] Mult(double[] Vector1, int NumberToMult)
        {
            int dimen = Vector1.Length;
            double[] ArrayResult = new double[dimen];

            for (int i = 0; i < dimen; i++)
            {
                ArrayResult[i] = Vector1[i] * NumberToMult;
            }
            return ArrayResult;
        } //end Mult()

        public static Complex[] Mult(int NumberToMult, Complex[] Vector1)
        {
            int dimen = Vector1.Length;
            Complex[] ArrayResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                ArrayResult[i] = Vector1[i] * NumberToMult;
            }
            return ArrayResult;
        } //end Mult()


        /// <summary>
        /// Computes a true matrix product, where MatrixResult[i,j] is the sum over k of
        /// Matrix1[i,k]*Matrix2[k,j]. Matrix2 must have at least col1 rows, and MatrixResult at
        /// least row1 by col2 cells. For example, 2x3 times 3x4 fills a 2x4 block.
        /// </summary>
        public static void Mult(ref Complex[,] Matrix1, ref Complex[,] Matrix2, ref Complex[,] MatrixResult)
        {
            int row1 = Matrix1.GetLength(0);
            int col1 = Matrix1.GetLength(1);
            int col2 = Matrix2.GetLength(1);
            // Zeroes the target block first because the loop below adds into it. Without this
            // step, stale values in a reused MatrixResult would be added into the product.
            for (int i = 0; i < row1; i++)
            {
                for (int j = 0; j < col2; j++)
                {
                    MatrixResult[i, j] = new Complex(0, 0);
                }
            }
            Complex product_ref = new Complex(0, 0);
            for (int i = 0; i < row1; i++)
            {
                for (int j = 0; j < col2; j++)
                {
                    for (int k = 0; k < col1; k++)
                    {
                        product_ref = Matrix1[i, k] * Matrix2[k, j];
                        MatrixResult[i, j] = MatrixResult[i, j] + product_ref;
                    }
                }
            }
        } //end Mult()


        /// <summary>
        /// Multiplies only the leading square block whose size is the smaller of the two row
        /// counts. With 5xN and 3xM inputs, row is 3 and the result is 3x3, each entry summing k
        /// over 0..2. Both inputs must therefore have at least that many columns.
        /// </summary>
        public static Complex[,] Mult_Unequal(ref Complex[,] Matrix1, ref Complex[,] Matrix2)
        {
            int row = Matrix1.GetLength(0);

            if (Matrix2.GetLength(0) < Matrix1.GetLength(0))
                row = Matrix2.GetLength(0);

            // A newly allocated Complex array holds zero in every cell, so the accumulation below
            // starts from zero without a clearing pass.
            Complex[,] MatrixResult = new Complex[row, row];
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < row; j++)
                {
                    for (int k = 0; k < row; k++)
                    {
                        MatrixResult[i, j] = MatrixResult[i, j] + Matrix1[i, k] * Matrix2[k, j];
                    }
                }
            }
            return MatrixResult;
        } //end Mult_Unequal()


        /// <summary>
        /// Allocating form of the matrix product: the result is row1 x col2, and Matrix2 needs at
        /// least col1 rows. For example, [[1,2]] times [[3],[4]] gives [[11]].
        /// </summary>
        public static Complex[,] Mult(ref Complex[,] Matrix1, ref Complex[,] Matrix2)
        {
            int row1 = Matrix1.GetLength(0);
            int col1 = Matrix1.GetLength(1);
            int col2 = Matrix2.GetLength(1);
            Complex[,] MatrixResult = new Complex[row1, col2];
            // The accumulation below depends on every cell starting at zero, which this loop
            // guarantees.
            for (int i = 0; i < row1; i++)
            {
                for (int j = 0; j < col2; j++)
                {
                    MatrixResult[i, j] = new Complex(0, 0);
                }
            }
            Complex product_ref = new Complex(0, 0);
            for (int i = 0; i < row1; i++)
            {
                for (int j = 0; j < col2; j++)
                {
                    for (int k = 0; k < col1; k++)
                    {
                        product_ref = Matrix1[i, k] * Matrix2[k, j];
                        MatrixResult[i, j] = MatrixResult[i, j] + product_ref;
                    }
                }
            }
            return MatrixResult;
        } //end Mult()



        /// <summary>
        /// Matrix-vector product: entry i is the sum over j of Matrix[i,j]*Vector[j]. The result
        /// has one entry per row, and Vector must hold at least as many entries as Matrix has
        /// columns.
        /// </summary>
        public static Complex[] Mult(ref Complex[,] Matrix, ref Complex[] Vector)
        {
            int col = Matrix.GetLength(1);
            int row = Matrix.GetLength(0);

            Complex[] VectorResult = new Complex[row];
            Complex product = new Complex(0, 0);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    product = Matrix[i, j] * Vector[j];
                    VectorResult[i] = VectorResult[i] + product;
                }
            }
            return VectorResult;

        } //end of Mult()


        /// <summary>
        /// Same product with a real vector; each complex matrix entry is scaled by the matching
        /// real component.
        /// </summary>
        public static Complex[] Mult(ref Complex[,] Matrix, ref double[] Vector)
        {
            int col = Matrix.GetLength(1);
            int row = Matrix.GetLength(0);

            Complex[] VectorResult = new Complex[row];
            Complex product = new Complex(0, 0);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    product = Matrix[i, j] * Vector[j];
                    VectorResult[i] = VectorResult[i] + product;
                }
            }
            return VectorResult;

        } //end of Mult()

        /// <summary>
        /// Real matrix-vector product; for example, [[1,2],[3,4]] times [1,1] gives [3,7].
        /// </summary>
        public static double[] Mult(ref double[,] Matrix, ref double[] Vector)
        {
            int col = Matrix.GetLength(1);
            int row = Matrix.GetLength(0);

            double[] VectorResult = new double[row];
            double product = 0;

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    product = Matrix[i, j] * Vector[j];
                    VectorResult[i] = VectorResult[i] + product;
                }
            }
            return VectorResult;

        } //end of Mult()

        /// <summary>
        /// Real matrix times complex vector; each real coefficient is wrapped as a Complex with
        /// zero imaginary part before multiplying.
        /// </summary>
        public static Complex[] Mult(double[,] Matrix, Complex[] Vector)
        {
            int row = Matrix.GetLength(0);

            int col = Matrix.GetLength(1);

            Complex[] VectorResult = new Complex[row];

            Complex product = new Complex(0,0);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    Complex numberToMultiply = new Complex(Matrix[i, j], 0);
                    product = numberToMultiply * Vector[j];
                    VectorResult[i] = VectorResult[i] + product;
                }
            }
            return VectorResult;

        } //end of Mult()


        //multiply Complex[] by number
        public static Complex[] Mult(Complex[] Vector1, double numberToMult)
        {
            // Scales each complex entry by a real factor into a new array; this overload and the
            // next two give the same result.
            int dimen = Vector1.Length;

            Complex[] vectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = Vector1[i] * numberToMult;
            }
            return vectorResult;
        } //end of Mult()
        
        public static Complex[] Mult(ref Complex[] Vector1, double numberToMult)
        {
            int dimen = Vector1.Length;

            Complex[] vectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = Vector1[i] * numberToMult;
            }
            return vectorResult;
        } //end of Mult()

        public static Complex[] Mult(double numberToMult, ref Complex[] Vector1)
        {
            int dimen = Vector1.Length;

            Complex[] VectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] * numberToMult;
            }
            return VectorResult;
        } //end of Mult()


        //multiply Complex[] by Complex[] (element by element)
        public static void MultEbyE(ref Complex[] Vector1, ref Complex[] Vector2, ref Complex[] VectorResult)
        {
            // Element-by-element product written into VectorResult. The length comes from Vector1,
            // so Vector2 and VectorResult must be at least that long.
            int dimen = Vector1.Length;
            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] * Vector2[i];
            }
        } //end MultEbyE()

        /// <summary>
        /// Allocating element product, sized by Vector1.
        /// </summary>
        public static Complex[] MultEbyE(Complex[] Vector1, Complex[] Vector2)
        {
            int dimen = Vector1.Length;
            Complex[] VectorResult = new Complex[dimen];
            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] * Vector2[i];
            }
            return VectorResult;
        } //end MultEbyE()

        /// <summary>
        /// Unlike its neighbours, this overload sizes the result by Vector2, so Vector1 must be at
        /// least as long as Vector2. Lengths 4 and 3 give a 3-element product.
        /// </summary>
        public static Complex[] MultEbyE(ref Complex[] Vector1, ref Complex[] Vector2)
        {
            int dimen = Vector2.Length;
            Complex[] VectorResult = new Complex[dimen];
            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] * Vector2[i];
            }
            return VectorResult;
        } //end MultEbyE()

        /// <summary>
        /// Real-by-complex element product, sized by the real vector Vector1.
        /// </summary>
        public static Complex[] MultEbyE(double[] Vector1, Complex[] Vector2)
        {
            int dimen = Vector1.Length;
            Complex[] VectorResult = new Complex[dimen];
            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] * Vector2[i];
            }
            return VectorResult;
        } //end MultEbyE()

        /// <summary>
        /// Same computation as the ref MultEbyE overload above, except that the result is sized by
        /// Vector1.
        /// </summary>
        public static Complex[] EbyEMult(ref Complex[] Vector1, ref Complex[] Vector2)
        {
            int dimen = Vector1.Length;
            Complex[] VectorResult = new Complex[dimen];
            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] * Vector2[i];
            }
            return VectorResult;
        } //end EbyEMult()


        //Div() Matrices and Vectors
        public static void Div(ref Complex[,] Matrix1, double NumberToDiv, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] / Convert.ToDouble(NumberToDiv);
                }
            }
        } //end Div()


        /// <summary>
        /// Vector form of the same division by NumberToDiv, writing into VectorResult, which must
        /// be at least as long as Vector1.
        /// </summary>
        public static void Div(ref Complex[] Vector1, double NumberToDiv, ref Complex[] VectorResult)
        {
            int dimen = Vector1.Length;

            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] / Convert.ToDouble(NumberToDiv);
            }
        } //end Div()


        /// <summary>
        /// Element-by-element quotient over Matrix1's shape; Matrix2 and MatrixResult must be at
        /// least that size.
        /// </summary>
        public static void DivEbyE(ref Complex[,] Matrix1, ref Complex[,] Matrix2, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Matrix1[i, j] / Matrix2[i, j];
                }
            }
        } //end DivEbyE()

/// <summary>
/// Divides each complex entry by the matching real entry. The result is sized by Vector1, so
/// Vector2 must be at least as long.
/// </summary>
public static Complex[] DivEbyE(Complex[] Vector1, double[] Vector2)
        {
            int dimen = Vector1.Length;
            Complex[] VectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] / Convert.ToDouble(Vector2[i]);
            }
            return VectorResult;
        } //end DivEbyE()


        /// <summary>
        /// Divides a real vector by a constant into a new array. A zero divisor follows IEEE double
        /// rules: nonzero entries become infinities and zero entries become NaN.
        /// </summary>
        public static double[] Div(ref double[] Vector1, double NumberToDiv)
        {
            int dimen = Vector1.Length;

            double[] vectorResult = new double[dimen];
            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = Vector1[i] / NumberToDiv;
            }
            return vectorResult;
        } //end Div()

        /// <summary>
        /// Complex element quotient written into VectorResult, sized by Vector1.
        /// </summary>
        public static void DivEbyE(ref Complex[] Vector1, ref Complex[] Vector2, ref Complex[] VectorResult)
        {
            int dimen = Vector1.Length;

            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] / Vector2[i];
            }
        } //end DivEbyE()


        public static Complex[] DivEbyE(ref Complex[] Vector1, ref Complex[] Vector2)
        {
            int dimen = Vector1.Length;
            Complex[] VectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] / Vector2[i];
            }
            return VectorResult;
        } //end DivEbyE()

        public static Complex[] DivEbyE(Complex[] Vector1, Complex[] Vector2)
        {
            int dimen = Vector1.Length;
            Complex[] VectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] / Vector2[i];
            }
            return VectorResult;
        } //end DivEbyE()

        /// <summary>
        /// Same as the non-ref complex-by-real element quotient above; the ref modifiers only
        /// change how the arguments are passed.
        /// </summary>
        public static Complex[] DivEbyE(ref Complex[] Vector1, ref double[] Vector2)
        {
            int dimen = Vector1.Length;
            Complex[] VectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = Vector1[i] / Convert.ToDouble(Vector2[i]);
            }
            return VectorResult;
        } //end DivEbyE()

        /// <summary>
        /// Writes Matrix1's transpose into MatrixResult, which must be at least col by row; a 2x3
        /// input needs a 3x2 target. Passing the same array for both would overwrite cells before
        /// they are read.
        /// </summary>
        public static void Transpose(ref Complex[,] Matrix1, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[j, i] = Matrix1[i, j];
                }
            }
        } //end Transpose()


        /// <summary>
        /// Copies column Col into Vector1, which must hold at least as many entries as Matrix1 has
        /// rows. FFT, iFFT and the parallel workers use this to pull out one column at a time.
        /// </summary>
        public static void ColumnOf(ref Complex[,] Matrix1, ref Complex[] Vector1, int Col)
        {
            int row = Matrix1.GetLength(0);

            for (int i = 0; i < row; i++)
            {
                Vector1[i] = Matrix1[i, Col];
            }
        }


        /// <summary>
        /// Allocating form that returns a new array with one entry per row.
        /// </summary>
        public static Complex[] ColumnOf(ref Complex[,] Matrix1, int Col)
        {
            int row = Matrix1.GetLength(0);

            Complex[] Vector1 = new Complex[row];

            for (int i = 0; i < row; i++)
            {
                Vector1[i] = Matrix1[i, Col];
            }
            return Vector1;
        }

        public static double[] ColumnOf(ref double[,] Matrix1, int Col)
        {
            int row = Matrix1.GetLength(0);

            double[] Vector1 = new double[row];

            for (int i = 0; i < row; i++)
                Vector1[i] = Matrix1[i, Col];

            return Vector1;
        } //end ColumnOf()


        /// <summary>
        /// Writes vector1 down the given column. The vector's length decides how many rows are
        /// touched, so it must not exceed the matrix's row count.
        /// </summary>
        public static void InsertColumn(ref Complex[,] matrix1, ref Complex[] vector1, int column)
        {
            int dimen = vector1.Length;

            for (int i = 0; i < dimen; i++)
            {
                matrix1[i, column] = vector1[i];
            }
        }

        /// <summary>
        /// Row counterpart: writes vector1 across the given row, touching as many columns as the
        /// vector is long.
        /// </summary>
        public static void InsertRow(ref Complex[,] matrix1, ref Complex[] vector1, int row)
        {
            int dimen = vector1.Length;

            for (int i = 0; i < dimen; i++)
            {
                matrix1[row, i] = vector1[i];
            }
        }

        public static void InsertColumn(ref double[,] matrix1, ref double[] vector1, int column)
        {
            int dimen = vector1.Length;

            for (int i = 0; i < dimen; i++)
            {
                matrix1[i, column] = vector1[i];
            }
        }


        /// <summary>
        /// Writes into matrix1 itself and returns the same array reference, not a copy.
        /// </summary>
        public static Complex[,] InsertColumn(Complex[,] matrix1, Complex[] vector1, int column)
        {
            int dimen = vector1.Length;
            for (int i = 0; i < dimen; i++)
            {
                matrix1[i, column] = vector1[i];
            }
            return matrix1;
        } //end InsertColumn()


        /// <summary>
        /// Copies row Row into Array1, which must hold at least as many entries as Matrix1 has
        /// columns.
        /// </summary>
        public static void RowOf(ref Complex[,] Matrix1, ref Complex[] Array1, int Row)
        {
            int col = Matrix1.GetLength(1);

            for (int i = 0; i < col; i++)
            {
                Array1[i] = Matrix1[Row, i];
            }
        }

        public static void RowOf(ref double[,] Matrix1, ref double[] Array1, int Row)
        {
            int col = Matrix1.GetLength(1);

            for (int i = 0; i < col; i++)
                Array1[i] = Matrix1[Row, i];
        }

        /// <summary>
        /// Copies the inclusive block of rows row1..row2 and columns col1..col2. For example,
        /// (1,3,0,1) returns a 3x2 matrix whose [0,0] is Matrix1[1,0]. Delta_n uses it to split one
        /// random matrix into two parts.
        /// </summary>
        public static double[,] SubMatrix(ref double[,] Matrix1, int row1, int row2, int col1, int col2)
        {
            int newRow = row2 - row1 + 1;
            int newCol = col2 - col1 + 1;

            double[,] newMatrix = new double[newRow, newCol];

            for (int i = 0; i < newRow; i++)
            {
                for (int j = 0; j < newCol; j++)
                {
                    newMatrix[i, j] = Matrix1[i + row1, j + col1];
                }
            }

            return newMatrix;
        }

        /// <summary>
        /// Inclusive slice: row1=2 and row2=4 return Vector1[2], Vector1[3] and Vector1[4].
        /// </summary>
        public static Complex[] SubVector(ref Complex[] Vector1, int row1, int row2)
        {
            int newRow = row2 - row1 + 1;
            Complex[] newVector = new Complex[newRow];

            for (int i = row1; i <= row2; i++)
            {
                newVector[i - row1] = Vector1[i];
            }

            return newVector;
        }

        public static double[] SubVector(ref double[] Vector1, int row1, int row2)
        {
            int newRow = row2 - row1 + 1;
            double[] newVector = new double[newRow];

            for (int i = row1; i <= row2; i++)
            {
                newVector[i - row1] = Vector1[i];
            }

            return newVector;
        }


        /// <summary>
        /// Applies CM.Exp to each entry and writes into MatrixResult, which must be at least
        /// Matrix1's size.
        /// </summary>
        public static void Exp(ref Complex[,] Matrix1, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = CM.Exp(Matrix1[i, j]);
                }
            }
        } //end Exp()


        /// <summary>
        /// Allocating vector form of the element-wise CM.Exp.
        /// </summary>
        public static Complex[] Exp(Complex[] Vector1)
        {
            int dimen = Vector1.Length;

            Complex[] vectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                vectorResult[i] = CM.Exp(Vector1[i]);
            }
            return vectorResult;
        } //end Exp()

        /// <summary>
        /// Applies CM.Pow with a real exponent to each entry; ArrayResult must be at least as long
        /// as Vector1.
        /// </summary>
        public static void Pow(ref Complex[] Vector1, double exponent, ref Complex[] ArrayResult)
        {
            int dimen = Vector1.Length;

            for (int i = 0; i < dimen; i++)
            {
                ArrayResult[i] = CM.Pow(Vector1[i],exponent);
            }
        } //end Pow()

        public static void Pow(ref Complex[] Vector1, int exponent, ref Complex[] ArrayResult)
        {
            int dimen = Vector1.Length;

            for (int i = 0; i < dimen; i++)
            {
                ArrayResult[i] = CM.Pow(Vector1[i], exponent);
            }
        } //end Pow()

        public static Complex[] Pow(Complex[] Vector1, int exponent)
        {
            int dimen = Vector1.Length;

            Complex[] VectorResult = new Complex[dimen];

            for (int i = 0; i < dimen; i++)
            {
                VectorResult[i] = CM.Pow(Vector1[i], exponent);
            }
            return VectorResult;
        } //end Pow()

        /// <summary>
        /// Applies CM.Pow to each element and writes into MatrixResult; this is an element-wise
        /// power, not a matrix power.
        /// </summary>
        public static void Pow(ref Complex[,] Matrix1, double exponent, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = CM.Pow(Matrix1[i, j], exponent);
                }
            }
        } //end Pow()

        public static void Pow(ref Complex[,] Matrix1, int exponent, ref Complex[,] MatrixResult)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = CM.Pow(Matrix1[i, j], exponent);
                }
            }
        } //end Pow()

        public static Complex[,] Pow(ref Complex[,] Matrix1, int exponent)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            Complex[,] MatrixResult = new Complex[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = CM.Pow(Matrix1[i, j], exponent);
                }
            }
            return MatrixResult;
        } //end Pow()

        /// <summary>
        /// Element-wise Math.Pow with an integer exponent; exponent 2 squares each entry. Negative
        /// entries give real results because the exponent is a whole number.
        /// </summary>
        public static double[,] Pow(ref double[,] Matrix1, int exponent)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            double[,] MatrixResult = new double[row, col];
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Math.Pow(Matrix1[i, j], exponent);
                }
            }
            return MatrixResult;
        } //end Pow()

        public static double[,] Pow(double[,] Matrix1, int exponent)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            double[,] MatrixResult = new double[row, col];
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    MatrixResult[i, j] = Math.Pow(Matrix1[i, j], exponent);
                }
            }
            return MatrixResult;
        } //end Pow()


        /// <summary>
        /// Returns the entry of largest CM.Magnitude, compared against a running best that starts
        /// at zero. Ties keep the earlier entry because the test is strict, and an all-zero or
        /// empty matrix returns zero.
        /// </summary>
        public static Complex Max(ref Complex[,] Matrix1)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            Complex MaxNumber = new Complex(0, 0);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    if (CM.Magnitude(Matrix1[i, j]) > CM.Magnitude(MaxNumber))
                        MaxNumber = Matrix1[i, j];
                }
            }
            return MaxNumber;
        } //end Max()

        /// <summary>
        /// The running maximum starts at 0, not at the first entry, so a matrix whose entries are
        /// all negative returns 0; empty input also returns 0.
        /// </summary>
        public static double Max(ref double[,] Matrix1)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            double MaxNumber = 0;

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    if (Matrix1[i, j] > MaxNumber)
                        MaxNumber = Matrix1[i, j];
                }
            }
            return MaxNumber;
        } //end Max()

        /// <summary>
        /// Vector form with the same zero starting point: [-3,-1] returns 0, and [-1,2,5] returns
        /// 5.
        /// </summary>
        public static double Max(ref double[] Vector1)
        {
            int dimenVector1 = Vector1.Length;
            double MaxNumber = 0;

            for (int i = 0; i < dimenVector1; i++)
            {
                if (Vector1[i] > MaxNumber)
                    MaxNumber = Vector1[i];
            }
            return MaxNumber;
        } //end Max()




        /// <summary>
        /// Minimum seeded with MaxValue: only entries below the seed replace the running value, so
        /// if none is smaller, MaxValue itself is returned. Delta_n passes the matrix's own maximum
        /// as the seed.
        /// </summary>
        public static double Min(ref double[,] Matrix1, double MaxValue)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            double MinNumber = MaxValue;

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    if (Matrix1[i, j] < MinNumber)
                        MinNumber = Matrix1[i, j];
                }
            }
            return MinNumber;
        } //end Min()

        

        /// <summary>
        /// Vector form: with seed 10, [12, 7, 9] returns 7, and [12, 15] returns 10.
        /// </summary>
        public static double Min(ref double[] Vector1, double MaxValue)
        {
            int dimenVector1 = Vector1.Length;
            double MinNumber = MaxValue;

            for (int i = 0; i < dimenVector1; i++)
            {
                if (Vector1[i] < MinNumber)
                    MinNumber = Vector1[i];
            }
            return MinNumber;
        } //end Min()


        /// <summary>
        /// Overwrites every entry in place with initialValue.
        /// </summary>
        public static void Initialize(ref double[,] Matrix1, double initialValue)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    Matrix1[i, j] = initialValue;
                }
            }
        } //end Initialize()

        /// <summary>
        /// Fills every element of the int array in place with initialValue.
        /// </summary>
        public static void Initialize(ref int[] Vector1, int initialValue)
        {
            int dimen1 = Vector1.GetLength(0);

            for (int i = 0; i < dimen1; i++)
            {
                Vector1[i] = initialValue;
            }
        } //end Initialize()

        public static void Initialize(ref double[] Vector1, double initialValue)
        {
            int dimen1 = Vector1.GetLength(0);

            for (int i = 0; i < dimen1; i++)
            {
                Vector1[i] = initialValue;
            }
        } //end Initialize()

        /// <summary>
        /// Fills every slot with the complex value whose real part is initialValue_re and whose
        /// imaginary part is initialValue_im.
        /// </summary>
        public static void Initialize(ref Complex[] Vector, double initialValue_re, double initialValue_im)
        {
            int dimen = Vector.Length;
            for (int i = 0; i < dimen; i++)
            {
                Vector[i] = new Complex(initialValue_re, initialValue_im);
            }
        }

        public static void Initialize(ref Complex[,] Matrix1, double initialValue_Re, double initialValue_Im)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    Matrix1[i, j] = new Complex(initialValue_Re, initialValue_Im);
                }
            }
        } //end Initialize()

        /// <summary>
        /// Sums every finite entry and multiplies by the area of one grid cell; NaN and infinite
        /// entries are skipped so they do not corrupt the total. For example, entries 2, 2 and NaN
        /// with gridsize 0.5 give (2+2)*0.25 = 1.0.
        /// </summary>
        public static double PowerInBeam(ref double[,] Matrix1, double gridsize)
        {
            int numberOfRows = Matrix1.GetLength(0);
            int numberOfCols = Matrix1.GetLength(1);
            double powerTotal = 0;
            for (int i = 0; i < numberOfRows; i++)
            {
                for (int j = 0; j < numberOfCols; j++)
                {
                    if (double.IsInfinity(Matrix1[i, j]) ||
                        double.IsNaN(Matrix1[i, j]))
                        continue;
                    powerTotal = powerTotal + Matrix1[i, j];
                }
            }
            powerTotal = powerTotal * gridsize * gridsize;
            return powerTotal;
        }


        public static double PowerInSpot(ref double[,] Matrix1, double[] spotDiameter, double gridsize, double MaxRadius, double xOffset,
            bool DisplaySpotSizeWarning)
        {
            // A spot whose half-width or half-height exceeds MaxRadius cannot fit the window. The
            // method then returns 0, showing a message box first only when DisplaySpotSizeWarning
            // is set.
            if (spotDiameter[0] / 2 > MaxRadius || spotDiameter[1] / 2 > MaxRadius)
            {
                if(DisplaySpotSizeWarning)
                    MessageBox.Show("Far field spot size is larger than calculation window!", "Warning");
                return 0;
            }

            // The spot's half-width plus its horizontal shift must also stay within MaxRadius;
            // otherwise the same zero-return path is taken.
            if (spotDiameter[0] / 2 + Math.Abs(xOffset) > MaxRadius)
            {
                if (DisplaySpotSizeWarning)
                    MessageBox.Show("Far field spot is outside of calculation window!", "Warning");
                return 0;
            }

            double powerTotal = 0;

            // A zero horizontal diameter returns 0 here, before the ellipse formula below, which
            // divides by spotDiameter[0].
            if (spotDiameter[0] == 0)
            {
                return powerTotal;
            }
            else
            {
                // Half-widths in grid cells, rounded to nearest by Convert.ToInt32 with ties going
                // to the even integer. Diameter 4 with gridsize 1 gives 2, and diameter 5 gives
                // 2.5, which rounds to 2.
                int horzDiameterPlus = Convert.ToInt32((spotDiameter[0] / (2 * gridsize)));
                int vertDiameterPlus = Convert.ToInt32((spotDiameter[1] / (2 * gridsize)));



                // Centre index of the matrix along its first dimension; a 101-row matrix gives 50.
                // The half-widths are clamped to it so the loop stays inside the grid around the
                // centre.
                int maxExtent = Convert.ToInt32((Matrix1.GetLength(0) - 1) / 2);
                if (horzDiameterPlus >= maxExtent)
                    horzDiameterPlus = maxExtent;

                if (vertDiameterPlus >= maxExtent)
                    vertDiameterPlus = maxExtent;

                // The horizontal offset rounded to a whole number of cells; it shifts the first
                // index of every sample.
                int xOffset_offset = Convert.ToInt32(xOffset / gridsize);
                for (int i = -horzDiameterPlus; i <= horzDiameterPlus; i++)
                {
                    double x = i * gridsize;
                    // Ellipse boundary with semi-axes a = spotDiameter[0]/2 and b =
                    // spotDiameter[1]/2: the half-height at x is sqrt(b^2 - (x*b/a)^2). Rounding
                    // can put x slightly beyond a, making this quantity negative, so it is clamped
                    // to zero.
                    double quantityUnderSqrt = Math.Pow((spotDiameter[1] / 2), 2) - Math.Pow((x * spotDiameter[1] / spotDiameter[0]), 2);
                    if (quantityUnderSqrt < 0)
                        quantityUnderSqrt = 0;

                    // ySquared holds the half-height itself, not its square. For example, with
                    // a=b=2, gridsize 1 and i=1, it is sqrt(4-1) = 1.732, which rounds to 2 cells,
                    // so j runs from -2 to 2.
                    double ySquared = Math.Sqrt(quantityUnderSqrt);

                    int ySquared_Offset = Convert.ToInt32(ySquared / gridsize);
                    int negativeSquared_Offset = -ySquared_Offset;
                    for (int j = negativeSquared_Offset; j <= ySquared_Offset; j++)
                    {
                        // Positions each sample relative to the matrix centre: the first index is
                        // the shifted horizontal coordinate and the second is the vertical one.
                        // Non-finite samples are skipped, as in PowerInBeam.
                        int x_coord = i + xOffset_offset + maxExtent;
                        int y_coord = j + maxExtent;
                        if (double.IsInfinity(Matrix1[x_coord, y_coord]) ||
                            double.IsNaN(Matrix1[x_coord, y_coord]))
                            continue;
                        powerTotal = powerTotal + Matrix1[x_coord, y_coord];
                    }
                }

                // Converts the summed samples to power by multiplying by the area of one cell.
                powerTotal = powerTotal * gridsize * gridsize;
                return powerTotal;
            }
        } //end PowerInSpot()


        /// <summary>
        /// Integrates over a polar grid whose first index is radius in steps of delta_r and whose
        /// second index is angle. Each ring i in 1..radiusToIntegrate-1 contributes CM.Intensity
        /// times i, its radius in cells. The sum is then scaled by delta_r^2 times the angle step
        /// 2*pi/(angleDimension-1). The centre sample [0,0] is added separately as a disk of area
        /// pi*delta_r^2.
        /// </summary>
        public static double PowerInCylBeam(ref Complex[,] Matrix1, double delta_r, double maxRadius)
        {
            // Ring count rounded to nearest: maxRadius 10 with delta_r 1 gives 10, so rings 1
            // through 9 are summed and Matrix1 must have at least that many rows.
            int radiusToIntegrate = Convert.ToInt32(maxRadius / delta_r);
            int angleDimension = Matrix1.GetLength(1);
            double powerTotal = 0;

            for (int i = 1; i < radiusToIntegrate; i++)
            {
                for (int j = 0; j < angleDimension; j++)
                {
                    powerTotal = powerTotal + (CM.Intensity(Matrix1[i, j]) * i);
                }
            }
            // The angle step divides the full circle into angleDimension-1 intervals, the same
            // spacing cart_to_cyl uses.
            powerTotal = powerTotal * delta_r * delta_r * 2 * Math.PI / (angleDimension - 1);
            powerTotal = powerTotal + (CM.Intensity(Matrix1[0, 0]) * Math.PI * delta_r * delta_r);

            return powerTotal;
        } //end PowerInCylBeam()

        /// <summary>
        /// Applies CM.Intensity to each entry and writes into Inten, which must be at least
        /// Matrix1's size; convertInputFieldToCartesianIntensity calls this overload.
        /// </summary>
        public static void Intensity(ref Complex[,] Matrix1, ref double[,] Inten)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    Inten[i, j] = CM.Intensity(Matrix1[i, j]);
                }
            }
        } //end of Intensity()

        public static double[,] Intensity(ref Complex[,] Matrix1)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            double[,] Inten = new double[row,col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    Inten[i, j] = CM.Intensity(Matrix1[i, j]);
                }
            }
            return Inten;
        } //end of Intensity()

        /// <summary>
        /// Vector form that writes into Inten, which must be at least as long as Vector1.
        /// </summary>
        public static void Intensity(ref Complex[] Vector1, ref double[] Inten)
        {
            int dimenVector1 = Vector1.Length;

            for (int i = 0; i < dimenVector1; i++)
            {
                Inten[i] = CM.Intensity(Vector1[i]);
            }
        } //end of Intensity()Vector

        public static double[] Intensity(ref Complex[] Vector1)
        {
            int dimenVector1 = Vector1.Length;
            double[] Inten = new double[dimenVector1];

            for (int i = 0; i < dimenVector1; i++)
            {
                Inten[i] = CM.Intensity(Vector1[i]);
            }
            return Inten;
        } //end of Intensity() Vector

        /// <summary>
        /// Applies CM.Magnitude to each entry and writes into the caller's array; the parameter is
        /// named Inten though it receives magnitudes.
        /// </summary>
        public static void Magnitude(ref Complex[,] Matrix1, ref double[,] Inten)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    Inten[i, j] = CM.Magnitude(Matrix1[i, j]);
                }
            }
        } //end of Magnitude()

        /// <summary>
        /// Allocating form; Delta_n uses it to turn the transformed complex screen into real
        /// values.
        /// </summary>
        public static double[,] Magnitude(ref Complex[,] Matrix1)
        {
            int row = Matrix1.GetLength(0);

            int col = Matrix1.GetLength(1);

            double[,] Inten = new double[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    Inten[i, j] = CM.Magnitude(Matrix1[i, j]);
                }
            }
            return Inten;
        } //end of Magnitude()


        /// <summary>
        /// Scans every entry without stopping early and returns true only when all real and
        /// imaginary parts are exactly 0. An empty matrix yields true, and NaN parts count as
        /// nonzero because NaN != 0 is true.
        /// </summary>
        public static bool IsZero(ref Complex[,] Matrix1)
        {
            bool zeroMatrix = true;

            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    if (Matrix1[i, j].Re != 0 || Matrix1[i, j].Im != 0)
                        zeroMatrix = false;
                }
            }
            return zeroMatrix;
        }//end of IsZero()


        /// <summary>
        /// Three-dimensional form with the same exact-zero test over every page.
        /// </summary>
        public static bool IsZero(ref Complex[, ,] Matrix1)
        {
            bool zeroMatrix = true;

            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);
            int page = Matrix1.GetLength(2);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    for (int k = 0; k < page; k++)
                    {
                        if (Matrix1[i, j, k].Re != 0 || Matrix1[i, j, k].Im != 0)
                            zeroMatrix = false;
                    }
                }
            }
            return zeroMatrix;
        }//end of IsZero()

        /// <summary>
        /// Real form; -0.0 counts as zero because it compares equal to 0.
        /// </summary>
        public static bool IsZero(ref double[,] Matrix1)
        {
            bool zeroMatrix = true;

            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    if (Matrix1[i, j] != 0)
                        zeroMatrix = false;
                }
            }
            return zeroMatrix;
        }//end of IsZero()

        public static bool IsZero(ref double[, ,] Matrix1)
        {
            bool zeroMatrix = true;

            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);
            int page = Matrix1.GetLength(2);

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    for (int k = 0; k < page; k++)
                    {
                        if (Matrix1[i, j, k] != 0)
                            zeroMatrix = false;
                    }
                }
            }
            return zeroMatrix;
        }

        /// <summary>
        /// One-dimensional form; the parameter is a vector despite its name.
        /// </summary>
        public static bool IsZero(ref double[] Matrix1)
        {
            bool zeroMatrix = true;

            int dimen = Matrix1.GetLength(0);

            for (int i = 0; i < dimen; i++)
            {
                if (Matrix1[i] != 0)
                    zeroMatrix = false;
            }
            return zeroMatrix;
        }//end of IsZero()


        /// <summary>
        /// Reads a radial profile from a square field. The centre index is (dimen-1)/2, and values
        /// are taken down the centre column from the centre to the last row. For dimen 5 that gives
        /// Ifield[2,2], Ifield[3,2] and Ifield[4,2].
        /// </summary>
        public static double[] getIVersusRadius(ref double[,] Ifield)
        {
            int dimen = Ifield.GetLength(0);
            int newDimen = Convert.ToInt32((dimen - 1) / 2) + 1;

            double[] iVersusRadius = new double[newDimen];
            for (int i = 0; i < newDimen; i++)
            {
                iVersusRadius[i] = Ifield[i + newDimen - 1, newDimen - 1];
            }
            return iVersusRadius;
        } //end of getIVersusRadius()


        /// <summary>
        /// Copies the real part of each entry into a new double array.
        /// </summary>
        public static double[] Real(ref Complex[] Vector1)
        {
            int dimenVector1 = Vector1.Length;
            double[] newVector = new double[dimenVector1];

            for (int i = 0; i < dimenVector1; i++)
            {
                newVector[i] = Vector1[i].Re;
            }
            return newVector;
        } //end of Real()

        public static double[,] Real(ref Complex[,] Matrix1)
        {
            int row = Matrix1.GetLength(0);
            int col = Matrix1.GetLength(1);

            double[,] newMatrix = new double[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                    newMatrix[i, j] = Matrix1[i, j].Re;
            }
            return newMatrix;
        } //end of Real()




        /// <summary>
        /// Resamples a radius-by-angle grid onto a square Cartesian grid of side
        /// 2*radialDimension-1, centred on index radialDimension-1, by nearest-neighbour lookup.
        /// Cells whose rounded radius reaches radialDimension keep the default 0, so the corners of
        /// the square stay empty.
        /// </summary>
        public static double[,] cyl_To_Cart(ref double[,] cyl_matrix)
        {
            int radialDimension = cyl_matrix.GetLength(0);
            int angleDimension = cyl_matrix.GetLength(1);

            int cartDimension = 2 * radialDimension - 1;

            int x;
            int y;

            int ir;
            int irho;
            int itheta;

            double Re2;
            double theta;


            double[,] cart_matrix = new double[cartDimension, cartDimension];
            for (y = 0; y < cartDimension; y++)
            {
                // Row offset from the centre; it is the second argument of the Atan2 call below.
                ir = y - (radialDimension - 1);

                for (x = 0; x < cartDimension; x++)
                {
                    // itheta first holds the column offset from the centre and is later reused for
                    // the angle index.
                    itheta = x - (radialDimension - 1);

                    Re2 = Math.Sqrt(ir * ir + itheta * itheta);
                    // Nearest radial index; offsets (3,4) give radius 5.
                    irho = Convert.ToInt32(Re2);

                    // Atan2 returns a value from -pi to pi; negative angles are shifted into
                    // 0..2*pi so they map onto column indices.
                    theta = Math.Atan2(itheta, ir);
                    if (theta < 0)
                        theta = theta + 2 * Math.PI;
                    // Maps the angle onto angleDimension-1 equal steps, rounding to nearest.
                    // Example: with radialDimension 3 and angleDimension 5, cell (y=2, x=4) has ir
                    // 0 and column offset 2, giving radius 2 and angle pi/2. The index is
                    // round(pi/2*4/(2*pi)) = 1, so the cell takes cyl_matrix[2,1].
                    itheta = Convert.ToInt32((theta * (angleDimension - 1) / (2 * Math.PI)));

                    // The angle stays below 2*pi, so its index never exceeds angleDimension-1. The
                    // radius test is what leaves cells beyond the outer ring at 0.
                    if (irho < radialDimension && itheta < angleDimension)
                    {
                        cart_matrix[y, x] = cyl_matrix[irho, itheta];
                    }
                }
            }
            return cart_matrix;
        } //end of cyl_to_cart()


        /// <summary>
        /// Complex twin of the real cyl_To_Cart, with the same indexing and the same zero fill
        /// outside the largest radius.
        /// </summary>
        public static Complex[,] cyl_To_Cart(ref Complex[,] cyl_matrix)
        {
            int radialDimension = cyl_matrix.GetLength(0);
            int angleDimension = cyl_matrix.GetLength(1);

            int cartDimension = 2 * radialDimension - 1;

            int x;
            int y;

            int ir;
            int irho;
            int itheta;

            double Re2;
            double theta;


            Complex[,] cart_matrix = new Complex[cartDimension, cartDimension];
            for (y = 0; y < cartDimension; y++)
            {
                ir = y - (radialDimension - 1);

                for (x = 0; x < cartDimension; x++)
                {
                    itheta = x - (radialDimension - 1);

                    Re2 = Math.Sqrt(ir * ir + itheta * itheta);
                    irho = Convert.ToInt32(Re2);

                    theta = Math.Atan2(itheta, ir);
                    if (theta < 0)
                        theta = theta + 2 * Math.PI;
                    itheta = Convert.ToInt32((theta * (angleDimension - 1) / (2 * Math.PI)));

                    if (irho < radialDimension && itheta < angleDimension)
                    {
                        cart_matrix[y, x] = cyl_matrix[irho, itheta];
                    }
                }
            }
            return cart_matrix;
        } //end of cyl_to_cart()


        /// <summary>
        /// Inverse resampling: for radius i and angle index j at step 2*pi/(angle_dimension-1), it
        /// rounds (i*cos, i*sin) to the nearest cell around centre index radial_dimension-1 and
        /// copies that value. The cosine offset indexes the first dimension, as in cyl_To_Cart.
        /// </summary>
        public static double[,] cart_to_cyl(double[,] cart_matrix, int angle_dimension)
        {
            int cartN = cart_matrix.GetLength(0);
            // Radial sample count from the side length: 5 gives 3, and 101 gives 51.
            int radial_dimension = (cartN - 1) / 2 + 1;

            // With angle_dimension-1 steps, the last column lands on 2*pi and points in the same
            // direction as the first column.
            double angleChange = 2 * Math.PI / (Convert.ToDouble(angle_dimension - 1));

            double[,] cyl_matrix = new double[radial_dimension, angle_dimension];

            int x;
            int y;

            for (int i = 0; i < radial_dimension; i++)
            {
                for (int j = 0; j < angle_dimension; j++)
                {
                    double theta = j * angleChange;
                    x = Convert.ToInt32(i * Math.Cos(theta));
                    y = Convert.ToInt32(i * Math.Sin(theta));

                    int xCoord = x + radial_dimension - 1;
                    // Clamping keeps the index within the last row. The lower end needs no check
                    // because x is never below -i.
                    if (xCoord >= cartN - 1)
                        xCoord = cartN - 1;

                    int yCoord = y + radial_dimension - 1;
                    if (yCoord >= cartN - 1)
                        yCoord = cartN - 1;

                    // Example: cartN 5 and angle_dimension 5 give a step of pi/2; i=2, j=1 rounds
                    // to (0, 2) and reads cart_matrix[2,4].
                    cyl_matrix[i, j] = cart_matrix[xCoord, yCoord];
                }
            }
            return cyl_matrix;
        } //end of cart_to_cyl()


        /// <summary>
        /// Complex twin of cart_to_cyl with identical sampling.
        /// </summary>
        public static Complex[,] cart_to_cyl(ref Complex[,] cart_matrix, int angle_dimension)
        {
            int cartN = cart_matrix.GetLength(0);
            int radial_dimension = (cartN - 1) / 2 + 1;

            double angleChange = 2 * Math.PI / (Convert.ToDouble(angle_dimension - 1));

            Complex[,] cyl_matrix = new Complex[radial_dimension, angle_dimension];

            int x;
            int y;

            for (int i = 0; i < radial_dimension; i++)
            {
                for (int j = 0; j < angle_dimension; j++)
                {
                    double theta = j * angleChange;
                    x = Convert.ToInt32(i * Math.Cos(theta));
                    y = Convert.ToInt32(i * Math.Sin(theta));

                    int xCoord = x + radial_dimension - 1;
                    if (xCoord >= cartN - 1)
                        xCoord = cartN - 1;

                    int yCoord = y + radial_dimension - 1;
                    if (yCoord >= cartN - 1)
                        yCoord = cartN - 1;

                    cyl_matrix[i, j] = cart_matrix[xCoord, yCoord];
                }
            }
            return cyl_matrix;
        } //end of cart_to_cyl()

        /// <summary>
        /// Fills an N x N matrix with draws from a normal distribution of the given mean and
        /// standard deviation. A new System.Random created on each call supplies GetRandomValue.
        /// </summary>
        public static double[,] rand_matrix(double mean, double standDev, int N)
        {
            double[,] newMatrix = new double[N, N];
            NormalDistribution normDist = new NormalDistribution(mean, standDev);
            Random randomN = new Random();

            for (int i = 0; i < N; i++)
            {
                for (int j = 0; j < N; j++)
                {
                    newMatrix[i, j] = Convert.ToDouble(normDist.GetRandomValue(randomN));
                }
            }
            
            return newMatrix;
        }

        /// <summary>
        /// Rectangular form with N1 rows by N2 columns; Delta_n calls it once for both the real and
        /// the imaginary random parts.
        /// </summary>
        public static double[,] rand_matrix(double mean, double standDev, int N1, int N2)
        {
            double[,] newMatrix = new double[N1, N2];
            NormalDistribution normDist = new NormalDistribution(mean, standDev);
            Random randomN = new Random();

            for (int i = 0; i < N1; i++)
            {
                for (int j = 0; j < N2; j++)
                {
                    newMatrix[i, j] = Convert.ToDouble(normDist.GetRandomValue(randomN));
                }
            }

            return newMatrix;
        } //end rand_matrix() for rectangular matrix

        /// <summary>
        /// Vector of Dimen normal draws with the same generator setup as rand_matrix; the length
        /// comes first in the argument order here.
        /// </summary>
        public static double[] randomVector(int Dimen, double mean, double standDev)
        {
            double[] newVector = new double[Dimen];

            NormalDistribution normDist = new NormalDistribution(mean, standDev);
            Random randomN = new Random();

            for (int i = 0; i < Dimen; i++)
            {
                newVector[i] = Convert.ToDouble(normDist.GetRandomValue(randomN));
            }
            return newVector;
        } //end of randomVector()

        /// <summary>
        /// Builds a random real screen. A complex spectrum of normal draws, weighted by a power of
        /// the squared wavenumber, is transformed with FFT_pp and scaled by a factor from Cn2, Z
        /// and the grid spacing. It is then converted to magnitudes and shifted down by half its
        /// range.
        /// </summary>
        public static double[,] Delta_n(int N, double delta_x, double Z, double Cn2)
        {
            // The returned grid is 2N-1 on a side; N 33 gives 65, the same side length cyl_To_Cart
            // produces from 33 radial points.
            N = 2 * N - 1;
            double[,] delta_n = new double[N, N];

            // A single draw of 2N+1 rows by N columns supplies both parts: rows 0..N-1 become the
            // real part and rows N..2N-1 the imaginary part.
            double[,] varMatrix = rand_matrix(0, 1, 2 * N + 1, N);

            double[,] realVarMatrix = SubMatrix(ref varMatrix, 0, N - 1, 0, N - 1);
            double[,] imagVarMatrix = SubMatrix(ref varMatrix, N, 2 * N - 1, 0, N - 1);


            Complex[,] delta_n_hat_tilde = new Complex[N, N];
            for (int kx = 0; kx < N; kx++)
            {
                for (int ky = 0; ky < N; ky++)
                {
                    // The zero-frequency term is set to 0. This also avoids raising a zero
                    // wavenumber to a negative power, which would give infinity.
                    if (kx == 0 && ky == 0)
                    {
                        delta_n_hat_tilde[kx,ky] = new Complex(0, 0);
                    }
                    else
                    {
                        double kVector_squared = kx * kx + ky * ky;
                        delta_n_hat_tilde[kx, ky] = realVarMatrix[kx, ky] + CM.i * imagVarMatrix[kx, ky];
                        // Spectral weighting is (kx^2+ky^2)^-0.916666, so (1,0) keeps weight 1 and
                        // (1,1) gets 2^-0.916666, about 0.53. Higher wavenumbers are reduced more.
                        delta_n_hat_tilde[kx, ky] = delta_n_hat_tilde[kx, ky] * Math.Pow(kVector_squared, -0.916666);
                    }
                }
            }

            // FFT_pp works in place on the array it is given through the shared Matrix1 field, so
            // this call must not overlap another FFT_pp or iFFT_pp call.
            delta_n_hat_tilde = MM.FFT_pp(delta_n_hat_tilde);
            // The overall amplitude grows with the square root of Cn2*10/Z and with (N-2)*delta_x
            // raised to 0.83333.
            double C = 0.25 * Math.Sqrt(Cn2 * 10 / Z) * Math.Pow(((N - 2) * delta_x), 0.83333);
            delta_n_hat_tilde = MM.Mult(delta_n_hat_tilde, C);

            delta_n = MM.Magnitude(ref delta_n_hat_tilde);
            double MaxVal = MM.Max(ref delta_n);
            double MinVal = MM.Min(ref delta_n, MaxVal);
            // Subtracts half of the max-min range from every value; a screen spanning 1..4 is
            // shifted by 1.5 to span -0.5..2.5.
            double AVG_Val = (MaxVal - MinVal) / 2;
            delta_n = MM.Sub(ref delta_n, AVG_Val);
            return delta_n;
        } //end of Delta_n()

        /// <summary>
        /// Converts a polar complex field to a Cartesian intensity map. Intensities fill a
        /// radius-by-angle array, which cyl_To_Cart then resamples onto a square of side 2*rows-1.
        /// </summary>
        public static double[,] convertInputFieldToCartesianIntensity(ref Complex[,] InputField, ref double[] RadialVector,
            ref double[] AngleVector, double Max_Radius)
        {
            int numberOfRadialPoints = InputField.GetLength(0);
            int numberOfAngleValues = AngleVector.Length;

            // The column count comes from AngleVector. Because Intensity iterates over
            // InputField's shape, AngleVector must be at least as long as InputField has columns.
            double[,] cyl_InputIntensityField = new double[numberOfRadialPoints, numberOfAngleValues];

            MM.Intensity(ref InputField, ref cyl_InputIntensityField);

            double[,] cart_InputIntensityField = MM.cyl_To_Cart(ref cyl_InputIntensityField);

            return cart_InputIntensityField;
        } //end of convertInputFieldToCartesianIntensity()


        /// <summary>
        /// Serial 2D transform done in place: each row is transformed with a length-col
        /// FourierTransformer and written back, then each column with a length-row one. The input
        /// array itself is overwritten and returned.
        /// </summary>
        public static Complex[,] FFT(Complex[,] matrix1)
        {
            int row = matrix1.GetLength(0);
            int col = matrix1.GetLength(1);

            // A row holds col values and a column holds row values.
            Complex[] rowVector = new Complex[col];
            Complex[] colVector = new Complex[row];

            Complex[] xferVector = new Complex[col];
            Complex[] xferVector2 = new Complex[row];

            // Two transformers are needed because rows and columns may differ in length; each is
            // reused for every vector of its size.
            FourierTransformer fft = new FourierTransformer(col);
            FourierTransformer fft2 = new FourierTransformer(row);

            for (int i = 0; i < row; i++)
            {
                RowOf(ref matrix1, ref rowVector, i);
                xferVector = fft.Transform(rowVector);
                InsertRow(ref matrix1, ref xferVector, i);
            }

            for (int i = 0; i < col; i++)
            {
                ColumnOf(ref matrix1, ref colVector, i);
                xferVector2 = fft2.Transform(colVector);
                InsertColumn(ref matrix1, ref xferVector2, i);
            }
            return matrix1;
        }


        /// <summary>
        /// Serial inverse: columns are inverse-transformed first, then rows, again overwriting and
        /// returning the input array. A separable 2D transform gives the same result in either
        /// order.
        /// </summary>
        public static Complex[,] iFFT(Complex[,] matrix1)
        {
            int row = matrix1.GetLength(0);
            int col = matrix1.GetLength(1);

            // A row holds col values and a column holds row values.
            Complex[] rowVector = new Complex[col];
            Complex[] colVector = new Complex[row];

            Complex[] xferVector = new Complex[col];
            Complex[] xferVector2 = new Complex[row];

            FourierTransformer fft = new FourierTransformer(col);
            FourierTransformer fft2 = new FourierTransformer(row);

            for (int i = 0; i < col; i++)
            {
                ColumnOf(ref matrix1, ref colVector, i);
                xferVector2 = fft2.InverseTransform(colVector);
                InsertColumn(ref matrix1, ref xferVector2, i);
            }

            for (int i = 0; i < row; i++)
            {
                RowOf(ref matrix1, ref rowVector, i);
                xferVector = fft.InverseTransform(rowVector);
                InsertRow(ref matrix1, ref xferVector, i);
            }
            return matrix1;
        } //end iFFT()


        /// <summary>
        /// Parallel 2D forward transform. The input becomes the shared Matrix1, and one task per
        /// index transforms a column. Task.WaitAll blocks until every column is done, and only then
        /// do row tasks start, so no row reads a half-transformed column.
        /// </summary>
        public static Complex[,] FFT_pp(Complex[,] matrix1)
        {
            Matrix1 = matrix1;

            int row = Matrix1.GetLength(0);
            Task<int>[] taskArray = new Task<int>[row];
            Func<object, int> method1 = new Func<object, int>(fft_col);
            // Both passes launch one task per row index while each worker indexes the other
            // dimension, so the matrix is expected to be square; a 65x65 matrix starts 65 tasks
            // per pass.
            for (int i = 0; i < row; i++)
            {
                taskArray[i] = Task<int>.Factory.StartNew(method1, i);
            }


            // Each task writes only its own column, so tasks in the same pass never write the same
            // cells; the wait separates the two passes.
            Task.WaitAll(taskArray);

            Func<object, int> method2 = new Func<object, int>(fft_row);
            for (int i = 0; i < row; i++)
            {
                taskArray[i] = Task<int>.Factory.StartNew(method2, i);
            }

            Task.WaitAll(taskArray);
            return Matrix1;
        } //end FFT_pp()

        /// <summary>
        /// Worker for one column: copies column i out, transforms it with a transformer built for
        /// this call, and writes it back into Matrix1. The return value just echoes the index.
        /// </summary>
        private static int fft_col(object objectParam)
        {
            int i = (int)objectParam;
            int col = Matrix1.GetLength(1);

            // Each task builds its own transformer, so no FourierTransformer instance is shared
            // across threads.
            FourierTransformer fft2 = new FourierTransformer(col);
            Complex[] colVector = new Complex[col];

            ColumnOf(ref Matrix1, ref colVector, i);
            Complex[] xferVector2 = fft2.Transform(colVector);
            InsertColumn(ref Matrix1, ref xferVector2, i);

            return i;
        }

        /// <summary>
        /// Worker for one row of Matrix1; works like fft_col but along a row.
        /// </summary>
        private static int fft_row(object objectParam)
        {
            int i = (int)objectParam;
            int row = Matrix1.GetLength(0);

            FourierTransformer fft = new FourierTransformer(row);
            Complex[] rowVector = new Complex[row];

            RowOf(ref Matrix1, ref rowVector, i);
            Complex[] xferVector = fft.Transform(rowVector);
            InsertRow(ref Matrix1, ref xferVector, i);

            return i;
        }


        /// <summary>
        /// Parallel inverse: inverse row transforms for every row first, then a wait, then inverse
        /// column transforms. It operates on and returns the shared Matrix1.
        /// </summary>
        public static Complex[,] iFFT_pp(Complex[,] matrix1)
        {
            Matrix1 = matrix1;
            int row = Matrix1.GetLength(0);
            Task<int>[] taskArray = new Task<int>[row];
            Func<object, int> method1 = new Func<object, int>(ifft_row);
            for (int i = 0; i < row; i++)
            {
                taskArray[i] = Task<int>.Factory.StartNew(method1, i);
            }


            Task.WaitAll(taskArray);

            Func<object, int> method2 = new Func<object, int>(ifft_col);
            for (int i = 0; i < row; i++)
            {
                taskArray[i] = Task<int>.Factory.StartNew(method2, i);
            }

            Task.WaitAll(taskArray);
            return Matrix1;
        } //end iFFT_pp()

        /// <summary>
        /// Inverse counterpart of fft_col for column i of Matrix1.
        /// </summary>
        private static int ifft_col(object objectParam)
        {
            int i = (int)objectParam;
            int col = Matrix1.GetLength(1);

            FourierTransformer fft2 = new FourierTransformer(col);
            Complex[] colVector = new Complex[col];

            ColumnOf(ref Matrix1, ref colVector, i);
            Complex[] xferVector2 = fft2.InverseTransform(colVector);
            InsertColumn(ref Matrix1, ref xferVector2, i);

            return i;
        }

        /// <summary>
        /// Inverse counterpart of fft_row for row i of Matrix1.
        /// </summary>
        private static int ifft_row(object objectParam)
        {
            int i = (int)objectParam;
            int row = Matrix1.GetLength(0);

            FourierTransformer fft = new FourierTransformer(row);
            Complex[] rowVector = new Complex[row];

            RowOf(ref Matrix1, ref rowVector, i);
            Complex[] xferVector = fft.InverseTransform(rowVector);
            InsertRow(ref Matrix1, ref xferVector, i);

            return i;
        }


        /// <summary>
        /// Copies the first rowsInSmallMatrix rows; this must not exceed the large matrix's row
        /// count.
        /// </summary>
        public static Complex[,] extractMatrix(int rowsInSmallMatrix, Complex[,] largeMatrix)
        {
            // All columns are copied and only the row count shrinks; asking for 3 rows of a 5x4
            // matrix gives its top 3x4 block.
            int colDimension = largeMatrix.GetLength(1);
            Complex[,] smallMatrix = new Complex[rowsInSmallMatrix, colDimension];
            for (int i = 0; i < rowsInSmallMatrix; i++)
            {
                for (int j = 0; j < colDimension; j++)
                {
                    smallMatrix[i, j] = largeMatrix[i, j];
                }
            }
            return smallMatrix;
        } //end extractMatrix()


        /// <summary>
        /// Pads at the bottom: the small matrix's rows are copied to the top of a new matrix with
        /// rowsInLargeMatrix rows, and the remaining rows stay zero. rowsInLargeMatrix must be at
        /// least the small row count. This reverses extractMatrix.
        /// </summary>
        public static Complex[,] insertMatrix(int rowsInLargeMatrix, Complex[,] smallMatrix)
        {
            int col = smallMatrix.GetLength(1);
            int row = smallMatrix.GetLength(0);
            Complex[,] largeMatrix = new Complex[rowsInLargeMatrix, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    largeMatrix[i, j] = smallMatrix[i, j];
                }
            }
            return largeMatrix;
        } //end insertMatrix()

        /// <summary>
        /// Centres a square matrix inside a larger zero-filled square, shifting by
        /// (largeMatrixDim-smallMatrixDim)/2 with integer division. Sizes 9 and 5 place the block
        /// at rows and columns 2..6. Sizes 8 and 5 give shift 1, leaving one more empty line at the
        /// bottom and right than at the top and left.
        /// </summary>
        public static Complex[,] ExpandMatrix(int largeMatrixDim, Complex[,] smallMatrix)
        {
            int smallMatrixDim = smallMatrix.GetLength(0);
            Complex[,] largeMatrix = new Complex[largeMatrixDim, largeMatrixDim];

            int shiftAmount = (largeMatrixDim - smallMatrixDim) / 2;

            for (int i = 0; i < smallMatrixDim; i++)
            {
                for (int j = 0; j < smallMatrixDim; j++)
                {
                    largeMatrix[i + shiftAmount, j + shiftAmount] = smallMatrix[i, j];
                }
            }

            return largeMatrix;
        } //end ExpandMatrix()

        /// <summary>
        /// Crops the centred square block, undoing ExpandMatrix when the same sizes are used; going
        /// from 9 to 5 reads rows and columns 2..6.
        /// </summary>
        public static Complex[,] ReduceMatrix(int smallMatrixDim, Complex[,] largeMatrix)
        {
            int largeMatrixDim = largeMatrix.GetLength(0);

            Complex[,] smallMatrix = new Complex[smallMatrixDim, smallMatrixDim];

            int shiftAmount = (largeMatrixDim - smallMatrixDim) / 2;

            for (int i = 0; i < smallMatrixDim; i++)
            {
                for (int j = 0; j < smallMatrixDim; j++)
                {
                    smallMatrix[i, j] = largeMatrix[i + shiftAmount, j + shiftAmount];
                }
            }

            return smallMatrix;
        } //end ReduceMatrix()
        
        /// <summary>
        /// Copies the inclusive block startRow..endRow by startCol..endCol; (0,1,2,4) returns a 2x3
        /// matrix starting at InputMatrix[0,2]. This is the Complex counterpart of SubMatrix, with
        /// the same inclusive bounds.
        /// </summary>
        public static Complex[,] subMatrix(ref Complex[,] InputMatrix, 
            int startRow, int endRow, 
            int startCol, int endCol)
        {
            Complex[,] OutputMatrix = new Complex[endRow - startRow + 1, endCol - startCol + 1];

            for (int i = startRow; i <= endRow; i++)
            {
                for (int j = startCol; j <= endCol; j++)
                {
                    OutputMatrix[i - startRow, j - startCol] = InputMatrix[i, j];
                }
            }
            return OutputMatrix;
        } //end subMatrix()

        //augment two matrices side by side, must have same number of rows
        public static Complex[,] augmentMatrices(ref Complex[,] InputMatrix1, ref Complex[,] InputMatrix2)
        {
            // The row count comes from the first matrix, so the second must have at least that
            // many rows. The second matrix's columns follow the first's, so 3x2 beside 3x4 gives
            // 3x6.
            int totalCols = InputMatrix1.GetLength(1) + InputMatrix2.GetLength(1);
            int row1 = InputMatrix1.GetLength(0);

            int matrix1_Columns = InputMatrix1.GetLength(1);
            int matrix2_Columns = InputMatrix2.GetLength(1);
            Complex[,] OutputMatrix = new Complex[row1, totalCols];

            for (int i = 0; i < row1; i++)
            {
                for (int j = 0; j < matrix1_Columns; j++)
                {
                    OutputMatrix[i, j] = InputMatrix1[i, j];
                }

                for (int j = 0; j < matrix2_Columns; j++)
                {
                    OutputMatrix[i, matrix1_Columns + j] = InputMatrix2[i, j];
                }
            }

            return OutputMatrix;
        } //end augmentMatrices()


        //augment two matrices top to bottom, must have same number of columns
        public static Complex[,] stackMatrices(ref Complex[,] InputMatrix1, ref Complex[,] InputMatrix2)
        {
            // Columns come from the first matrix, and the second is placed below it starting at
            // row row1; 2x3 over 4x3 gives 6x3. The second matrix must have at least col1 columns.
            int row1 = InputMatrix1.GetLength(0);
            int row2 = InputMatrix2.GetLength(0);
            int totalRows = row1 + row2;
            int col1 = InputMatrix1.GetLength(1);

            Complex[,] OutputMatrix = new Complex[totalRows, col1];

            for (int j = 0; j < col1; j++)
            {
                for (int i = 0; i < row1; i++)
                {
                    OutputMatrix[i, j] = InputMatrix1[i, j];
                }

                for (int i = 0; i < row2; i++)
                {
                    OutputMatrix[i + row1, j] = InputMatrix2[i, j];
                }
            }
            return OutputMatrix;
        }//end stackMatrices()
    } //end of MM class
}
