/*
 * Base for one-dimensional numerical integration over a stored set of points and weights. A
 * subclass fills the public count, point and weight fields through
 * InitializeIntegrationPointsAndWeights. The IntegrateFunction overloads that take only a delegate
 * then evaluate it at each stored point and sum weight times value. Results can be scalars,
 * matrices, rectangular arrays of rank 1 to 4 and jagged arrays of depth 2 to 4. Array results are
 * accumulated by the MultiplyScalar and MultiplyScalarAndAdd helpers, which overwrite the arrays
 * they are given, and no interval scaling is applied to any sum.
 */
using System;
using LinearAlgebra;

namespace FEMSolid
{
    /// <summary>
    /// The attribute lets the stored points and weights be serialized with an instance. It is not
    /// inherited, so subclasses such as QuadratureLine repeat it.
    /// </summary>
    [Serializable]
    public class Quadrature1D
    {
        /// <summary>
        /// Members are declared in sequence, so each has the integer value of its suffix, 0 to 17.
        /// </summary>
        public enum IntegralOrder
        {
            Order0,
            Order1,
            Order2,
            Order3,
            Order4,
            Order5,
            Order6,
            Order7,
            Order8,
            Order9,
            Order10,
            Order11,
            Order12,
            Order13,
            Order14,
            Order15,
            Order16,
            Order17
        }

        /// <summary>
        /// Must equal the length of both arrays below and be at least 1, because every sum reads
        /// index 0 before looping from 1.
        /// </summary>
        public int NumberOfIntegrationPoints;             // Number of integration points 
        /// <summary>
        /// Null until a subclass initializes it, and the point-set IntegrateFunction overloads
        /// throw when they index a null array.
        /// </summary>
        public double[] IntegrationPoints;                 // Integration point list 
        public double[] IntegrationWeights;               // Integration point weights


        public Quadrature1D() { }



        /// <summary>
        /// Maps 0 to 17 onto the matching member, and any other integer, negative or above 17,
        /// falls back to Order0. In QuadratureLine that fallback reaches the default case and
        /// yields NaN.
        /// </summary>
        public static Quadrature1D.IntegralOrder GetOrder(int order)
        {
            switch (order)
            {
                case 0:
                    return Quadrature1D.IntegralOrder.Order0;
                case 1:
                    return Quadrature1D.IntegralOrder.Order1;
                case 2:
                    return Quadrature1D.IntegralOrder.Order2;
                case 3:
                    return Quadrature1D.IntegralOrder.Order3;
                case 4:
                    return Quadrature1D.IntegralOrder.Order4;
                case 5:
                    return Quadrature1D.IntegralOrder.Order5;
                case 6:
                    return Quadrature1D.IntegralOrder.Order6;
                case 7:
                    return Quadrature1D.IntegralOrder.Order7;
                case 8:
                    return Quadrature1D.IntegralOrder.Order8;
                case 9:
                    return Quadrature1D.IntegralOrder.Order9;
                case 10:
                    return Quadrature1D.IntegralOrder.Order10;
                case 11:
                    return Quadrature1D.IntegralOrder.Order11;
                case 12:
                    return Quadrature1D.IntegralOrder.Order12;
                case 13:
                    return Quadrature1D.IntegralOrder.Order13;
                case 14:
                    return Quadrature1D.IntegralOrder.Order14;
                case 15:
                    return Quadrature1D.IntegralOrder.Order15;
                case 16:
                    return Quadrature1D.IntegralOrder.Order16;
                case 17:
                    return Quadrature1D.IntegralOrder.Order17;
                default:
                    return Quadrature1D.IntegralOrder.Order0;
            }
        }



        /// <summary>
        /// Does nothing in this class; a subclass overrides it to fill the three public fields. The
        /// array form takes one count per direction.
        /// </summary>
        public virtual void InitializeIntegrationPointsAndWeights(int NumberOfIntegrationPoints) { }

