/*
 * Reads a one-dimensional steady heat conduction problem from the form's text boxes and meshes the
 * interval into equal two-node elements. It then assembles and solves the global system, and shows
 * and saves the nodal temperatures. Each click rereads the inputs, so edits apply to the next run.
 * The start temperature is imposed by a large penalty and the end flux is added as a nodal load.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace OneDimensionalSSHeatTransfer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Problem inputs, overwritten from the text boxes at construction and on every click.
        /// </summary>
        double X0, XL, K, T0, QL, G, Rho;
        int NE;

        public Form1()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the text boxes read here.
            GetValuesForProblem();
        }

        private void GetValuesForProblem()
        {
            X0 = Convert.ToDouble(StartXTextBox.Text);
            XL = Convert.ToDouble(EndXTextBox.Text);
            K = Convert.ToDouble(ConductivityTextBox.Text);
            T0 = Convert.ToDouble(StartTTextBox.Text);
            QL = Convert.ToDouble(EndQTextBox.Text);
            G = Convert.ToDouble(HeatGenerationTextBox.Text);
            Rho = Convert.ToDouble(DensityTextBox.Text);
            NE = Convert.ToInt32(NumberOfElementsTextBox.Text);
        }

        private void RunFEMButton_Click(object sender, EventArgs e)
        {
            // Get values for problem
            GetValuesForProblem();

            double DistanceInX = XL - X0;
            double DoubleNE = Convert.ToDouble(NE);
            // With the defaults (0 to 10, one element), L = 10 and the two nodes sit at 0 and 10.
            double ElementLength = DistanceInX / DoubleNE;
            int Nnodes = NE + 1;

            // Create Nodes
            FEMSolid.OneDHeatTransferNode[] FemNodes = new FEMSolid.OneDHeatTransferNode[Nnodes];
            for (int i = 0; i < Nnodes; i++)
            {
                FemNodes[i] = new FEMSolid.OneDHeatTransferNode();
                FemNodes[i].X = X0 + Convert.ToDouble(i) * ElementLength;
                // Node i is equation i, so node order equals row order in the global system.
                FemNodes[i].Connectivity = i;
            }

            // Create Elements
            FEMSolid.OneDSteadyStateHeatTransferElement[] FemElements = new FEMSolid.OneDSteadyStateHeatTransferElement[NE];
            // One quadrature and one two-node interpolator serve every element.
            FEMSolid.QuadratureLine ElementQuadrature = new FEMSolid.QuadratureLine();
            FEMSolid.InterpolationLineNNode ElementInterpolator = new FEMSolid.InterpolationLineNNode(2);
            for (int i = 0; i < NE; i++)
            {
                FemElements[i] = new FEMSolid.OneDSteadyStateHeatTransferElement();
                FemElements[i].ElementNodes = new FEMSolid.OneDHeatTransferNode[2];
                // Neighbouring elements hold the same node object, which is how they share a
                // global equation and both see the solved T.
                FemElements[i].ElementNodes[0] = FemNodes[i];
                FemElements[i].ElementNodes[1] = FemNodes[i + 1];
                FemElements[i].k = K;

                FemElements[i].SpecificHeatGenerationAtNodes = new double[2];
                FemElements[i].SpecificHeatGenerationAtNodes[0] = G;
                FemElements[i].SpecificHeatGenerationAtNodes[1] = G;

                FemElements[i].DensityAtNodes = new double[2];
                FemElements[i].DensityAtNodes[0] = Rho;
                FemElements[i].DensityAtNodes[1] = Rho;

                FemElements[i].ElementInterpolator = ElementInterpolator;
                FemElements[i].ElementQuadrature = ElementQuadrature;
            }

            // Assemble finite element problem
            double[] GLV = new double[Nnodes];
            LinearAlgebra.Matrix GlobalStiffnessMatrix = new LinearAlgebra.Matrix(Nnodes, Nnodes);
            for (int i = 0; i < NE; i++)
            {
                FemElements[i].Assemble(ref GlobalStiffnessMatrix, ref GLV);
            }

            /* Add boundary conditions, and solve */
            double A = 1e20;
            // Penalty method: row 0 becomes (K00 + 1e20) T_0 + ... = F_0 + 1e20 T0, so the huge
            // term dominates and T_0 matches T0 to within about K/1e20 relative error. For
            // example, T0 = 10 adds 1e21 to the load.
            GlobalStiffnessMatrix.Values[0, 0] += A;
            GLV[0] += A * T0;
            // The prescribed end flux enters the last load entry with its sign flipped, so a
            // positive QL lowers that entry.
            GLV[Nnodes - 1] += -QL;

            double[] Temperatures = GlobalStiffnessMatrix.SolveLinearSystem(GLV);

            // Save results into nodes
            for (int i = 0; i < Nnodes; i++)
            {
                // Writes results back into the shared nodes, so OneDElement.InterpolateValue(XIso)
                // now uses them.
                FemNodes[i].T = Temperatures[i];
            }

            // Save results to file, and send to a console
            string output = "";
            output = output + "X start = " + X0.ToString() + "\n";
            output = output + "X end = " + XL.ToString() + "\n";
            output = output + "T start = " + T0.ToString() + "\n";
            output = output + "Q end = " + QL.ToString() + "\n";
            output = output + "Number of Elements = " + NE.ToString() + "\n";
            output = output + "Number of Nodes = " + Nnodes.ToString() + "\n";
            output = output + "\n";
            output = output + "Nodal values: (X,T)\n";
            output = output + "\n";

            string[] ConsoleOutput = new string[Nnodes];
            for (int i = 0; i < Nnodes; i++)
            {
                // Each CSV line is "X, T," with a trailing comma; the text box shows the same
                // pairs in parentheses.
                output = output + FemNodes[i].X.ToString() + ", " + FemNodes[i].T.ToString() + ",\n";
                ConsoleOutput[i] = "( " + FemNodes[i].X.ToString() + ", " + FemNodes[i].T.ToString() + ")";
            }
            OutputTextBox.Lines = ConsoleOutput;
            OutputTextBox.Refresh();

            string FilePath = System.Windows.Forms.Application.StartupPath;
            FilePath = FilePath + "/output.csv";

            // File.Create creates or truncates output.csv beside the executable and is closed at
            // once; StreamWriter then reopens the path and overwrites it with the report.
            FileStream f = File.Create(FilePath);
            f.Close();
            StreamWriter myoutputstream = new StreamWriter(FilePath);
            myoutputstream.Write(output);
            myoutputstream.Close();
        }
    }
}
