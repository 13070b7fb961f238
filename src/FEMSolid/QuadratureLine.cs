/*
 * Concrete one-dimensional Gauss rule whose points and weights come from GaussianLineIntegration
 * on the reference interval −1 to 1. It can store a rule in the inherited fields for the base
 * class's point-set integration. Through the order-based overrides it instead builds a fresh rule
 * on each call and sums weight times value in Integral. An n-point Gauss rule integrates
 * polynomials up to degree 2n − 1 exactly, so orders 1 to 17 map to 1 to 9 points. Results are
 * integrals over −1 to 1 with no interval scaling.
 */
using System;
using LinearAlgebra;

namespace FEMSolid
{
    /// <summary>
    /// Gaussian Integration with Line Coordinates.
    /// </summary>
    [Serializable]
    public class QuadratureLine : Quadrature1D
    {
        public enum LineIntegrals
        {
            Order1, Order3, Order5, Order7, Order9
        }
        /// <summary>
        /// Point count of the rule last requested. The initializers set it before the private
        /// initializer reads it, and Integral overwrites it without touching
        /// NumberOfIntegrationPoints.
        /// </summary>
        private int l;


        public QuadratureLine()
        {
        }

        /// <summary>
        /// Order k uses k/2 + 1 points by integer division, the fewest points whose exact degree 2n
        /// − 1 reaches k. For example, Order4 gives 3 points, which are exact up to degree 5.
        /// Order0 and anything outside the enum return NaN.
        /// </summary>
        public override Double IntegrateFunction(Integrand Func, IntegralOrder Order)
        {
            switch(Order)
            {
                    case Quadrature1D.IntegralOrder.Order1:
                    return Integral(Func, 1);
                    case Quadrature1D.IntegralOrder.Order2:
                    return Integral(Func, 2);
                    case Quadrature1D.IntegralOrder.Order3:
                    return Integral(Func, 2);
                    case Quadrature1D.IntegralOrder.Order4:
                    return Integral(Func, 3);
                    case Quadrature1D.IntegralOrder.Order5:
                    return Integral(Func, 3);
                    case Quadrature1D.IntegralOrder.Order6:
                    return Integral(Func, 4);
                    case Quadrature1D.IntegralOrder.Order7:
                    return Integral(Func, 4);
                    case Quadrature1D.IntegralOrder.Order8:
                    return Integral(Func, 5);
			        case Quadrature1D.IntegralOrder.Order9:
                    return Integral(Func, 5);
			        case Quadrature1D.IntegralOrder.Order10:
                    return Integral(Func, 6);
			        case Quadrature1D.IntegralOrder.Order11:
                    return Integral(Func, 6);
			        case Quadrature1D.IntegralOrder.Order12:
                    return Integral(Func, 7);
			        case Quadrature1D.IntegralOrder.Order13:
                    return Integral(Func, 7);
			        case Quadrature1D.IntegralOrder.Order14:
                    return Integral(Func, 8);
			        case Quadrature1D.IntegralOrder.Order15:
                    return Integral(Func, 8);
			        case Quadrature1D.IntegralOrder.Order16:
                    return Integral(Func, 9);
			        case Quadrature1D.IntegralOrder.Order17:
                    return Integral(Func, 9);
                default:
                    return Double.NaN;
            }
        }