        public virtual void InitializeIntegrationPointsAndWeights(int[] NumberOfIntegrationPoints) { }

        /// <summary>
        /// Returns NaN as the "not available" result in classes without order-based rules;
        /// QuadratureLine overrides this overload and its Matrix counterpart.
        /// </summary>
        public virtual Double IntegrateFunction(Integrand Func, IntegralOrder Order)
        {
            return Double.NaN;
        }

        public virtual Matrix IntegrateFunction(IntegrandMatrix Func, IntegralOrder Order)
        {
            // A 1×1 matrix passed through SetNaN serves as the "not available" result.
            Matrix matrix = new Matrix(1, 1);
            matrix.SetNaN();
            return matrix;
        }

        public virtual Matrix IntegrateFunction(IntegrandMatrix Func, int[] NoPoints)
        {
            Matrix matrix = new Matrix(1, 1);
            matrix.SetNaN();
            return matrix;
        }

        public virtual void IntegrateFunction(IntegrandMultipleMatrix Func, int[] NoPoints) { }

        /// <summary>
        /// Each array rank returns a one-element array of that rank holding NaN as its "not
        /// available" result.
        /// </summary>
        public virtual Double[] IntegrateFunction(IntegradeArray1D Func, int[] NoPoints)
        {
            Double[] ret = new Double[1];
            ret[0] = Double.NaN;
            return ret;
        }

        public virtual Double[,] IntegrateFunction(IntegradeArray2D Func, int[] NoPoints)
        {
            Double[,] ret = new Double[1, 1];
            ret[0, 0] = Double.NaN;
            return ret;
        }

        public virtual Double[,,] IntegrateFunction(IntegradeArray3D Func, int[] NoPoints)
        {
            Double[,,] ret = new Double[1, 1, 1];
            ret[0, 0, 0] = Double.NaN;
            return ret;
        }

        public virtual Double[,,,] IntegrateFunction(IntegradeArray4D Func, int[] NoPoints)
        {
            Double[,,,] ret = new Double[1, 1, 1, 1];
            ret[0, 0, 0, 0] = Double.NaN;
            return ret;
        }

        /// <summary>
        /// Scales every element in place and returns the same array object, not a copy. An empty
        /// array comes back unchanged.
        /// </summary>
        public Double[] MultiplyScalar(Double[] Array, Double scalar)
        {
            for (int i = 0; i < Array.Length; i++)
            {
                Array[i] = Array[i] * scalar;
            }

            return Array;


        }

        /// <summary>
        /// Bounds are read once per dimension, so any rectangular shape works, including one with a
        /// zero-length dimension.
        /// </summary>
        public Double[,] MultiplyScalar(Double[,] Array, Double scalar)
        {
            int II, JJ;
            II = Array.GetLength(0);
            JJ = Array.GetLength(1);

            for (int i = 0; i < II; i++)
            {
                for (int j = 0; j < JJ; j++)
                {
                    Array[i, j] = Array[i, j] * scalar;
                }
            }

            return Array;


        }

        public Double[,,] MultiplyScalar(Double[,,] Array, Double scalar)
        {
            int II, JJ, KK;
            II = Array.GetLength(0);
            JJ = Array.GetLength(1);
            KK = Array.GetLength(2);

            for (int i = 0; i < II; i++)
            {
                for (int j = 0; j < JJ; j++)
                {
                    for (int k = 0; k < KK; k++)
                    {
                        Array[i, j, k] = Array[i, j, k] * scalar;
                    }
                }
            }

            return Array;


        }

        /// <summary>
        /// Same in-place scaling across all four indices; the argument itself is returned.
        /// </summary>
        public Double[,,,] MultiplyScalar(Double[,,,] Array, Double scalar)
        {
            int II, JJ, KK, LL;
            II = Array.GetLength(0);
            JJ = Array.GetLength(1);
            KK = Array.GetLength(2);
            LL = Array.GetLength(3);

            for (int i = 0; i < II; i++)
            {
                for (int j = 0; j < JJ; j++)
                {
                    for (int k = 0; k < KK; k++)
                    {
                        for (int l = 0; l < LL; l++)
                        {
                            Array[i, j, k, l] = Array[i, j, k, l] * scalar;
                        }
                    }
                }
            }

            return Array;


        }

