/*
 * Checks that the solver pivots past a zero leading entry and leaves both the matrix and b
 * unchanged.
 */
using LinearAlgebra;
using Xunit;

namespace OneDimensionalSSHeatTransfer.Tests
{
    public class MatrixTests
    {
        [Fact]
        public void SolveSwapsRowsForAZeroPivotAndKeepsValues()
        {
            Matrix A = new Matrix(2, 2);
            A.Values[0, 1] = 1;
            A.Values[1, 0] = 2;
            // The system reads x1 = 3 and 2·x0 = 4.
            double[] b = { 3, 4 };
            double[] x = A.SolveLinearSystem(b);
            Assert.Equal(2.0, x[0], 12);
            Assert.Equal(3.0, x[1], 12);
            Assert.Equal(0.0, A.Values[0, 0]);
            Assert.Equal(new double[] { 3, 4 }, b);
        }
    }
}
