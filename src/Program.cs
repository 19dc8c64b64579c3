using System;
using System.Windows.Forms;

namespace File_Handling
{
    static class Program
    {
        //This function starts the program with the main form, which becomes frmFileHandling.Default
        [STAThread]
        static void Main()
        {
            Application.Run(new frmFileHandling());
        }
    }
}
