/*
 * Supplies shape functions, their isoparametric derivatives, and interpolation of nodal scalars,
 * arrays and matrices for line elements. The base class builds its arrays by calling per-node
 * virtual methods that return NaN. The N-node subclass therefore overrides the array-returning
 * ShapeFunctions and DevNDevXIso with Lagrange polynomials over equally spaced nodes on [-1, 1]
 * and their analytic derivatives. NNodes sizes every array and every loop, so it must match the
 * number of nodal values passed in.
 */
using System;

namespace FEMSolid
{
    [Serializable] public class Interpolation
    {
        /// <summary>
        /// Number of shape functions; every array and loop below is sized by it.
        /// </summary>
        public int NNodes;
        /// <summary>
        /// Number of isoparametric coordinates; both line classes set it to 1.
        /// </summary>
        public int NIsoCoords;

        public Interpolation() { }

        public virtual double ShapeFunction(double XIso, int Index)
        {
            return double.NaN;
        }

        public virtual double[] ShapeFunctions(double XIso)
        {
            // Loops over the per-node ShapeFunction, so a subclass may override either this method
            // or ShapeFunction.
            double[] N = new double[this.NNodes];
            for (int I = 0; I < this.NNodes; I++)
            {
                N[I] = this.ShapeFunction(XIso, I);
            }
            return N;
        }

        public virtual double[,] DevNDevXIso(double[] XIso)
        {
            // Row a, column b holds dN_a/dXIso_b.
            double[,] dNdXIso = new double[this.NNodes, this.NIsoCoords];
            for (int a = 0; a < this.NNodes; a++)
            {
                for (int b = 0; b < this.NIsoCoords; b++)
                {
                    dNdXIso[a, b] = double.NaN;
                }
            }
            return dNdXIso;
        }

        public double InterpolateValue(double[] NodalValues, double XIso)
        {
            double InterpVal = 0.0;
            double[] N; // N for node
            N = this.ShapeFunctions(XIso);
            // Reads only the first NNodes nodal values; a shorter array throws
            // IndexOutOfRangeException.
            for (int i = 0; i < NNodes; i++)
            {
                InterpVal = InterpVal + N[i] * NodalValues[i];
            }
            return InterpVal;
        }

        public double[] InterpolateValue(double[][] NodalValues, double XIso)
        {
            // NodalValues is indexed [node][component]; the first node's length fixes the
            // component count, so every node needs at least that many entries.
            double[] InterpVal = new double[NodalValues[0].Length];
            double[] N; // N for node
            N = this.ShapeFunctions(XIso);
            for (int i = 0; i < NodalValues[0].Length; i++)
            {
                for (int j = 0; j < NNodes; j++)
                {
                    InterpVal[i] = InterpVal[i] + N[j]*NodalValues[j][i];
                }
            }
            return InterpVal;
        }

        public LinearAlgebra.Matrix InterpolateValue(LinearAlgebra.Matrix[] NodalValues, double XIso)
        {
            // Starts from a new matrix sized like the first node's matrix, then accumulates N[k]
            // times each node's matrix.
            LinearAlgebra.Matrix InterpVal = new LinearAlgebra.Matrix(NodalValues[0].Rows, NodalValues[0].Columns);
            double[] N; // N for node
            N = this.ShapeFunctions(XIso);
            for (int k = 0; k < NNodes; k++)
            {
                InterpVal = InterpVal + N[k] * NodalValues[k];
            }
            return InterpVal;
        }

        public double[] InterpolateDerivativesOfValue(double[] NodalValues, double[] XIso)
        {
            double[] DerVal = new double[XIso.Length];
            double[,] dNdXIso; // dNdXIso for node
            // DerVal[i] is the sum over nodes of dN_j/dXIso_i times value_j, giving one entry per
            // coordinate in XIso.
            dNdXIso = this.DevNDevXIso(XIso);
            for (int i = 0; i < XIso.Length; i++)
            {
                for (int j = 0; j < NNodes; j++)
                {
                    DerVal[i] = DerVal[i] + dNdXIso[j, i] * NodalValues[j];
                }
            }
            return DerVal;
        }

        public double[,] InterpolateDerivativesOfValue(double[][] NodalValues, double[] XIso)
        {
            double[,] DerVal = new double[XIso.Length, NodalValues[0].Length];
            double[,] dNdXIso; // dNdXIso for node
            dNdXIso = this.DevNDevXIso(XIso);
            for (int i = 0; i < XIso.Length; i++)
            {
                for (int j = 0; j < NodalValues[0].Length; j++)
                {
                    for (int k = 0; k < NNodes; k++)
                    {
                        // Result row i is the derivative along coordinate i; column j is component
                        // j of the nodal values.
                        DerVal[i, j] = DerVal[i, j] + dNdXIso[k, i] * NodalValues[k][j];
                    }
                }
            }
            return DerVal;
        }

        public double[,] InterpolateDerivativesOfValue(double[,] NodalValues, double[] XIso)
        {
            double[,] DerVal = new double[XIso.Length, NodalValues.GetLength(1)];
            double[,] dNdXIso; // dNdXIso for node
            dNdXIso = this.DevNDevXIso(XIso);
            for (int i = 0; i < XIso.Length; i++)
            {
                for (int j = 0; j < NodalValues.GetLength(1); j++)
                {
                    for (int k = 0; k < NNodes; k++)
                    {
                        // Same as the jagged version, but the nodal values are a 2D array with the
                        // node as its first index.
                        DerVal[i, j] = DerVal[i, j] + dNdXIso[k, i] * NodalValues[k, j];
                    }
                }
            }
            return DerVal;
        }

        public LinearAlgebra.Matrix[] InterpolateDerivativesOfValue(LinearAlgebra.Matrix[] NodalValues, double[] XIso)
        {
            LinearAlgebra.Matrix[] DerVal = new LinearAlgebra.Matrix[XIso.Length];
            double[,] dNdXIso; // dNdXIso for node
            dNdXIso = this.DevNDevXIso(XIso);
            for (int i = 0; i < XIso.Length; i++)
            {
                DerVal[i] = new LinearAlgebra.Matrix(NodalValues[0].Rows, NodalValues[0].Columns);
                for (int j = 0; j < NNodes; j++)
                {
                        // Each coordinate i gets its own matrix, the sum of dN_j/dXIso_i times
                        // node j's matrix.
                        DerVal[i] = DerVal[i] + dNdXIso[j, i] * NodalValues[j];
                }
            }
            return DerVal;
        }
    }

