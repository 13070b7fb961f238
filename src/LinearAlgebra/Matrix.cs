/*
 * Holds a dense two-dimensional array of doubles and provides a NaN fill, a linear solver and
 * scalar-multiply and add operators. Rows and Columns are read from the array on every call, so
 * they track any reassignment of Values. SolveLinearSystem clones Values and b, reduces the cloned
 * matrix to upper triangular form by elimination with row pivoting, then back-substitutes into the
 * cloned right-hand side. Both operators build a new matrix and leave their operands unchanged.
 */
using System;

namespace LinearAlgebra
{
    /// <summary>
    /// Dense matrix of doubles, stored as Values[row, column].
    /// </summary>
    [Serializable]
    public class Matrix
    {
        public double[,] Values;

        public int Rows
        {
            get { return Values.GetLength(0); }
        }

        public int Columns
        {
            get { return Values.GetLength(1); }
        }

        public Matrix(int NRows, int NColumns)
        {
            // A new array starts with every entry at zero.
            Values = new double[NRows, NColumns];
        }

        public void SetNaN()
        {
            for (int i = 0; i < Rows; i++)
            {
                for (int j = 0; j < Columns; j++)
                {
                    Values[i, j] = double.NaN;
                }
            }
        }

        /* Solve Values * x = b */

        /// <summary>
        /// Gaussian elimination with partial pivoting on a copy, so Values and b are left as they
        /// were.
        /// </summary>
        public double[] SolveLinearSystem(double[] b)
        {
            // Assumes a square system: only the first n columns are read, and b needs at least n
            // entries.
            int n = Rows;
            double[,] A = (double[,])Values.Clone();
            double[] x = (double[])b.Clone();

            for (int k = 0; k < n; k++)
            {
                // Bring the row with the largest entry in column k up to row k.
                int p = k;
                for (int i = k + 1; i < n; i++)
                {
                    if (Math.Abs(A[i, k]) > Math.Abs(A[p, k]))
                    {
                        p = i;
                    }
                }
                if (p != k)
                {
                    // Columns left of k are not swapped because back substitution never reads
                    // below the diagonal.
                    for (int j = k; j < n; j++)
                    {
                        double t = A[k, j];
                        A[k, j] = A[p, j];
                        A[p, j] = t;
                    }
                    // The right-hand side is swapped too, so each equation keeps its own value.
                    double tb = x[k];
                    x[k] = x[p];
                    x[p] = tb;
                }

                for (int i = k + 1; i < n; i++)
                {
                    // Example: A = [[0,1],[2,0]] and b = [3,4] swap to [[2,0],[0,1]] and [4,3].
                    // Then f = 0/2 = 0, so nothing changes. If every entry from row k down in
                    // column k is zero, A[k,k] is 0 and f becomes NaN or infinity; no exception is
                    // thrown.
                    double f = A[i, k] / A[k, k];
                    for (int j = k; j < n; j++)
                    {
                        A[i, j] = A[i, j] - f * A[k, j];
                    }
                    x[i] = x[i] - f * x[k];
                }
            }

            // Back substitution
            for (int i = n - 1; i >= 0; i--)
            {
                for (int j = i + 1; j < n; j++)
                {
                    x[i] = x[i] - A[i, j] * x[j];
                }
                // x[j] for every j > i is already final, so row i leaves one unknown. In the
                // example, x1 = 3 and then x0 = 4/2 = 2.
                x[i] = x[i] / A[i, i];
            }
            return x;
        }

        /* Operators */

        public static Matrix operator *(double Scalar, Matrix M)
        {
            Matrix ret = new Matrix(M.Rows, M.Columns);
            for (int i = 0; i < M.Rows; i++)
            {
                for (int j = 0; j < M.Columns; j++)
                {
                    ret.Values[i, j] = Scalar * M.Values[i, j];
                }
            }
            return ret;
        }

        public static Matrix operator +(Matrix A, Matrix B)
        {
            // The size comes from A. B must be at least as large in both dimensions, and any extra
            // entries in B are ignored.
            Matrix ret = new Matrix(A.Rows, A.Columns);
            for (int i = 0; i < A.Rows; i++)
            {
                for (int j = 0; j < A.Columns; j++)
                {
                    ret.Values[i, j] = A.Values[i, j] + B.Values[i, j];
                }
            }
            return ret;
        }
    }
}