        /// <summary>
        /// Scales Array in place, adds it element by element into ArrayToAdd and returns
        /// ArrayToAdd. Bounds come only from Array, so ArrayToAdd must be at least as long, and
        /// Array is left holding its scaled values. For Array = {1, 2}, scalar 0.5 and ArrayToAdd =
        /// {3, 3}, Array becomes {0.5, 1} and the result is {3.5, 4}.
        /// </summary>
        public Double[] MultiplyScalarAndAdd(Double[] Array, Double scalar, Double[] ArrayToAdd)
        {
            int JJ;

            JJ = Array.Length;

            for (int j = 0; j < JJ; j++)
            {
                Array[j] = Array[j] * scalar;
                ArrayToAdd[j] = ArrayToAdd[j] + Array[j];
            }

            return ArrayToAdd;


        }

        /// <summary>
        /// Does the same in-place scale and add over every index pair; ArrayToAdd needs at least
        /// the shape of Array.
        /// </summary>
        public Double[,] MultiplyScalarAndAdd(Double[,] Array, Double scalar, Double[,] ArrayToAdd)
        {
            int II, JJ;
            II = Array.GetLength(0);
            JJ = Array.GetLength(1);

            for (int i = 0; i < II; i++)
            {
                for (int j = 0; j < JJ; j++)
                {
                    Array[i, j] = Array[i, j] * scalar;
                    ArrayToAdd[i, j] = ArrayToAdd[i, j] + Array[i, j];
                }
            }

            return ArrayToAdd;


        }

        public Double[,,] MultiplyScalarAndAdd(Double[,,] Array, Double scalar, Double[,,] ArrayToAdd)
        {
            int II, JJ, KK;
            II = Array.GetLength(0);
            JJ = Array.GetLength(1);
            KK = Array.GetLength(2);

            for (int i = 0; i < II; i++)
            {
                for (int j = 0; j < JJ; j++)
                {
                    for (int k = 0; k < KK; k++)
                    {
                        Array[i, j, k] = Array[i, j, k] * scalar;
                        ArrayToAdd[i, j, k] = ArrayToAdd[i, j, k] + Array[i, j, k];
                    }
                }
            }

            return ArrayToAdd;


        }

        public Double[,,,] MultiplyScalarAndAdd(Double[,,,] Array, Double scalar, Double[,,,] ArrayToAdd)
        {
            int II, JJ, KK, LL;
            II = Array.GetLength(0);
            JJ = Array.GetLength(1);
            KK = Array.GetLength(2);
            LL = Array.GetLength(3);

            for (int i = 0; i < II; i++)
            {
                for (int j = 0; j < JJ; j++)
                {
                    for (int k = 0; k < KK; k++)
                    {
                        for (int l = 0; l < LL; l++)
                        {
                            Array[i, j, k, l] = Array[i, j, k, l] * scalar;
                            ArrayToAdd[i, j, k, l] = ArrayToAdd[i, j, k, l] + Array[i, j, k, l];
                        }
                    }
                }
            }

            return ArrayToAdd;


        }

