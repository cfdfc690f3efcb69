/*
 * Entry point that, when the first argument is exactly "license", redirects loading of the wizard
 * assembly to a DLL beside the executable and then shows its registration UI. The resolve handler
 * must be attached before any code that touches WebDavWizard is compiled, so that call sits in its
 * own non-inlined method.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ITHit.WebDAV.Server.Wizard5_8_3741_12;

namespace SetITHitWebDAVServerLicense
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // With no arguments the exit code is 1; any first argument other than "license" exits
            // with 0.
            if (args.Length < 1)
                return 1;
            
            switch (String.CompareOrdinal(args[0], "license"))
            {
                case 0:
                    try
                    {
                        AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        RunRegWizard();
                    }
                    catch (Exception e)
                    {
                        // Failures, including a wizard DLL that cannot be loaded, are shown in a
                        // dialog, and the program still exits with 0.
                        MessageBox.Show(e.ToString());
                    }
                return 0;
            }
            return 0;
        }

        static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Any version of the wizard assembly is redirected to the single unversioned DLL
            // beside this program; other names return null so normal probing continues.
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
                return Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().EscapedCodeBase).LocalPath), "ITHit.WebDAV.Server.Wizard.dll"));
            return null;
        }

        /// <summary>
        /// Keeps WebDavWizard out of the compilation of Main, so its assembly is requested only
        /// after the AssemblyResolve handler is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void RunRegWizard()
        {
            WebDavWizard.RegistrationRun();
        }
    }
}
