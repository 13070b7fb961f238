/*
 * Holds a fixed Gauss rule of 1 to 9 points on the reference interval −1 to 1 and uses it to
 * integrate over any interval [XMin, XMax]. The constructor fills the point and weight tables
 * once. A caller first asks GivenRangeGetIntegrationPoints for the points mapped onto its interval
 * and evaluates its function there. It then passes those values, in the same order and with the
 * same limits, to IntegrateFunction, which forms the weighted sum and scales it by half the
 * interval length.
 */
namespace FEMSolid
{
    /// <summary>
    /// Gaussian Integration with Line Coordinates.
    /// </summary>
    public class GaussianLineIntegration
    {
        /// <summary>
        /// Numerical integration about element. Isoparametric coordinate {xi} and weighted coefficient {wi}
        /// </summary>
        private double[] xi, wi, fi; //The array xi contains the integration points.  The array wi contains the weighted coefficient corresponding to each integration point
        /// <summary>
        /// Requested point count. Both public methods loop over exactly this many entries of the
        /// tables and of the caller's value array.
        /// </summary>
        private int nip; //This is the number of integration points

        public double[] IsoIntegrationPoints
        {
            // Returns the internal array itself, not a copy, so writing through it changes the
            // rule for later calls.
            get { return xi; }
        }

