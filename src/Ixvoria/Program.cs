/*
 * Starts the Windows Forms message loop with a new Form1 as the main window.
 */
using System;
using System.Windows.Forms;
using Logical_Model;

namespace Ixvoria
{
    static class Program
    {
        static int run;
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Form1());
        }


    }
}
