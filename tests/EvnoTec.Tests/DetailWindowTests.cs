/*
 * Tests of the detail windows opened from the tabs' items. Each test runs the diagnostic on the
 * sample site and opens a window by navigating a tab presenter to a key such as wtp_detail. It
 * then finds the window in Application.OpenForms and its parts by walking the control tree. The
 * expected rows, counts and sizes come from MainViewPresenter.mainResult, the static result the
 * run fills. Tests close their window, by navigating to main or by Close, so the next test's
 * lookup finds only its own window.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Presentation.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Presentation.Result;
using EvnoTec.Properties;
using Xunit;

namespace EvnoTec.Tests
{
    /// <summary>
    /// The Help/Details windows opened by the items' buttons after a run on the sample site.
    /// </summary>
    public class DetailWindowTests
    {
        /// <summary>
        /// Single() fails if no detail window, or more than one, is open; this is why every test
        /// that opens a window closes it.
        /// </summary>
        private static Detail_CommonForm OpenWindow()
        {
            return Application.OpenForms.OfType<Detail_CommonForm>().Single();
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // A depth-first walk: each control, then every control nested under it, at any depth.
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(AllControls(control)));
        }

        private static string HelpText(Form window)
        {
            // Each detail window is expected to hold exactly one TextBox, which carries the help
            // text.
            return AllControls(window).OfType<TextBox>().Single().Text;
        }

        private static MainGUI RunOnSampleSite()
        {
            MainGUI form = TestHost.CreateMainWindow();
            form.GetPresenter().RunDiagnostic(false);
            return form;
        }

        [Fact]
        public void SingleTable_ListsTheRowsSortsByHeaderAndIsReplacedByTheNextClick()
        {
            MainGUI form = RunOnSampleSite();
            InstallationViewPresenter installation = TestHost.Tab<InstallationViewPresenter>(form, Main_TabPages.Installation);

            installation.NavigateTo("wtp_detail");

            Detail_CommonForm window = OpenWindow();
            WPTTallyDetail detail = AllControls(window).OfType<WPTTallyDetail>().Single();
            DataGridView grid = AllControls(detail).OfType<DataGridView>().Single();
            // One grid row per node in the WPT tally's detail result.
            Assert.Equal(MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.DetailResult.Count, grid.Rows.Count);
            Assert.Contains(Resources.STATUS_OFFLINE + ": 1", detail.Table.TableSummary);
            Assert.Contains(Resources.HELP_INSTALL_WPT_OFFLINE, HelpText(window));

            // Sorting by Id in descending order must put the largest node Id in the first row.
            grid.Sort(grid.Columns["Id"], ListSortDirection.Descending);
            Assert.Equal(MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.DetailResult.Max(node => node.Id), grid.Rows[0].Cells["Id"].Value);

            // Navigating to the same key again disposes the open window and opens a new one,
            // rather than stacking a second window.
            installation.NavigateTo("wtp_detail");

            Assert.True(window.IsDisposed);
            Assert.NotSame(window, OpenWindow());

            // Navigating to main closes every detail window.
            form.GetPresenter().NavigateTo("main");

            Assert.Empty(Application.OpenForms.OfType<Detail_CommonForm>());
        }

        [Fact]
        public void TwoTables_TakeTheirCountsFromTheDuplicateSummary()
        {
            MainGUI form = RunOnSampleSite();

            TestHost.Tab<InstallationViewPresenter>(form, Main_TabPages.Installation).NavigateTo("dup_detail");

            Detail_CommonForm window = OpenWindow();
            DuplicateDetail detail = AllControls(window).OfType<DuplicateDetail>().Single();
            // The counts come from the sample site's duplicate summary: 4 in the first table and 3
            // in the second.
            Assert.Equal("4", detail.FirstTable.TableSummary);
            Assert.Equal("3", detail.SecondTable.TableSummary);
            Assert.Contains(Resources.HELP_INSTALL_DUP_WPT_ERROR, HelpText(window));
            Assert.Contains(Resources.HELP_INSTALL_DUP_RWAL_ERROR, HelpText(window));
            form.GetPresenter().NavigateTo("main");
        }

        [Fact]
        public void DetailForm_ShowsTheDatabaseSize()
        {
            MainGUI form = RunOnSampleSite();

            TestHost.Tab<InstallationViewPresenter>(form, Main_TabPages.Installation).NavigateTo("db_detail");

            IDBDetailView detail = AllControls(OpenWindow()).OfType<DBDetail>().Single();
            Assert.Equal(MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.CurrentSize, detail.DBCurrentSize);
            Assert.StartsWith("Express Edition", detail.DBEdition);
            form.GetPresenter().NavigateTo("main");
        }

        [Fact]
        public void HelpOnly_WhenTheItemHasNoTable()
        {
            MainGUI form = RunOnSampleSite();

            TestHost.Tab<SystemViewPresenter>(form, Main_TabPages.System).NavigateTo("swupdate_detail");

            Detail_CommonForm window = OpenWindow();
            // No nested Form means the window holds only the help text, with no embedded table.
            Assert.Empty(AllControls(window).OfType<Form>());
            Assert.Contains(Resources.HELP_SYSTEM_SW, HelpText(window));
            window.Close();
        }

        [Fact]
        public void Tables_HaveNoWidthWithoutRows()
        {
            // An empty result, so the tables below are built with no rows and must report a width
            // of 0.
            MainViewPresenter.mainResult = new MainResult();

            Assert.Equal(0, new NonCalibratedWPTDetail().GetWidth());
            Assert.Equal(0, new DuplicateDetail().GetWidth());
        }
    }
}