    /// <summary>
    /// Line interpolation with one isoparametric coordinate and shape functions differentiated
    /// numerically.
    /// </summary>
    [Serializable]
    public class InterpolationLine : Interpolation
    {
        public InterpolationLine()
        {
            NIsoCoords = 1;
        }

         /// <summary>
         /// Takes a single double, so it does not override the array-parameter base method; it
         /// fills an NNodes x 1 array with numeric derivatives.
         /// </summary>
         public double[,] DevNDevXIso(double XIso)
        {
            double[,] dNdXIso = new double[this.NNodes, 1];
            for (int a = 0; a < this.NNodes; a++)
            {
                for (int b = 0; b < 1; b++)
                {
                    dNdXIso[a,b] = this.DevNDevXIso(a,b,XIso);
                }
            }
            return dNdXIso;
        }

        /// <summary>
        /// Adaptive central difference starting at h = 0.1 and dividing h by 10 each pass. It
        /// returns as soon as the relative change from the previous estimate drops below 1e-14. If
        /// after 100 passes it has not converged, the last estimate is returned.
        /// </summary>
        public double DevNDevXIso(int ShapeIndex, int XIsoIndex, double XIso)
        {
            double TolLimit = 1.0e-14;
            double h = 1e-1;
            double hResize = 1.0e+1;
            double LowLimit = 1.0e-300;
            int MaxIter = 100;

            double PredictedValue = DevNDevXIso(ShapeIndex, XIsoIndex, XIso, h);
            double Value = PredictedValue;
            double ErrorTolerance;
            for (int i = 0; i < MaxIter; i++)
            {
                h = h / hResize;
                Value = DevNDevXIso(ShapeIndex, XIsoIndex, XIso, h);
                // Below 1e-300 in magnitude the absolute change is used instead, avoiding division
                // by a value at or near zero.
                if (Math.Abs(Value) > LowLimit)
                {
                    ErrorTolerance = Math.Abs((Value - PredictedValue) / Value);
                }
                else
                {
                    ErrorTolerance = Math.Abs(Value - PredictedValue);
                }
                    
                if (ErrorTolerance < TolLimit)
                {
                    return Value;
                }
                PredictedValue = Value;
            }
            return Value;
        }

        public double DevNDevXIso(int ShapeIndex, int XIsoIndex, double XIso, double h)
        {
            double A = 0, B = 0;
            A = XIso;
            B = XIso;
            A = A - h;
            B = B + h;
            double M = ShapeFunction(A, ShapeIndex);
            double P = ShapeFunction(B, ShapeIndex);
            // (N(x+h) - N(x-h)) / 2h; for a linear N this is exact up to rounding for any h.
            return (P - M) / (2.0 * h );
        }
    }

    /// <summary>
    /// Lagrange line interpolation with N equally spaced nodes on [-1, 1] and analytic derivatives.
    /// </summary>
    [Serializable]
    public class InterpolationLineNNode : InterpolationLine
    {
        /// <summary>
        /// Node count given to the constructor; InitializeInterpolationLineNNode sets NNodes to the
        /// same value.
        /// </summary>
        public int n;
        
        public InterpolationLineNNode(int N)
        {
            InitializeInterpolationLineNNode(N);
        }
        public void InitializeInterpolationLineNNode(int N)
        {
            NIsoCoords = 1;
            n = N;
            NNodes = n;
        }