        /// <summary>
        /// For jagged input, the length of each sub-array bounds the next loop, so rows may differ
        /// in length, but the matching row of ArrayToAdd must be at least as long. On a jagged
        /// level, GetLength(0) equals Length.
        /// </summary>
        public Double[][][][] MultiplyScalarAndAdd(Double[][][][] Array, Double scalar, Double[][][][] ArrayToAdd)
        {
            int II, JJ, KK, LL;
            II = Array.GetLength(0);

            for (int i = 0; i < II; i++)
            {
                JJ = Array[i].GetLength(0);
                for (int j = 0; j < JJ; j++)
                {
                    KK = Array[i][j].GetLength(0);
                    for (int k = 0; k < KK; k++)
                    {
                        LL = Array[i][j][k].GetLength(0);
                        for (int l = 0; l < LL; l++)
                        {
                            Array[i][j][k][l] = Array[i][j][k][l] * scalar;
                            ArrayToAdd[i][j][k][l] = ArrayToAdd[i][j][k][l] + Array[i][j][k][l];
                        }
                    }
                }
            }

            return ArrayToAdd;


        }

        public Double[][][] MultiplyScalarAndAdd(Double[][][] Array, Double scalar, Double[][][] ArrayToAdd)
        {
            int II, JJ, KK;
            II = Array.GetLength(0);

            for (int i = 0; i < II; i++)
            {
                JJ = Array[i].GetLength(0);
                for (int j = 0; j < JJ; j++)
                {
                    KK = Array[i][j].GetLength(0);
                    for (int k = 0; k < KK; k++)
                    {
                        Array[i][j][k] = Array[i][j][k] * scalar;
                        ArrayToAdd[i][j][k] = ArrayToAdd[i][j][k] + Array[i][j][k];
                    }
                }
            }

            return ArrayToAdd;


        }

        /// <summary>
        /// For two-level jagged input, both arrays are modified in place, and the row lengths are
        /// taken from Array.
        /// </summary>
        public Double[][] MultiplyScalarAndAdd(Double[][] Array, Double scalar, Double[][] ArrayToAdd)
        {
            int II, JJ;
            II = Array.GetLength(0);

            for (int i = 0; i < II; i++)
            {
                JJ = Array[i].GetLength(0);
                for (int j = 0; j < JJ; j++)
                {
                    Array[i][j] = Array[i][j] * scalar;
                    ArrayToAdd[i][j] = ArrayToAdd[i][j] + Array[i][j];
                }
            }

            return ArrayToAdd;


        }

        /// <summary>
        /// Scales every leaf of the jagged structure in place, reading each inner length
        /// separately; a null sub-array throws.
        /// </summary>
        public Double[][][][] MultiplyScalar(Double[][][][] Array, Double scalar)
        {
            int II, JJ, KK, LL;
            II = Array.GetLength(0);

            for (int i = 0; i < II; i++)
            {
                JJ = Array[i].GetLength(0);
                for (int j = 0; j < JJ; j++)
                {
                    KK = Array[i][j].GetLength(0);
                    for (int k = 0; k < KK; k++)
                    {
                        LL = Array[i][j][k].GetLength(0);
                        for (int l = 0; l < LL; l++)
                        {
                            Array[i][j][k][l] = Array[i][j][k][l] * scalar;
                        }
                    }
                }
            }

            return Array;


        }

        public Double[][][] MultiplyScalar(Double[][][] Array, Double scalar)
        {
            int II, JJ, KK;
            II = Array.GetLength(0);

            for (int i = 0; i < II; i++)
            {
                JJ = Array[i].GetLength(0);
                for (int j = 0; j < JJ; j++)
                {
                    KK = Array[i][j].GetLength(0);
                    for (int k = 0; k < KK; k++)
                    {
                        Array[i][j][k] = Array[i][j][k] * scalar;
                    }
                }
            }

            return Array;


        }

        public Double[][] MultiplyScalar(Double[][] Array, Double scalar)
        {
            int II, JJ;
            II = Array.GetLength(0);

            for (int i = 0; i < II; i++)
            {
                JJ = Array[i].GetLength(0);
                for (int j = 0; j < JJ; j++)
                {
                    Array[i][j] = Array[i][j] * scalar;
                }
            }

            return Array;


        }

