/*
 * Tests two integration types against closed-form integrals of powers. GaussianLineIntegration is
 * tried with 1 to 9 points mapped onto [1, 3]. QuadratureLine is tried by IntegralOrder with
 * scalar, Matrix, array and jagged-array integrands. NaN is expected for an unlisted point count
 * and for Order0, and ratios to the exact values are compared to 12 decimal places.
 */
using System;
using FEMSolid;
using LinearAlgebra;
using Xunit;

namespace OneDimensionalSSHeatTransfer.Tests
{
    public class GaussianLineIntegrationTests
    {
        [Fact]
        public void EachRuleIsExactToDegreeTwoNMinusOneOnAMappedRange()
        {
            // An n-point rule should be exact for x^(2n-1). Over [1, 3] the exact integral is
            // (3^(2n) - 1)/(2n); for n = 2 that is (81 - 1)/4 = 20.
            for (int n = 1; n <= 9; n++)
            {
                GaussianLineIntegration Rule = new GaussianLineIntegration(n);
                double[] X = Rule.GivenRangeGetIntegrationPoints(1, 3);
                double[] F = new double[n];
                for (int i = 0; i < n; i++)
                {
                    F[i] = Math.Pow(X[i], 2 * n - 1);
                }
                double Exact = (Math.Pow(3, 2 * n) - 1) / (2 * n);
                // Comparing the ratio with 1 keeps the tolerance relative, because Exact reaches
                // about 2.15e7 when n = 9.
                Assert.Equal(1.0, Rule.IntegrateFunction(1, 3, F) / Exact, 12);
            }
        }

        [Fact]
        public void UnlistedCountGivesOneNaNPoint()
        {
            // A count of 10 points falls outside the listed rules, so the test expects a single
            // NaN point and a single NaN weight.
            GaussianLineIntegration Rule = new GaussianLineIntegration(10);
            Assert.True(double.IsNaN(Assert.Single(Rule.IsoIntegrationPoints)));
            Assert.True(double.IsNaN(Assert.Single(Rule.IntegrationWeights)));
        }
    }

    public class QuadratureLineTests
    {
        [Fact]
        public void EachOrderIsExactToItsDegree()
        {
            QuadratureLine Q = new QuadratureLine();
            for (int k = 1; k <= 17; k++)
            {
                // (x+1)^k over [-1,1]; its odd part does not vanish by symmetry.
                double Result = Q.IntegrateFunction(x => Math.Pow(x + 1, k), Quadrature1D.GetOrder(k));
                Assert.Equal(1.0, Result / (Math.Pow(2, k + 1) / (k + 1)), 12);
            }
        }

        [Fact]
        public void OrderZeroAndOutOfRangeGiveNaN()
        {
            QuadratureLine Q = new QuadratureLine();
            // A degree above 17 or a negative degree is expected to map to Order0.
            Assert.Equal(Quadrature1D.IntegralOrder.Order0, Quadrature1D.GetOrder(18));
            Assert.Equal(Quadrature1D.IntegralOrder.Order0, Quadrature1D.GetOrder(-1));
            Assert.True(double.IsNaN(Q.IntegrateFunction(x => 1.0, Quadrature1D.IntegralOrder.Order0)));
            Assert.True(double.IsNaN(Q.IntegrateFunction(x => new Matrix(2, 2), Quadrature1D.IntegralOrder.Order0).Values[0, 0]));
        }

        [Fact]
        public void MatrixIntegrandByOrder()
        {
            // Over [-1, 1], the integral of 1 is 2 and the integral of x^4 is 0.4. Order4 is
            // expected to give both exactly.
            Matrix M = new QuadratureLine().IntegrateFunction(x => Row(1, x * x * x * x), Quadrature1D.IntegralOrder.Order4);
            Assert.Equal(2.0, M.Values[0, 0], 12);
            Assert.Equal(0.4, M.Values[0, 1], 12);
        }

        [Fact]
        public void StoredPointsIntegrateScalarMatrixAndArrays()
        {
            QuadratureLine Q = new QuadratureLine();
            // The expected 0.4 for x^4 means the stored points must integrate degree 4 exactly
            // over [-1, 1].
            Q.InitializeIntegrationPointsAndWeights(new int[] { 3 });
            Assert.Equal(0.4, Q.IntegrateFunction(x => x * x * x * x), 12);
            Assert.Equal(0.4, Q.IntegrateFunction(x => Row(x * x * x * x, 1)).Values[0, 0], 12);
            // Each overload returns a result with the same shape as the integrand, so the
            // integrated entry is read back by the same index.
            Assert.Equal(0.4, Q.IntegrateFunction(x => new double[] { 1, x * x * x * x })[1], 12);
            Assert.Equal(0.4, Q.IntegrateFunction(x => new double[,] { { x * x * x * x } })[0, 0], 12);
            Assert.Equal(0.4, Q.IntegrateFunction(x => new double[,,] { { { x * x * x * x } } })[0, 0, 0], 12);
            Assert.Equal(0.4, Q.IntegrateFunction(x => new double[,,,] { { { { x * x * x * x } } } })[0, 0, 0, 0], 12);
            // The jagged rows have different lengths, and the result is expected to keep that
            // shape.
            Assert.Equal(0.4, Q.IntegrateFunction(x => new double[][] { new double[] { 1 }, new double[] { 2, x * x * x * x } })[1][1], 12);
            Assert.Equal(0.4, Q.IntegrateFunction(x => new double[][][] { new double[][] { new double[] { x * x * x * x } } })[0][0][0], 12);
            Assert.Equal(0.4, Q.IntegrateFunction(x => new double[][][][] { new double[][][] { new double[][] { new double[] { x * x * x * x } } } })[0][0][0][0], 12);
        }

        /// <summary>
        /// Builds the 1×2 matrix [A, B].
        /// </summary>
        static Matrix Row(double A, double B)
        {
            Matrix M = new Matrix(1, 2);
            M.Values[0, 0] = A;
            M.Values[0, 1] = B;
            return M;
        }
    }
}
