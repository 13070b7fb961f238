/*
 * Drives the form the way a user would. Run fills the named text boxes in a fixed order, shows the
 * form, clicks the run button and parses each output line "(x, T)" into a pair of numbers.
 * AssertNodes then checks the node count and each x and T to 9 decimal places.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OneDimensionalSSHeatTransfer;
using Xunit;

namespace OneDimensionalSSHeatTransfer.Tests
{
    public class Form1Tests
    {
        /* Runs the form as a user does: boxes set, Run FEM pressed; returns the (X, T) lines. */
        static double[][] Run(params string[] BoxValues)
        {
            // This order fixes the order of Run's arguments. Any box beyond the values supplied
            // keeps the form's own default.
            string[] Boxes = { "StartXTextBox", "EndXTextBox", "ConductivityTextBox", "StartTTextBox",
                "EndQTextBox", "HeatGenerationTextBox", "DensityTextBox", "NumberOfElementsTextBox" };
            using (Form1 Form = new Form1())
            {
                for (int i = 0; i < BoxValues.Length; i++)
                {
                    Form.Controls[Boxes[i]].Text = BoxValues[i];
                }
                // PerformClick raises Click only when the button can be selected, and that
                // requires the form to be visible.
                Form.Show();
                ((Button)Form.Controls["RunFEMButton"]).PerformClick();
                // Trims the brackets and spaces, splits on the comma and parses both parts, so
                // "(1, 20)" becomes {1, 20}.
                return ((TextBox)Form.Controls["OutputTextBox"]).Lines
                    .Select(l => l.Trim('(', ')', ' ').Split(',').Select(double.Parse).ToArray()).ToArray();
            }
        }

        static void AssertNodes(double[][] Nodes, double[] X, double[] T)
        {
            Assert.Equal(X.Length, Nodes.Length);
            for (int i = 0; i < X.Length; i++)
            {
                Assert.Equal(X[i], Nodes[i][0], 9);
                Assert.Equal(T[i], Nodes[i][1], 9);
            }
        }

        [Fact]
        public void DefaultProblemGivesExactEndTemperatures()
        {
            // With every default kept, the test expects two nodes, at x = 0 and x = 10, with T =
            // 10 and T = -40.
            AssertNodes(Run(), new double[] { 0, 10 }, new double[] { 10, -40 });
        }

        [Fact]
        public void RunFEMWithHeatGenerationMatchesExactAnswerAndWritesCsv()
        {
            // The expected temperatures fit T = 20 + 2.5s - s²/2, where s = x - 1. For example, s
            // = 1 gives 22 and s = 4 gives 22.
            AssertNodes(Run("1", "5", "2", "20", "3", "4", "0.5", "4"),
                new double[] { 1, 2, 3, 4, 5 }, new double[] { 20, 22, 23, 23, 22 });
            // The CSV file is read from the application's startup folder, and its last non-empty
            // line is expected to be "5, 22,".
            string[] Csv = File.ReadAllLines(Path.Combine(Application.StartupPath, "output.csv"));
            Assert.Contains("Number of Nodes = 5", Csv);
            Assert.Equal("5, 22,", Csv.Last(l => l.Length > 0));
        }

        /// <summary>
        /// Four elements over [0, 10] place the nodes 2.5 apart. At s = 2.5, T = 10 - 10·2.5/1 =
        /// -15.
        /// </summary>
        [Fact]
        public void RunFEMWithoutHeatGenerationGivesStraightLine()
        {
            // T = T0 - q*s/k
            AssertNodes(Run("0", "10", "1", "10", "10", "0", "1", "4"),
                new double[] { 0, 2.5, 5, 7.5, 10 }, new double[] { 10, -15, -40, -65, -90 });
        }

        [Fact]
        public void ZeroElementsGiveOneNodeAtStartTemperature()
        {
            // Zero elements are expected to give one node with an x of NaN and T equal to the
            // start temperature of 10.
            double[][] Nodes = Run("0", "10", "1", "10", "10", "1", "1", "0");
            Assert.Single(Nodes);
            Assert.True(double.IsNaN(Nodes[0][0]));
            Assert.Equal(10, Nodes[0][1], 9);
        }
    }
}
