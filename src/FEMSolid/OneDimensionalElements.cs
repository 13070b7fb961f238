/*
 * Adds heat-generation, density and conductivity data to the base element. The steady-state
 * subclass overrides the stiffness and load methods that Assemble calls. Each override
 * reinitializes the quadrature with as many points as the element has nodes, then integrates an
 * integrand built from shape functions, their isoparametric derivatives and the Jacobian.
 */
using System;
using LinearAlgebra;

namespace FEMSolid
{
    [Serializable]
    public class OneDHeatTransferElement : OneDElement
    {
        public double k;
        public double cp;
        public double[] SpecificHeatGenerationAtNodes;
        public double[] DensityAtNodes;

        public double HeatGeneration(double XIso)
        {
            double[] N = ElementInterpolator.ShapeFunctions(XIso);
            return HeatGeneration(N);
        }

        /// <summary>
        /// Interpolates nodal heat generation with the given shape values; with equal nodal values
        /// G the Lagrange values sum to one and the result is G.
        /// </summary>
        public double HeatGeneration(double[] N)
        {
            double hg = 0.0;
            int nn = ElementNodes.Length;
            for (int i = 0; i < nn; i++)
            {
                hg = hg + SpecificHeatGenerationAtNodes[i] * N[i];
            }
            return hg;
        }

        public double Density(double XIso)
        {
            double[] N = ElementInterpolator.ShapeFunctions(XIso);
            return Density(N);
        }

        public double Density(double[] N)
        {
            double rho = 0.0;
            int nn = ElementNodes.Length;
            for (int i = 0; i < nn; i++)
            {
                rho = rho + DensityAtNodes[i] * N[i];
            }
            return rho;
        }
    }

    [Serializable]
    public class OneDSteadyStateHeatTransferElement : OneDHeatTransferElement
    {
        public override double[] ElementLoadVector()
        {
            // Without nodal heat generation the base all-zero vector is returned and Density is
            // never evaluated.
            if (this.SpecificHeatGenerationAtNodes == null)
            {
                return base.ElementLoadVector(); // no load vector
            }
            else
            {
                int nq = ElementNodes.Length;
                Quadrature1D.IntegradeArray1D LF = new Quadrature1D.IntegradeArray1D(this.IntegrandOfLoadVector);
                // The quadrature object may be shared by every element, so it is reinitialized
                // right before each integration.
                this.ElementQuadrature.InitializeIntegrationPointsAndWeights(nq);
                return this.ElementQuadrature.IntegrateFunction(LF);
            }
        }

        public double[] IntegrandOfLoadVector(double XIso)
        {
            double[] N = ElementInterpolator.ShapeFunctions(XIso);
            double Gen = HeatGeneration(N);
            double Den = Density(N);
            double[] dN = ElementInterpolator.DevNDevXIso(XIso);
            double dXdXIso = this.dXDXIso(dN);
            int nq = this.ElementNodes.Length;
            double[] returntarray = new double[nq];
            // Load integrand is N_i times G times rho times J, where J turns dXIso into dX. For G
            // = rho = 1 on a linear element of length 10, J = 5 and each node's exact integral
            // over [-1,1] is 5.
            double temp = Gen * Den * dXdXIso;
            for (int i = 0; i < nq; i++)
            {
                returntarray[i] = temp * N[i];
            }
            return returntarray;
        }

        public override Matrix ElementStiffnessMatrix()
        {
            int np = ElementNodes.Length;
            Quadrature1D.IntegrandMatrix SM = new Quadrature1D.IntegrandMatrix(this.IntegrandOfStiffnessMatrix);
            this.ElementQuadrature.InitializeIntegrationPointsAndWeights(np);
            return this.ElementQuadrature.IntegrateFunction(SM);
        }

        public Matrix IntegrandOfStiffnessMatrix(double XIso)
        {
            double[] N = ElementInterpolator.ShapeFunctions(XIso);
            double[] dN = ElementInterpolator.DevNDevXIso(XIso);
            double dXdXIso = this.dXDXIso(dN);
            int nn = this.ElementNodes.Length;
            Matrix returnmatrix = new Matrix(nn, nn);
            for (int i = 0; i < nn; i++)
            {
                for (int j = 0; j < nn; j++)
                {
                    // Since dN/dX = (dN/dXIso)/J and dX = J dXIso, k dN_i/dX dN_j/dX dX reduces to
                    // k dN_i dN_j / J. For a linear element of length 10, J = 5 gives 0.05k at
                    // (0,0), whose exact integral over [-1,1] is 0.1k = k/L.
                    returnmatrix.Values[i, j] = this.k * dN[i] * dN[j] / dXdXIso;
                }
            }
            return returnmatrix;
        }
    }
}
