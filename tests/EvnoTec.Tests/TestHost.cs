using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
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

        /// <summary>
        /// One timer is shared across tests and replaced in WatchMessageBoxes, so two timers never
        /// answer the same box.
        /// </summary>
        private static Timer boxTimer;

        /// <summary>
        /// A main window with its navigator attached, as Program.Main creates it.
        /// </summary>
        public static MainGUI CreateMainWindow()
        {
            // The folder changes before the window is created, so the window reads and writes its
            // files there.
            NewWorkingFolder();
            MainGUI form = new MainGUI();
            NavigationService.AttachNavigator(new ApplicationNavigationService(form));
            return form;
        }

        /// <summary>
        /// A new working folder, from which the tool reads and writes its files, and no message box answered yet.
        /// </summary>
        public static void NewWorkingFolder()
        {
            // A GUID keeps each call's folder apart.
            Environment.CurrentDirectory = System.IO.Directory.CreateDirectory(
                System.IO.Path.Combine(System.IO.Path.GetTempPath(), "syraro-test-" + Guid.NewGuid().ToString("N"))).FullName;
            WatchMessageBoxes();
        }

        /// <summary>
        /// Starts the tool through Program.Main, as the start command does, on this thread as a start finds it (no
        /// synchronization context), takes the steps on its window once shown, then closes it.
        /// </summary>
        public static void StartProgram(Action<MainGUI> steps)
        {
            // Windows left open by earlier tests are excluded, so the tick picks the one Main
            // opens.
            List<MainGUI> earlier = Application.OpenForms.OfType<MainGUI>().ToList();
            Exception failure = null;
            Timer start = new Timer { Interval = 100 };
            start.Tick += delegate
            {
                MainGUI form = Application.OpenForms.OfType<MainGUI>().Except(earlier).FirstOrDefault(window => window.Visible);
                if (form != null)
                {
                    // Disposing the timer first makes the steps run once, even though the tick
                    // recurs.
                    start.Dispose();
                    try
                    {
                        steps(form);
                    }
                    catch (Exception e)
                    {
                        // An exception thrown inside a tick would surface through Main's message
                        // loop, so it is kept and rethrown after Main returns.
                        failure = e;
                    }
                    form.Close();
                }
            };
            start.Start();
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            // Main is a non-public static method, so it is reached by reflection.
            typeof(MainGUI).Assembly.GetType("EvnoTec.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            if (failure != null)
            {
                // ExceptionDispatchInfo keeps the original stack trace of the failed step.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>
        /// Clicks a button of the window, found by its name, as a user does: the window shown and the button's tab
        /// selected first.
        /// </summary>
        public static void Click(Form form, string buttonName)
        {
            // PerformClick does nothing unless the button can be selected. That needs the form
            // shown and every enclosing tab page selected.
            form.Show();
            Button button = (Button)form.Controls.Find(buttonName, true).Single();
            // Every ancestor is walked, so nested tab controls each select their page.
            for (Control parent = button.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage)
                {
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
                }
            }
            button.PerformClick();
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
                // The state files are copied so that tests can edit them without touching the
                // files under stubs.
                System.IO.File.Copy(file, System.IO.Path.Combine(state, System.IO.Path.GetFileName(file)));
            }
            // Later reads of the Windows state go to this copy.
            Environment.SetEnvironmentVariable("SYRARO_WINDOWS_STATE", state);
            return state;
        }

        /// <summary>
        /// The path climbs five levels from the test output folder to the repository's stubs
        /// folder.
        /// </summary>
        private static readonly string Stubs = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));

        /// <summary>
        /// Runs a script of the stand-ins, e.g. to stop and start one.
        /// </summary>
        public static void RunStubScript(string script, string arguments = "")
        {
            // Waiting for the script to exit ensures its files exist before the test goes on.
            System.Diagnostics.Process.Start("sh", "\"" + System.IO.Path.Combine(Stubs, script) + "\" " + arguments).WaitForExit();
        }

        public static T Tab<T>(MainGUI form, Main_TabPages tabPage) where T : BaseViewPresenter
        {
            // GetChild is indexed by the tab's enum value. The cast fails if T does not match that
            // tab's presenter.
            return (T)form.GetPresenter().Hierarchy.GetChild((int)tabPage);
        }

        /// <summary>
        /// Answers every message box with <see cref="Answer"/> and records its text.
        /// </summary>
        private static void WatchMessageBoxes()
        {
            // The record and the answer reset with each new working folder.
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
                    // The box's type is not public, so it is matched by name and its text is read
                    // from a private field.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Messages.Add((string)text.GetValue(form));
                        // Setting DialogResult closes the modal box and returns Answer to the code
                        // that showed it.
                        form.DialogResult = Answer;
                        // Only one box is handled per tick: closing it changes
                        // Application.OpenForms during the loop.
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

        /// <summary>
        /// Takes the steps with an application setting changed, then sets it back.
        /// </summary>
        public static void WithSetting(string name, string value, Action steps)
        {
            // The saved value is put back in finally, even if the steps throw.
            object saved = EvnoTec.Properties.Settings.Default[name];
            EvnoTec.Properties.Settings.Default[name] = value;
            try
            {
                steps();
            }
            finally
            {
                EvnoTec.Properties.Settings.Default[name] = saved;
            }
        }

        /// <summary>
        /// Adds packets of RWAL 16, which the sample has registered but never heard, newest first, an hour apart.
        /// </summary>
        public static void AddRWAL16Packets(params string[] firmware)
        {
            for (int k = 0; k < firmware.Length; k++)
            {
                // Packet k is dated k + 1 hours back, so the first firmware given is the newest.
                Execute("INSERT INTO WPT_FwdChannelRawData (RawData, CreatedTime) VALUES ('19 01 00 00 16 00 00 00 00 00 00 00 01 "
                    + firmware[k] + string.Concat(Enumerable.Repeat(" 00", 18)) + "', '" + DateTime.Now.AddHours(-1 - k).ToString("yyyy-MM-dd HH:mm:ss") + "')");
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