        public double[] IntegrationWeights
        {
            // Also the live internal array rather than a copy, which QuadratureLine stores
            // directly as its weights.
            get { return wi; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="NumberOfIntegrationPoints"></param>
        public GaussianLineIntegration(int NumberOfIntegrationPoints)
        {
            nip = NumberOfIntegrationPoints;
            InitializeGaussianIntegration(nip);
        }
        
        

        public double[] GivenRangeGetIntegrationPoints(double XMin, double XMax)
        {
            // a is the half length and b the midpoint, so x = b + a·ξ carries ξ = −1 to XMin and ξ
            // = 1 to XMax. For XMin = 0, XMax = 4 and two points, a = b = 2, and ξ = ±0.57735 give
            // about 3.1547 and 0.8453.
            double a = (XMax - XMin) / 2.0;
            double b = (XMax + XMin) / 2.0;
            double[] ret = new double[nip];

            for (int i = 0; i < nip; i++)
            {
                ret[i] = b + (xi[i] * a);
            }

            return ret;
        }


        public double IntegrateFunction(double XMin, double XMax, double[] FunctionValueAtIntegrationPoints)
        {
            // Keeps a reference to the caller's array. It must hold at least nip values, ordered
            // like the points from GivenRangeGetIntegrationPoints.
            fi = FunctionValueAtIntegrationPoints;
            double result = 0.0;

            for (int i = 0; i < nip; i++)
            {
                result += wi[i] * fi[i];
            }

            // (XMax − XMin)/2 is the stretch factor of the map above. Continuing the example with
            // f(x) = x, the two values sum to 4 with unit weights, and 4 · 4/2 = 8, the exact
            // integral of x from 0 to 4.
            return result * (XMax-XMin) / 2;
        }

        private void InitializeGaussianIntegration(int NumberOfPoints)
        {

            // Only a placeholder, since IntegrateFunction replaces it with the caller's array.
            fi = new double[NumberOfPoints];

            if (NumberOfPoints == 1)
            {
                xi = new double[1]; wi = new double[1];
                // In every table the weights add up to 2, the length of the reference interval, so
                // a constant integrates exactly. Here the single midpoint carries the whole
                // weight.
                xi[0] = 0; wi[0] = 2;
            }
            else if (NumberOfPoints == 2)
            {
                xi = new double[2]; wi = new double[2];
                // Mirrored points are set by negating the positive one, so each pair stays exactly
                // symmetric about zero.
                xi[0] = 0.577350269189626; xi[1] = -xi[0];
                wi[0] = 1; wi[1] = wi[0];
            }
            else if (NumberOfPoints == 3)
            {
                xi = new double[3]; wi = new double[3];
                xi[0] = 0.0; xi[1] = 0.774596669241483; xi[2] = -xi[1];
                wi[0] = 0.888888888888889; wi[1] = 0.555555555555556; wi[2] = wi[1];
            }
            else if (NumberOfPoints == 4)
            {
                xi = new double[4]; wi = new double[4];
                xi[0] = 0.339981043584856; xi[1] = -xi[0]; xi[2] = 0.861136311594053; xi[3] = -xi[2];
                wi[0] = 0.652145154862546; wi[1] = wi[0]; wi[2] = 0.347854845137454; wi[3] = wi[2];
            }
            else if (NumberOfPoints == 5)
            {
                xi = new double[5]; wi = new double[5];
                xi[0] = 0.0; xi[1] = 0.538469310105683; xi[2] = -xi[1]; xi[3] = 0.906179845938664; xi[4] = -xi[3];
                wi[0] = 0.568888888888889; wi[1] = 0.478628670499366; wi[2] = wi[1]; wi[3] = 0.236926885056189; wi[4] = wi[3];
            }
            else if (NumberOfPoints == 6)
            {
                xi = new double[6]; wi = new double[6];
                xi[0] = 0.238619186083197; xi[1] = -xi[0]; xi[2] = 0.661209386466256; xi[3] = -xi[2]; xi[4] = 0.932469514203152; xi[5] = -xi[4];
                wi[0] = 0.467913934572691; wi[1] = wi[0]; wi[2] = 0.360761573048139; wi[3] = wi[2]; wi[4] = 0.17132449237917; wi[5] = wi[4];
            }
            else if (NumberOfPoints == 7)
            {
                xi = new double[7]; wi = new double[7];
                xi[0] = 0.0; xi[1] = 0.405845151377397; xi[2] = -xi[1]; xi[3] = 0.741531185599394; xi[4] = -xi[3]; xi[5] = 0.949107912342759; xi[6] = -xi[5];
                wi[0] = 0.417959183673469; wi[1] = 0.381830050505119; wi[2] = wi[1]; wi[3] = 0.279705391489277; wi[4] = wi[3]; wi[5] = 0.12948496616887; wi[6] = wi[5];
            }
            else if (NumberOfPoints == 8)
            {
                xi = new double[8]; wi = new double[8];
                xi[0] = 0.18343464249565; xi[1] = -xi[0]; xi[2] = 0.525532409916329; xi[3] = -xi[2]; xi[4] = 0.796666477413627; xi[5] = -xi[4]; xi[6] = 0.960289856497536; xi[7] = -xi[6];
                wi[0] = 0.362683783378362; wi[1] = wi[0]; wi[2] = 0.313706645877887; wi[3] = wi[2]; wi[4] = 0.222381034453374; wi[5] = wi[4]; wi[6] = 0.101228536290376; wi[7] = wi[6];
            }
            else if (NumberOfPoints == 9)
            {
                xi = new double[9]; wi = new double[9];
                xi[0] = 0.0; xi[1] = 0.324253423403809; xi[2] = -xi[1]; xi[3] = 0.61337143270059; xi[4] = -xi[3]; xi[5] = 0.836031107326636; xi[6] = -xi[5]; xi[7] = 0.968160239507626; xi[8] = -xi[7];
                wi[0] = 0.33023935500126; wi[1] = 0.312347077040003; wi[2] = wi[1]; wi[3] = 0.260610696402935; wi[4] = wi[3]; wi[5] = 0.180648160694857; wi[6] = wi[5]; wi[7] = 0.081274388361574; wi[8] = wi[7];
            }
            else
            {
                // Any other count, including zero or a negative one, yields a single point and a
                // single weight, both NaN, so any sum built from them comes out NaN.
                xi = new double[1];
                xi[0] = double.NaN;
                wi = new double[1];
                wi[0] = double.NaN;
            }


        }
    }
}
