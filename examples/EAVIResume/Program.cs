// Example: shows the EAVI Resume dialog for the EAVI file named on the command line.
using System.Windows.Forms;
using PluginApp;

static class Program
{
    static void Main(string[] args)
    {
        Application.Run(new frmEAVI { EAVIFile = args[0] });
    }
}
