/*
 * Checks the one-dimensional steady-state heat-transfer element against hand-computed results. It
 * covers the stiffness and load of a linear element, interpolation of nodal properties and
 * temperatures, assembly of two elements into one global system, binary serialization, and
 * degenerate cases. Every element comes from the Linear helper, and tests needing non-uniform data
 * overwrite its node arrays afterwards. Expected values follow from a linear element of length L
 * giving k/L stiffness terms and G*rho*L/2 load at each node.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using FEMSolid;
using LinearAlgebra;
using Xunit;

namespace OneDimensionalSSHeatTransfer.Tests
{
    public class HeatTransferElementTests
    {
        /// <summary>
        /// Connectivity is the node's row and column in the global matrix and vector during
        /// Assemble.
        /// </summary>
        static OneDHeatTransferNode Node(double X, int Connectivity)
        {
            return new OneDHeatTransferNode { X = X, Connectivity = Connectivity };
        }

        /// <summary>
        /// Both nodes get the same G and Rho, so G*rho is constant along the element unless a test
        /// replaces the arrays.
        /// </summary>
        static OneDSteadyStateHeatTransferElement Linear(OneDHeatTransferNode A, OneDHeatTransferNode B, double k, double G, double Rho)
        {
            return new OneDSteadyStateHeatTransferElement
            {
                ElementNodes = new[] { A, B },
                k = k,
                SpecificHeatGenerationAtNodes = new[] { G, G },
                DensityAtNodes = new[] { Rho, Rho },
                ElementInterpolator = new InterpolationLineNNode(2),
                ElementQuadrature = new QuadratureLine()
            };
        }

        [Fact]
        public void LinearElementStiffnessAndLoad()
        {
            // Length 4 and k = 2 give k/L = 0.5; the uniform G*rho = 6 over length 4 gives 6*4/2 =
            // 12 at each node.
            OneDSteadyStateHeatTransferElement E = Linear(Node(2, 0), Node(6, 1), 2, 3, 2);
            Matrix K = E.ElementStiffnessMatrix();
            Assert.Equal(0.5, K.Values[0, 0], 12);
            Assert.Equal(-0.5, K.Values[0, 1], 12);
            Assert.Equal(-0.5, K.Values[1, 0], 12);
            Assert.Equal(0.5, K.Values[1, 1], 12);
            double[] F = E.ElementLoadVector();
            Assert.Equal(12.0, F[0], 12);
            Assert.Equal(12.0, F[1], 12);
        }

        [Fact]
        public void NonUniformHeatGenerationAndDensityAreInterpolated()
        {
            OneDSteadyStateHeatTransferElement E = Linear(Node(2, 0), Node(6, 1), 1, 0, 1);
            E.SpecificHeatGenerationAtNodes = new double[] { 1, 3 };
            E.DensityAtNodes = new double[] { 4, 2 };
            // At iso coordinate 0, the midpoint x = 4, the nodal values average to G = (1+3)/2 = 2
            // and rho = (4+2)/2 = 3; a linear element's Jacobian is L/2 = 2 at every point.
            Assert.Equal(2.0, E.HeatGeneration(0.0), 12);
            Assert.Equal(3.0, E.Density(0.0), 12);
            Assert.Equal(2.0, E.dXDXIso(0.7), 12);
            // Integral of G*rho*N over the element: G*rho = (1 + s/2)*(4 - s/2), s = x - 2.
            double[] F = E.ElementLoadVector();
            // The entries sum to the whole integral 16 + 12 - 16/3 = 68/3, and the node at x = 6
            // gets more because the product rises from 4 to 6 toward it.
            Assert.Equal(32.0 / 3.0, F[0], 12);
            Assert.Equal(12.0, F[1], 12);
        }

        [Fact]
        public void AssembleAddsElementsByConnectivity()
        {
            OneDHeatTransferNode Middle = Node(2, 1);
            // Both elements share Middle, so their terms meet in row and column 1: k/L is 4/2 = 2
            // and 8/4 = 2, giving 4 on that diagonal.
            OneDElement[] Elements = { Linear(Node(0, 0), Middle, 4, 1, 1), Linear(Middle, Node(6, 2), 8, 1, 1) };
            // Assemble adds into K and F, so both start at zero and are sized to the three global
            // nodes.
            Matrix K = new Matrix(3, 3);
            double[] F = new double[3];
            foreach (OneDElement E in Elements)
            {
                E.Assemble(ref K, ref F);
            }
            double[,] Expected = { { 2, -2, 0 }, { -2, 4, -2 }, { 0, -2, 2 } };
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    Assert.Equal(Expected[i, j], K.Values[i, j], 12);
                }
            }
            // Unit G*rho gives L/2 per node: 1 and 1 from the first element, 2 and 2 from the
            // second, so the middle node collects 3.
            Assert.Equal(new double[] { 1, 3, 2 }, F, new Tolerance());
        }

        [Fact]
        public void InterpolateValueOfNodalTemperatures()
        {
            OneDSteadyStateHeatTransferElement E = Linear(Node(0, 0), Node(1, 1), 1, 1, 1);
            E.ElementNodes[0].T = 10;
            E.ElementNodes[1].T = 30;
            // The one-argument overload reads the nodes' T; at 0.5 the weights are 0.25 and 0.75,
            // giving 25, and at -0.5 they swap to give 15.
            Assert.Equal(25.0, E.InterpolateValue(0.5), 12);
            Assert.Equal(15.0, E.InterpolateValue(new double[] { 10, 30 }, -0.5), 12);
        }

        [Fact]
        public void ElementWithItsInterpolatorSerializes()
        {
            OneDSteadyStateHeatTransferElement E = Linear(Node(2, 0), Node(6, 1), 2, 3, 2);
            BinaryFormatter Formatter = new BinaryFormatter();
            using (MemoryStream Stream = new MemoryStream())
            {
                Formatter.Serialize(Stream, E);
                Stream.Position = 0;
                OneDSteadyStateHeatTransferElement Copy = (OneDSteadyStateHeatTransferElement)Formatter.Deserialize(Stream);
                // The copy must rebuild its interpolator and quadrature well enough to reproduce
                // the load vector exactly.
                Assert.Equal(E.ElementLoadVector(), Copy.ElementLoadVector());
            }
        }

        [Fact]
        public void WithoutHeatGenerationTheLoadIsZero()
        {
            OneDSteadyStateHeatTransferElement E = Linear(Node(0, 0), Node(1, 1), 1, 1, 1);
            // A null heat-generation array yields a zero load instead of an exception.
            E.SpecificHeatGenerationAtNodes = null;
            Assert.Equal(new double[] { 0, 0 }, E.ElementLoadVector());
        }

        [Fact]
        public void BareElementStiffnessIsNaN()
        {
            // A base element with only nodes and no conductivity, interpolator or quadrature gives
            // NaN on its stiffness diagonal.
            OneDElement E = new OneDElement { ElementNodes = new[] { Node(0, 0), Node(1, 1) } };
            Matrix K = E.ElementStiffnessMatrix();
            Assert.True(double.IsNaN(K.Values[0, 0]) && double.IsNaN(K.Values[1, 1]));
        }

        /// <summary>
        /// Compares arrays element by element within 1e-12; the constant hash leaves every decision
        /// to Equals.
        /// </summary>
        class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double A, double B) { return System.Math.Abs(A - B) < 1e-12; }
            public int GetHashCode(double A) { return 0; }
        }
    }
}