        /// <summary>
        /// Weighted sum over the stored points. It starts from index 0, so no zero starting value
        /// is needed. With two points at ±0.57735 and weights of 1, f(x) = x² gives 1/3 + 1/3 =
        /// 2/3.
        /// </summary>
        public virtual Double IntegrateFunction(Integrand Func)
        {
            Double result = IntegrationWeights[0] * Func(IntegrationPoints[0]);

            for (int j = 1; j < NumberOfIntegrationPoints; j++)
            {
                result += IntegrationWeights[j] * Func(IntegrationPoints[j]);
            }

            return result;
        }

        /// <summary>
        /// Same sum, using the Matrix scalar product and addition operators. Starting from the
        /// first term takes the matrix size from whatever Func returns.
        /// </summary>
        public virtual Matrix IntegrateFunction(IntegrandMatrix Func)
        {
            Matrix result = IntegrationWeights[0] * Func(IntegrationPoints[0]);

            for (int j = 1; j < NumberOfIntegrationPoints; j++)
            {
                result += IntegrationWeights[j] * Func(IntegrationPoints[j]);
            }

            return result;
        }

        /// <summary>
        /// The array Func returns at the first point is scaled in place and becomes the
        /// accumulator, and each later result is scaled in place and added into it. Func must
        /// therefore return a distinct array at each call, at least as large as the first. The
        /// caller receives that first array, which now holds the sum.
        /// </summary>
        public virtual Double[] IntegrateFunction(IntegradeArray1D Func)
        {
            Double[] ret;

            ret = MultiplyScalar(Func(IntegrationPoints[0]), IntegrationWeights[0]);

            for (int j = 1; j < NumberOfIntegrationPoints; j++)
                ret = MultiplyScalarAndAdd(Func(IntegrationPoints[j]), IntegrationWeights[j], ret);

            return ret;
        }

        /// <summary>
        /// Same accumulate-in-place pattern for a two-dimensional result.
        /// </summary>
        public virtual Double[,] IntegrateFunction(IntegradeArray2D Func)
        {
            Double[,] ret;

            ret = MultiplyScalar(Func(IntegrationPoints[0]), IntegrationWeights[0]);

            for (int j = 1; j < NumberOfIntegrationPoints; j++)
                ret = MultiplyScalarAndAdd(Func(IntegrationPoints[j]), IntegrationWeights[j], ret);

            return ret;
        }

        /// <summary>
        /// Same pattern for a rank-3 result; every term must match the first one's shape.
        /// </summary>
        public virtual Double[,,] IntegrateFunction(IntegradeArray3D Func)
        {
            Double[,,] ret;

            ret = MultiplyScalar(Func(IntegrationPoints[0]), IntegrationWeights[0]);

            for (int j = 1; j < NumberOfIntegrationPoints; j++)
                ret = MultiplyScalarAndAdd(Func(IntegrationPoints[j]), IntegrationWeights[j], ret);

            return ret;
        }

        public virtual Double[,,,] IntegrateFunction(IntegradeArray4D Func)
        {
            Double[,,,] ret;

            ret = MultiplyScalar(Func(IntegrationPoints[0]), IntegrationWeights[0]);

            for (int j = 1; j < NumberOfIntegrationPoints; j++)
                ret = MultiplyScalarAndAdd(Func(IntegrationPoints[j]), IntegrationWeights[j], ret);

            return ret;
        }

        /// <summary>
        /// Jagged results follow the same pattern. The row lengths are read from each new term, so
        /// its rows must not exceed those of the first result.
        /// </summary>
        public virtual Double[][] IntegrateFunction(IntegradeArray2DJagged Func)
        {
            Double[][] ret;

            ret = MultiplyScalar(Func(IntegrationPoints[0]), IntegrationWeights[0]);

            for (int j = 1; j < NumberOfIntegrationPoints; j++)
                ret = MultiplyScalarAndAdd(Func(IntegrationPoints[j]), IntegrationWeights[j], ret);

            return ret;
        }

