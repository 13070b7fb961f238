/*
 * Holds a one-dimensional finite element made of shared nodes, an interpolator and a quadrature.
 * It scatters its element stiffness matrix and load vector into global ones through each node's
 * Connectivity index. Assemble calls the virtual stiffness and load methods, so a subclass that
 * overrides them changes what gets assembled.
 */
using System;
using LinearAlgebra;

namespace FEMSolid
{
    [Serializable]
    public class OneDElement
    {
        /// <summary>
        /// Node objects are shared, so two elements holding the same node add into the same global
        /// row and column.
        /// </summary>
        public OneDHeatTransferNode[] ElementNodes;
        public InterpolationLineNNode ElementInterpolator;
        public QuadratureLine ElementQuadrature;

        /* Assemble */

        public virtual void Assemble(ref Matrix GlobalStiffnessMatrix, ref double[] GlobalLoadVector)
        {
            int Nlocalnode = ElementNodes.Length;
            double[] FemELementLoadVector = ElementLoadVector();
            Matrix FemElementStiffnessMatrix = ElementStiffnessMatrix();
            int[] Con = GetConnectivity();
            for (int I = 0; I < Nlocalnode; I++)
            {
                // Entries are added, not assigned, so contributions from elements that share a
                // node are summed. Element entry (I,J) lands at global (Con[I], Con[J]); with Con
                // = {3,4}, entry (1,0) goes to (4,3).
                GlobalLoadVector[Con[I]] += FemELementLoadVector[I];
                for (int J = 0; J < Nlocalnode; J++)
                {
                    GlobalStiffnessMatrix.Values[Con[I], Con[J]] += FemElementStiffnessMatrix.Values[I, J];
                }
            }
        }

        /// <summary>
        /// Element types that integrate a real stiffness override this; the steady-state heat
        /// element does.
        /// </summary>
        public virtual Matrix ElementStiffnessMatrix()
        {
            int Nlocalnode = ElementNodes.Length;
            Matrix FemElementStiffnessMatrix = new Matrix(Nlocalnode, Nlocalnode);
            FemElementStiffnessMatrix.SetNaN();
            return FemElementStiffnessMatrix;
        }

        public virtual double[] ElementLoadVector()
        {
            int Nlocalnode = ElementNodes.Length;
            // A new double array is all zeros, so an element without a load override contributes
            // nothing.
            double[] FemELementLoadVector = new double[Nlocalnode];
            return FemELementLoadVector;
        }

        /* Get nodal connectivity */

        public int[] GetConnectivity()
        {
            int Nlocalnode = ElementNodes.Length;
            int[] Con = new int[Nlocalnode];
            for (int I = 0; I < Nlocalnode; I++)
            {
                Con[I] = ElementNodes[I].Connectivity;
            }
            return Con;
        }

        /* Compute d(X)/d(XIso) */

        public double dXDXIso(double XIso)
        {
            Double[] dNdXIso = ElementInterpolator.DevNDevXIso(XIso);
            return dXDXIso(dNdXIso);
        }

        /// <summary>
        /// Jacobian J = sum of X_I times dN_I/dXIso. For nodes at X = 0 and 5 with dN = {-0.5,
        /// 0.5}, J = 2.5, which is half the element length.
        /// </summary>
        public double dXDXIso(double[] dNdXIso)
        {
            double dXdXIso = 0.0;
            int Nne = ElementNodes.Length;
            for (int I = 0; I < Nne; I++)
            {
                dXdXIso = dXdXIso + ElementNodes[I].X * dNdXIso[I];
            }
            return dXdXIso;
        }

        /* Interpolate */

        public double InterpolateValue(double[] NodalValues, double XIso)
        {
            int Np = ElementNodes.Length;
            double[] N;
            double Value = 0.0;
            // Writes this element's node count into the interpolator, so an interpolator shared by
            // several elements keeps the last caller's count.
            ElementInterpolator.NNodes = Np;
            N = ElementInterpolator.ShapeFunctions(XIso);
            for (int I = 0; I < Np; I++)
            {
                Value = Value + NodalValues[I] * N[I];
            }
            return Value;
        }

        public double InterpolateValue(double XIso)
        {
            int Np = ElementNodes.Length;
            double[] N;
            double Value = 0.0;
            ElementInterpolator.NNodes = Np;
            N = ElementInterpolator.ShapeFunctions(XIso);
            for (int I = 0; I < Np; I++)
            {
                // Uses the T stored on each node, so it reflects a solution only after T has been
                // written to the nodes.
                Value = Value + ElementNodes[I].T * N[I];
            }
            return Value;
        }
    }
}