        /// <summary>
        /// Uses the same order-to-point mapping as the scalar overload; the default case is a 1×1
        /// matrix whose only entry is NaN.
        /// </summary>
        public override Matrix IntegrateFunction(IntegrandMatrix Func, IntegralOrder Order)
        {
            switch (Order)
            {
                case Quadrature1D.IntegralOrder.Order1:
                    return Integral(Func, 1);
                case Quadrature1D.IntegralOrder.Order2:
                    return Integral(Func, 2);
                case Quadrature1D.IntegralOrder.Order3:
                    return Integral(Func, 2);
                case Quadrature1D.IntegralOrder.Order4:
                    return Integral(Func, 3);
                case Quadrature1D.IntegralOrder.Order5:
                    return Integral(Func, 3);
                case Quadrature1D.IntegralOrder.Order6:
                    return Integral(Func, 4);
                case Quadrature1D.IntegralOrder.Order7:
                    return Integral(Func, 4);
                case Quadrature1D.IntegralOrder.Order8:
                    return Integral(Func, 5);
                case Quadrature1D.IntegralOrder.Order9:
                    return Integral(Func, 5);
                case Quadrature1D.IntegralOrder.Order10:
                    return Integral(Func, 6);
                case Quadrature1D.IntegralOrder.Order11:
                    return Integral(Func, 6);
                case Quadrature1D.IntegralOrder.Order12:
                    return Integral(Func, 7);
                case Quadrature1D.IntegralOrder.Order13:
                    return Integral(Func, 7);
                case Quadrature1D.IntegralOrder.Order14:
                    return Integral(Func, 8);
                case Quadrature1D.IntegralOrder.Order15:
                    return Integral(Func, 8);
                case Quadrature1D.IntegralOrder.Order16:
                    return Integral(Func, 9);
                case Quadrature1D.IntegralOrder.Order17:
                    return Integral(Func, 9);
                default:
                    Matrix ret = new Matrix(1, 1);
                    ret.Values[0, 0] = Double.NaN;
                    return ret;
            }
        }

        /// <summary>
        /// Sets both the private count and the inherited public count before the private
        /// initializer runs, since that initializer reads l.
        /// </summary>
        public override void InitializeIntegrationPointsAndWeights(int NoOfIntegrationPoints)
        {
            l = NoOfIntegrationPoints;
            NumberOfIntegrationPoints = NoOfIntegrationPoints;
            InitializeIntegrationPointsAndWeights();
        }

        /// <summary>
        /// Only the first entry is used, because a line has a single direction.
        /// </summary>
        public override void InitializeIntegrationPointsAndWeights(int[] NoOfIntegrationPoints)
        {
            l = NoOfIntegrationPoints[0];
            NumberOfIntegrationPoints = NoOfIntegrationPoints[0];
            InitializeIntegrationPointsAndWeights();
        }

        /// <summary>
        /// The weights share the rule's array by reference, while the points are copied into a new
        /// array. For l from 1 to 9, both arrays have l entries.
        /// </summary>
        private void InitializeIntegrationPointsAndWeights()
        {
            GaussianLineIntegration GaussianRule;
            double[] X;
            GaussianRule = new GaussianLineIntegration(l);
            IntegrationWeights = GaussianRule.IntegrationWeights;
            IntegrationPoints = new double[l];
            X = GaussianRule.IsoIntegrationPoints;

            for (int i = 0; i < l; ++i)
            {
                IntegrationPoints[i] = X[i];
            }
        }

        /// <summary>
        /// Builds a new rule on every call and ignores the stored fields. For Order3, two points
        /// with unit weights give 2/3 for f(x) = x², the exact integral over −1 to 1.
        /// </summary>
        public double Integral(Integrand Func, int NoPoints)
        {
            l = NoPoints;
            double result = 0.0;
            GaussianLineIntegration GaussianRule;
            double[] W;
            double[] X;
            GaussianRule = new GaussianLineIntegration(NoPoints);
            W = GaussianRule.IntegrationWeights;
            X = GaussianRule.IsoIntegrationPoints;
            for (int i = 0; i < NoPoints; i++)
            {
                result += W[i] * Func(X[i]);
            }

            return result;

        }

        /// <summary>
        /// Starts from the first weighted term, so the result takes the matrix size Func returns;
        /// this needs at least one point.
        /// </summary>
        public Matrix Integral(IntegrandMatrix Func, int NoPoints)
        {
            l = NoPoints;
            Matrix result;
            GaussianLineIntegration GaussianRule;
            double[] W;
            double[] X;
            GaussianRule = new GaussianLineIntegration(NoPoints);
            W = GaussianRule.IntegrationWeights;
            X = GaussianRule.IsoIntegrationPoints;
            result = W[0] * Func(X[0]);
            for (int i = 1; i < NoPoints; i++)
            {
                result = result + W[i] * Func(X[i]);
            }
            return result;
        }


    }
}
