using System;
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Presentation.Forms;
using System.Reflection;

namespace EvnoTec
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both libraries are loaded before any form exists, so the tool can stop early when
            // SQL support is absent.
            Assembly smoAssembly = GetSmoAssembly();
            Assembly connectionAssembly = GetConnectionAssembly();

            // Only Smo is required. A missing ConnectionInfo makes the resolver below return null
            // for it.
            if (smoAssembly == null)
            {
                MessageBox.Show("There is no SQL support on this machine.  This tool cannot procede.",
                    "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

           // Registered before MainGUI is created. When the runtime cannot bind a reference to
           // either library, whatever version it asks for, the copy loaded above is returned.
           AppDomain.CurrentDomain.AssemblyResolve +=
                delegate(object sender, ResolveEventArgs e)
                {
                    // do whatever is necessary so that
                    // the requested assembly is returned
                    if (e.Name.Contains("Microsoft.SqlServer.Smo"))
                        return smoAssembly;
                    else if (e.Name.Contains("Microsoft.SqlServer.ConnectionInfo"))
                        return connectionAssembly;
                    else
                        return null;
                };

           // The tool calls its web services synchronously on this thread. Mono's HTTP client posts the rest of a request
           // to the synchronization context it was started on, and WinForms' context would run it only after the call
           // had given up waiting: keep none on this thread.
           WindowsFormsSynchronizationContext.AutoInstall = false;

           // These must run before the first window is created. SetCompatibleTextRenderingDefault
           // throws once a control exists.
           Application.EnableVisualStyles();
           Application.SetCompatibleTextRenderingDefault(false);

            MainGUI form = new MainGUI();
            ApplicationNavigationService navigator = new ApplicationNavigationService(form);

            // The navigator is attached before the message loop starts.
            NavigationService.AttachNavigator(navigator);

            Application.Run(form);
        }

        /// <summary>
        /// Tries version 9.0, then 10.0, and the first that loads wins. Load failures are
        /// swallowed, so null means neither version could be loaded.
        /// </summary>
        static Assembly GetSmoAssembly()
        {
            try
            {
                return Assembly.Load("Microsoft.SqlServer.Smo, Version=9.0.242.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91");
            }
            catch { }
            try
            {
                return Assembly.Load("Microsoft.SqlServer.Smo, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91");
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Same order and null rule as for Smo.
        /// </summary>
        static Assembly GetConnectionAssembly()
        {
            try
            {
                return Assembly.Load("Microsoft.SqlServer.ConnectionInfo, Version=9.0.242.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91");
            }
            catch { }
            try
            {
                return Assembly.Load("Microsoft.SqlServer.ConnectionInfo, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91");
            }
            catch { }
            return null;
        }
    }
}
