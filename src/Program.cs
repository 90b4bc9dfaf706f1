/*
 * Runs the GUI form's message loop on the STA thread that Windows Forms requires.
 */
using System;
using System.Windows.Forms;

namespace SudokuProject
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new GUI());
        }
    }
}