        /// <summary>
        /// Lagrange basis for node Index: the product over other nodes i of (XIso - x_i)/(x_Index -
        /// x_i), so it is 1 at its own node and 0 at the others.
        /// </summary>
        public double ShapeFunctionN(double XIso, int Index)
        {
            double[] XLocalNodes = CalculateNodeLocations(NNodes);
            double numer = 1.0, denom = 1.0;
            for (int i = 0; i < NNodes; i++)
            {
                if (i != Index)
                {
                    numer = numer * (XIso - XLocalNodes[i]);
                    denom = denom * (XLocalNodes[Index] - XLocalNodes[i]);
                }
            }
            return (numer / denom);

        }
        /// <summary>
        /// Overrides the base ShapeFunctions, so the inherited InterpolateValue uses these
        /// Lagrange shape functions.
        /// </summary>
        public override double[] ShapeFunctions(double XIso)
        {
            return ShapeFunctions(XIso, this.NNodes);
        }

        /// <summary>
        /// The node count is passed in separately, so it may differ from NNodes.
        /// </summary>
        public double[] ShapeFunctions(double XIso, int NumberOfNodes)
        {
            double[] N = new double[NumberOfNodes];
            double[] XLocalNodes = CalculateNodeLocations(NumberOfNodes);
            for (int i = 0; i < NumberOfNodes; i++)
            {
                double numer = 1.0, denom = 1.0;
                for (int j = 0; j < NumberOfNodes; j++)
                {
                    if (j != i)
                    {
                        numer = numer * (XIso - XLocalNodes[j]);
                        denom = denom * (XLocalNodes[i] - XLocalNodes[j]);
                    }
                }
                // For two nodes at XIso = 0 this gives {0.5, 0.5}; at XIso = -1 it gives {1, 0}.
                N[i] = numer / denom;
            }
            return N;
        }

        public double[] CalculateNodeLocations(int NumberOfNodes)
        {
            double[] XLocalNodes = new double[NumberOfNodes];
            // Spacing is 2/(N-1), so N = 3 gives {-1, 0, 1}. The last node is set to exactly 1
            // rather than accumulated, so rounding in the sum cannot move it. With one node the
            // second assignment overwrites the first and leaves {1}; with zero nodes the first
            // assignment throws IndexOutOfRangeException.
            double dX = 2.0 / Convert.ToDouble(NumberOfNodes - 1);
            XLocalNodes[0] = -1.0;
            XLocalNodes[NumberOfNodes - 1] = 1.0;
            for (int I = 1; I < NumberOfNodes - 1; I++)
            {
                XLocalNodes[I] = XLocalNodes[I - 1] + dX;
            }
            return XLocalNodes;
        }

        /// <summary>
        /// Returns a flat array; it hides InterpolationLine's method of the same parameter type,
        /// which returns an NNodes x 1 array.
        /// </summary>
        public double[] DevNDevXIso(double XIso)
        {
            return DevNDevXIsoN(XIso, this.NNodes);
        }
        /// <summary>
        /// Uses only XIso[0]; any further coordinates are ignored.
        /// </summary>
        public override double[,] DevNDevXIso(double[] XIso)
        {
            // Overrides the base NaN version, so the inherited InterpolateDerivativesOfValue uses
            // the analytic derivatives.
            double[] dN = DevNDevXIsoN(XIso[0], this.NNodes);
            double[,] dNdXIso = new double[this.NNodes, 1];
            for (int a = 0; a < this.NNodes; a++)
            {
                dNdXIso[a, 0] = dN[a];
            }
            return dNdXIso;
        }
        public double[] DevNDevXIsoN(double XIso, int NumberOfNodes)
        {
            double[] dNdXIso = new double[NumberOfNodes];
            // A new array is zero-filled, so each node's numerator sum starts at zero.
            double[] numer = new double[NumberOfNodes];
            double[] XLocalNodes = CalculateNodeLocations(NumberOfNodes);

            for (int I = 0; I < NumberOfNodes; I++)
            {
                double denom = 1.0, numerterm = 1.0;
                for (int J = 0; J < NumberOfNodes; J++)
                {
                    if (J != I)
                    {
                        denom = denom * (XLocalNodes[I] - XLocalNodes[J]);
                    }
                }
                for (int J = 0; J < NumberOfNodes; J++)
                {
                    if (J != I)
                    {
                        numerterm = 1.0;
                        for (int K = 0; K < NumberOfNodes; K++)
                        {
                            if (K != I)
                            {
                                if (K != J)
                                {
                                    numerterm = numerterm * (XIso - XLocalNodes[K]);
                                }
                            }
                        }
                        numer[I] = numer[I] + numerterm;
                    }
                }
                dNdXIso[I] = numer[I] / denom;
            }
            return dNdXIso;
        }
    }
}
