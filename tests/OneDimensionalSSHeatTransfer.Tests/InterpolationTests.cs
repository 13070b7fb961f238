/*
 * Checks the n-node line interpolator on the iso interval from -1 to 1. It tests node placement
 * and the one-at-own-node, zero-elsewhere property of the shape functions for two to five nodes,
 * and the analytic derivative of the quadratic case. It also checks that scalar, vector and matrix
 * nodal values are interpolated and differentiated with the same weights.
 */
using FEMSolid;
using LinearAlgebra;
using Xunit;

namespace OneDimensionalSSHeatTransfer.Tests
{
    public class InterpolationLineNNodeTests
    {
        [Fact]
        public void EachShapeFunctionIsOneAtItsNodeAndZeroAtTheOthers()
        {
            // For each node count, the end nodes sit at -1 and 1, and the single-function
            // ShapeFunctionN must match the full array at every node.
            for (int n = 2; n <= 5; n++)
            {
                InterpolationLineNNode I = new InterpolationLineNNode(n);
                double[] XNodes = I.CalculateNodeLocations(n);
                Assert.Equal(-1.0, XNodes[0], 12);
                Assert.Equal(1.0, XNodes[n - 1], 12);
                for (int a = 0; a < n; a++)
                {
                    double[] N = I.ShapeFunctions(XNodes[a]);
                    for (int b = 0; b < n; b++)
                    {
                        Assert.Equal(a == b ? 1.0 : 0.0, N[b], 12);
                        Assert.Equal(N[b], I.ShapeFunctionN(XNodes[a], b), 12);
                    }
                }
            }
        }

        [Fact]
        public void AnalyticDerivativeOfQuadraticShapeFunctions()
        {
            // Nodes -1, 0, 1: N = x(x-1)/2, 1-x^2, x(x+1)/2.
            double[] dN = new InterpolationLineNNode(3).DevNDevXIso(0.3);
            // Differentiating the listed functions gives x - 1/2, -2x and x + 1/2, which at 0.3
            // are -0.2, -0.6 and 0.8.
            Assert.Equal(-0.2, dN[0], 12);
            Assert.Equal(-0.6, dN[1], 12);
            Assert.Equal(0.8, dN[2], 12);
        }

        [Fact]
        public void InterpolateValueAndDerivativeOfEachKindOfNodalValue()
        {
            InterpolationLineNNode I = new InterpolationLineNNode(3);
            // At 0.5 the quadratic weights are -0.125, 0.75 and 0.375, so values 10, 20 and 40
            // give -1.25 + 15 + 15 = 28.75.
            Assert.Equal(28.75, I.InterpolateValue(new double[] { 10, 20, 40 }, 0.5), 12);
            // T = 20 + 15x + 5x^2, so dT/dx = 20 at x = 0.5.
            Assert.Equal(20.0, I.InterpolateDerivativesOfValue(new double[] { 10, 20, 40 }, new double[] { 0.5 })[0], 12);
            // Vectors are interpolated component by component; the constant second component stays
            // 1 because the weights sum to 1.
            double[] V = I.InterpolateValue(new double[][] { new double[] { 10, 1 }, new double[] { 20, 1 }, new double[] { 40, 1 } }, 0.5);
            Assert.Equal(28.75, V[0], 12);
            Assert.Equal(1.0, V[1], 12);
            // Matrix values take the same weights entry by entry and must reproduce 28.75 and the
            // slope 20.
            Matrix[] M = { new Matrix(1, 1), new Matrix(1, 1), new Matrix(1, 1) };
            M[0].Values[0, 0] = 10;
            M[1].Values[0, 0] = 20;
            M[2].Values[0, 0] = 40;
            Assert.Equal(28.75, I.InterpolateValue(M, 0.5).Values[0, 0], 12);
            Assert.Equal(20.0, I.InterpolateDerivativesOfValue(M, new double[] { 0.5 })[0].Values[0, 0], 12);
        }
    }
}