        public virtual Double[][][] IntegrateFunction(IntegradeArray3DJagged Func)
        {
            Double[][][] ret;

            ret = MultiplyScalar(Func(IntegrationPoints[0]), IntegrationWeights[0]);

            for (int j = 1; j < NumberOfIntegrationPoints; j++)
                ret = MultiplyScalarAndAdd(Func(IntegrationPoints[j]), IntegrationWeights[j], ret);

            return ret;
        }

        /// <summary>
        /// Same pattern for the deepest jagged form; the first returned structure is scaled and
        /// then accumulates all later terms.
        /// </summary>
        public virtual Double[][][][] IntegrateFunction(IntegradeArray4DJagged Func)
        {
            Double[][][][] ret;

            ret = MultiplyScalar(Func(IntegrationPoints[0]), IntegrationWeights[0]);

            for (int j = 1; j < NumberOfIntegrationPoints; j++)
                ret = MultiplyScalarAndAdd(Func(IntegrationPoints[j]), IntegrationWeights[j], ret);

            return ret;
        }

        


        // Get integration points 
        // -------------------------------------------
        public virtual Double[] GetIntegrationPoints()
        {
            // Returns the stored array itself, so changing its entries changes later sums.
            return IntegrationPoints;
        }

        //Delegate types

        /// <summary>
        /// Integration point containing double type items 
        /// </summary>
        /// <param name="IsoCoords">[i_dim]</param>
        /// <returns>Func(IsoCoords)</returns> 
        public delegate double Integrand(double IsoCoords);

        /// <summary>
        /// Integration point containing matrix type items
        /// </summary>
        /// <param name="IsoCoords">[i_dim]</param>
        /// <returns>Func(IsoCoords)</returns>
        public delegate Matrix IntegrandMatrix(double IsoCoords);

        /// <summary>
        /// Integration point containing array type items
        /// </summary>
        /// <param name="IsoCoords">[i_dim]</param>
        /// <returns>Func(IsoCoords)</returns>
        public delegate void IntegrandMultipleMatrix(double IsoCoords, Matrix[] matrix);

        /// <summary>
        /// Integration point containing 1-D array type items
        /// </summary>
        /// <param name="IsoCoords">[i_dim]</param>
        /// <returns>Func(IsoCoords)</returns>
        public delegate Double[] IntegradeArray1D(Double IsoCoords);

        /// <summary>
        /// Integration point containing 2-D array type items
        /// </summary>
        /// <param name="IsoCoords">[i_dim]</param>
        /// <returns>Func(IsoCoords)</returns>
        public delegate Double[,] IntegradeArray2D(Double IsoCoords);

        /// <summary>
        /// Integration point containing 2-D jagged array type items
        /// </summary>
        /// <param name="IsoCoords">[i_dim]</param>
        /// <returns>Func(IsoCoords)</returns>
        public delegate Double[][] IntegradeArray2DJagged(Double IsoCoords);

        /// <summary>
        /// Integration point containing 3-D array type items
        /// </summary>
        /// <param name="IsoCoords">[i_dim]</param>
        /// <returns>Func(IsoCoords)</returns>
        public delegate Double[,,] IntegradeArray3D(Double IsoCoords);

        /// <summary>
        /// Integration point containing 3-D jagged array type items
        /// </summary>
        /// <param name="IsoCoords">[i_dim]</param>
        /// <returns>Func(IsoCoords)</returns>
        public delegate Double[][][] IntegradeArray3DJagged(Double IsoCoords);

        /// <summary>
        /// Integration point containing 4-D array type items
        /// </summary>
        /// <param name="IsoCoords">[i_dim]</param>
        /// <returns>Func(IsoCoords)</returns>
        public delegate Double[,,,] IntegradeArray4D(Double IsoCoords);

        /// <summary>
        /// Integration point containing 4-D jagged array type items
        /// </summary>
        /// <param name="IsoCoords">[i_dim]</param>
        /// <returns>Func(IsoCoords)</returns>
        public delegate Double[][][][] IntegradeArray4DJagged(Double IsoCoords);
    }
}
