using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
/// <summary>
/// Point d'entrée du programme
/// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1()); //ouvre la fenêtre principale
        }
    }
}
