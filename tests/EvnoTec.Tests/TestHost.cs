using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using EvnoTec.DataAccess.SQLServer;
using EvnoTec.Presentation.Forms;
using EvnoTec.Presentation.Logic;

namespace EvnoTec.Tests
{
    /// <summary>
    /// Joins the main window as Program does, answers the message boxes the program shows, and changes the
    /// data of the SQL Server stand-in.
    /// </summary>
    internal static class TestHost
    {
        /// <summary>
        /// The texts of the message boxes answered so far.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// The answer given to the next message boxes.
        /// </summary>
        public static DialogResult Answer = DialogResult.OK;

        private static Timer boxTimer;

        /// <summary>
        /// A main window with its navigator attached, as Program.Main creates it.
        /// </summary>
        public static MainGUI CreateMainWindow()
        {
            // The tool reads and writes its files relative to its working folder
            Environment.CurrentDirectory = System.IO.Directory.CreateDirectory(
                System.IO.Path.Combine(System.IO.Path.GetTempPath(), "syraro-test-" + Guid.NewGuid().ToString("N"))).FullName;
            WatchMessageBoxes();
            MainGUI form = new MainGUI();
            NavigationService.AttachNavigator(new ApplicationNavigationService(form));
            return form;
        }

        /// <summary>
        /// Makes the working folder a SYRARO server: the host files of stubs/Host, and the Windows state files of
        /// stubs/Windows/state copied to the folder "state", which the Windows stand-ins read from then on.
        /// </summary>
        public static string SetUpSYRAROHost()
        {
            RunStubScript("Host/setup.sh", ".");
            string state = System.IO.Directory.CreateDirectory("state").FullName;
            foreach (string file in System.IO.Directory.GetFiles(System.IO.Path.Combine(Stubs, "Windows/state")))
            {
                System.IO.File.Copy(file, System.IO.Path.Combine(state, System.IO.Path.GetFileName(file)));
            }
            Environment.SetEnvironmentVariable("SYRARO_WINDOWS_STATE", state);
            return state;
        }

        private static readonly string Stubs = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));

        /// <summary>
        /// Runs a script of the stand-ins, e.g. to stop and start one.
        /// </summary>
        public static void RunStubScript(string script, string arguments = "")
        {
            System.Diagnostics.Process.Start("sh", "\"" + System.IO.Path.Combine(Stubs, script) + "\" " + arguments).WaitForExit();
        }

        public static T Tab<T>(MainGUI form, Main_TabPages tabPage) where T : BaseViewPresenter
        {
            return (T)form.GetPresenter().Hierarchy.GetChild((int)tabPage);
        }

        /// <summary>
        /// Answers every message box with <see cref="Answer"/> and records its text.
        /// </summary>
        private static void WatchMessageBoxes()
        {
            Messages.Clear();
            Answer = DialogResult.OK;
            // The timer ticks in the message loop of the thread that shows the box: the test's thread
            if (boxTimer != null)
            {
                boxTimer.Dispose();
            }
            boxTimer = new Timer { Interval = 100 };
            boxTimer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Messages.Add((string)text.GetValue(form));
                        form.DialogResult = Answer;
                        break;
                    }
                }
            };
            boxTimer.Start();
        }

        /// <summary>
        /// Runs a statement on the SYRARO database of the SQL Server stand-in.
        /// </summary>
        public static int Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection(ProviderHelper.ConnectionString))
            {
                connection.Open();
                return new SqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection(ProviderHelper.ConnectionString))
            {
                connection.Open();
                return new SqlCommand(sql, connection).ExecuteScalar();
            }
        }
    }
}
