namespace OneDimensionalSSHeatTransfer
{
    partial class Form1 : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RunFEMButton = new System.Windows.Forms.Button();
            this.StartXTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.EndXTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.StartTTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.EndQTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.HeatGenerationTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DensityTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.NumberOfElementsTextBox = new System.Windows.Forms.TextBox();
            this.OutputTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ConductivityTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // RunFEMButton
            // 
            this.RunFEMButton.Location = new System.Drawing.Point(205, 217);
            this.RunFEMButton.Name = "RunFEMButton";
            this.RunFEMButton.Size = new System.Drawing.Size(75, 23);
            this.RunFEMButton.TabIndex = 0;
            this.RunFEMButton.Text = "Run FEM";
            this.RunFEMButton.UseVisualStyleBackColor = true;
            this.RunFEMButton.Click += new System.EventHandler(this.RunFEMButton_Click);
            // 
            // StartXTextBox
            // 
            this.StartXTextBox.Location = new System.Drawing.Point(136, 12);
            this.StartXTextBox.Name = "StartXTextBox";
            this.StartXTextBox.Size = new System.Drawing.Size(100, 20);
            this.StartXTextBox.TabIndex = 1;
            this.StartXTextBox.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Start X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "End X";
            // 
            // EndXTextBox
            // 
            this.EndXTextBox.Location = new System.Drawing.Point(135, 42);
            this.EndXTextBox.Name = "EndXTextBox";
            this.EndXTextBox.Size = new System.Drawing.Size(100, 20);
            this.EndXTextBox.TabIndex = 3;
            this.EndXTextBox.Text = "10";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Start T";
            // 
            // StartTTextBox
            // 
            this.StartTTextBox.Location = new System.Drawing.Point(135, 68);
            this.StartTTextBox.Name = "StartTTextBox";
            this.StartTTextBox.Size = new System.Drawing.Size(100, 20);
            this.StartTTextBox.TabIndex = 5;
            this.StartTTextBox.Text = "10";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "End q";
            // 
            // EndQTextBox
            // 
            this.EndQTextBox.Location = new System.Drawing.Point(135, 94);
            this.EndQTextBox.Name = "EndQTextBox";
            this.EndQTextBox.Size = new System.Drawing.Size(100, 20);
            this.EndQTextBox.TabIndex = 7;
            this.EndQTextBox.Text = "10";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Heat generation";
            // 
            // HeatGenerationTextBox
            // 
            this.HeatGenerationTextBox.Location = new System.Drawing.Point(135, 141);
            this.HeatGenerationTextBox.Name = "HeatGenerationTextBox";
            this.HeatGenerationTextBox.Size = new System.Drawing.Size(100, 20);
            this.HeatGenerationTextBox.TabIndex = 9;
            this.HeatGenerationTextBox.Text = "1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 174);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Density";
            // 
            // DensityTextBox
            // 
            this.DensityTextBox.Location = new System.Drawing.Point(135, 167);
            this.DensityTextBox.Name = "DensityTextBox";
            this.DensityTextBox.Size = new System.Drawing.Size(100, 20);
            this.DensityTextBox.TabIndex = 11;
            this.DensityTextBox.Text = "1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 198);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Number of Elements";
            // 
            // NumberOfElementsTextBox
            // 
            this.NumberOfElementsTextBox.Location = new System.Drawing.Point(134, 191);
            this.NumberOfElementsTextBox.Name = "NumberOfElementsTextBox";
            this.NumberOfElementsTextBox.Size = new System.Drawing.Size(100, 20);
            this.NumberOfElementsTextBox.TabIndex = 14;
            this.NumberOfElementsTextBox.Text = "1";
            // 
            // OutputTextBox
            // 
            this.OutputTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.OutputTextBox.Location = new System.Drawing.Point(15, 250);
            this.OutputTextBox.Multiline = true;
            this.OutputTextBox.Name = "OutputTextBox";
            this.OutputTextBox.ReadOnly = true;
            this.OutputTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.OutputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.OutputTextBox.Size = new System.Drawing.Size(255, 243);
            this.OutputTextBox.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Conductivity";
            // 
            // ConductivityTextBox
            // 
            this.ConductivityTextBox.Location = new System.Drawing.Point(135, 117);
            this.ConductivityTextBox.Name = "ConductivityTextBox";
            this.ConductivityTextBox.Size = new System.Drawing.Size(100, 20);
            this.ConductivityTextBox.TabIndex = 17;
            this.ConductivityTextBox.Text = "1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 505);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.ConductivityTextBox);
            this.Controls.Add(this.OutputTextBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.NumberOfElementsTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DensityTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.HeatGenerationTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.EndQTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.StartTTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.EndXTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StartXTextBox);
            this.Controls.Add(this.RunFEMButton);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::System.Windows.Forms.Button RunFEMButton;
        private global::System.Windows.Forms.TextBox StartXTextBox;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.TextBox EndXTextBox;
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.TextBox StartTTextBox;
        private global::System.Windows.Forms.Label label4;
        private global::System.Windows.Forms.TextBox EndQTextBox;
        private global::System.Windows.Forms.Label label5;
        private global::System.Windows.Forms.TextBox HeatGenerationTextBox;
        private global::System.Windows.Forms.Label label6;
        private global::System.Windows.Forms.TextBox DensityTextBox;
        private global::System.Windows.Forms.Label label7;
        private global::System.Windows.Forms.TextBox NumberOfElementsTextBox;
        private global::System.Windows.Forms.TextBox OutputTextBox;
        private global::System.Windows.Forms.Label label8;
        private global::System.Windows.Forms.TextBox ConductivityTextBox;
    }
}
