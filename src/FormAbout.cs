/*
 * Shows a fixed-size dialog with a descriptive label and an OK button that closes it. OK is also
 * the AcceptButton, so Enter closes it too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SudokuProject
{
    /// <summary>
    /// The info window, opened by the "i" button of GUI
    /// </summary>
    public class FormAbout : Form
    {
        private Label labelAbout;
        private Button buttonClose;

        public FormAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Designer layout of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAbout = new Label();
            this.buttonClose = new Button();
            this.SuspendLayout();
            // 
            // labelAbout
            // 
            this.labelAbout.Location = new Point(12, 12);
            this.labelAbout.Name = "labelAbout";
            this.labelAbout.Size = new Size(260, 48);
            this.labelAbout.TabIndex = 0;
            this.labelAbout.Text = "Sudoku Designer\r\nCreate a Sudoku and solve it step by step with the strategies you choose.";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(197, 68);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "OK";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // FormAbout
            // 
            this.AcceptButton = this.buttonClose;
            this.ClientSize = new Size(284, 103);
            this.Controls.Add(this.labelAbout);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.Text = "About Sudoku Designer";
            this.ResumeLayout(false);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
