// Stand-in for the license registration wizard, which here reaches no license server:
// it always refuses, registers nothing and writes no license.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_8_3741_12
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            MessageBox.Show("Registration is refused: no license server can be reached.", "License registration");
        }
    }
}
