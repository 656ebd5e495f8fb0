/*
 * Tests of the program under Xvfb: the runner and the start, each panel with its dialogs against
 * the tests' database, and IpcServer.
 */
using BrowseSimulation.Config;
using BrowseSimulation.Entity;
using BrowseSimulation.Service;
using BrowseSimulation.UI;
using BrowseSimulation.UI.Controls;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BrowseSimulation.Tests
{
    public class UiTests
    {
        /// <summary>
        /// Reads a private instance field by name through reflection and casts it to T. A misspelt
        /// field name makes GetField return null, so the call fails with a NullReferenceException
        /// rather than returning a default.
        /// </summary>
        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Puts the panel on a visible 1000×700 form. DoEvents lets the panel's load-time work run,
        /// such as filling its grid, before the caller asserts. Disposing the returned form also
        /// disposes the panel.
        /// </summary>
        private static Form Host(Control panel)
        {
            var host = new Form { ClientSize = new System.Drawing.Size(1000, 700) };
            host.Controls.Add(panel);
            host.Show();
            Application.DoEvents();
            return host;
        }

        /// <summary>Clicks a button cell the way the grid's CellContentClick handler receives it, after
        /// making that cell current as a real click does.</summary>
        private static void ClickCell(Control panel, string handler, DataGridView grid, string column, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // Cell buttons have no PerformClick, so the panel's private handler is called
            // directly. The column index is looked up from the column name to match the arguments
            // a real click would pass.
            panel.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(panel, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        private static string[] Column(DataGridView grid, string column)
        {
            // Convert.ToString turns a null cell into an empty string and numbers into text, so an
            // integer 0 compares as "0".
            return grid.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[column].Value)).ToArray();
        }

        [Fact]
        public void RunnerStartsTheProgram()
        {
            // Starts the runner with mono from the test output folder. The runner is expected to
            // launch the UI and then exit within 30 seconds.
            var runner = Process.Start(new ProcessStartInfo("mono", "BrowseSimulation.AppRunner.exe") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false });
            Assert.True(runner.WaitForExit(30000));
            // Gives the launched UI five seconds to appear before the process table is scanned.
            Thread.Sleep(5000);
            // Finds the UI by scanning every /proc/<pid>/cmdline for its executable name. This
            // works only on Linux.
            var ui = Directory.GetDirectories("/proc").Where(dir => File.Exists(dir + "/cmdline")
                && File.ReadAllText(dir + "/cmdline").Contains("BrowseSimulation.UI.exe")).ToList();
            // Kills each match before asserting, so a failed count doesn't leave stray UI
            // processes running.
            ui.ForEach(dir => Process.GetProcessById(int.Parse(Path.GetFileName(dir))).Kill());
            Assert.Single(ui);
        }

        [Fact]
        public void StartOpensTheWindowWithTheFourPanels()
        {
            Type[] panels = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Main blocks inside its message loop, so this timer tick, running on that same
                // loop every 100 ms, is the only way to inspect the window. Stopping the timer
                // first stops later ticks from repeating the work, and closing the window ends the
                // loop so the Invoke call returns.
                timer.Tick += (s, e) =>
                {
                    var window = Application.OpenForms.OfType<ManageForm>().FirstOrDefault();
                    if (window == null)
                        return;
                    timer.Stop();
                    // Records the type of the first control on each tab page, in tab order.
                    panels = window.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(page => page.Controls[0].GetType()).ToArray();
                    window.Close();
                };
                timer.Start();
                typeof(ManageForm).Assembly.EntryPoint.Invoke(null, null);
            }
            // The order matters: the panels must appear in exactly this tab sequence.
            Assert.Equal(new[] { typeof(SearchEngineUC), typeof(SearchEngineEntryUC), typeof(ProxySettingUC), typeof(KDLSettingUC) }, panels);
        }

        [Fact]
        public void SearchEnginePanelListsAddsEditsRefusesAndDeletes()
        {
            LibraryTests.ClearTables();
            LibraryTests.Engine("Google");
            var panel = new SearchEngineUC();
            using (Host(panel))
            {
                var grid = Get<DataGridView>(panel, "dgvSearchEngine");
                Assert.Equal(new[] { "Google" }, Column(grid, "colName"));
                // The helper-created engine is expected to show "div" as its item selector.
                Assert.Equal(new[] { "div" }, Column(grid, "colItemSelector"));

                new Dialogs().Answer("SearchEngineForm", form =>
                {
                    Dialogs.Fill(form, "txtName", "Bing");
                    Dialogs.Fill(form, "txtUrl", "http://127.0.0.1/?q={keyword}");
                    Dialogs.Fill(form, "txtItemSeletor", "li");
                    Dialogs.Fill(form, "txtLinkSelector", "a");
                    Dialogs.Click(form, "btnSave");
                }).Run(() => Get<Button>(panel, "btnAdd").PerformClick());
                Assert.Equal(new[] { "Bing", "Google" }, Column(grid, "colName"));

                new Dialogs().Answer("SearchEngineForm", form =>
                {
                    Dialogs.Fill(form, "txtName", "Bing2");
                    Dialogs.Click(form, "btnSave");
                }).Run(() => ClickCell(panel, "dgvSearchEngine_CellContentClick", grid, "colEdit", 0));
                Assert.Equal(new[] { "Bing2", "Google" }, Column(grid, "colName"));

                // The name is left empty, so saving is refused. The refusal message box is
                // answered with OK, and then the dialog that is still open is closed.
                var refused = new Dialogs().Answer("SearchEngineForm", form =>
                {
                    Dialogs.Fill(form, "txtUrl", "u");
                    Dialogs.Fill(form, "txtItemSeletor", "li");
                    Dialogs.Fill(form, "txtLinkSelector", "a");
                    Dialogs.Click(form, "btnSave");
                }).Message(DialogResult.OK).Answer("SearchEngineForm", form => form.Close())
                .Run(() => Get<Button>(panel, "btnAdd").PerformClick());
                Assert.Equal(new[] { "名称、网址和选择器都不能为空。" }, refused.Messages);

                var asked = new Dialogs().Message(DialogResult.Yes)
                    .Run(() => ClickCell(panel, "dgvSearchEngine_CellContentClick", grid, "colDelete", 1));
                Assert.Equal(new[] { "确认要删除该记录吗？" }, asked.Messages);
                Assert.Equal(new[] { "Bing2" }, Column(grid, "colName"));
                // Checks the service as well as the grid, so the deletion must have reached the
                // database.
                Assert.Equal(new[] { "Bing2" }, new SearchEngineService().Search(10, 1, null, null).Select(d => d.Name));
            }
        }

        [Fact]
        public void SearchEngineEntryPanelListsAddsEditsAndDeletes()
        {
            LibraryTests.ClearTables();
            var engine = LibraryTests.Engine("Google");
            // This entry is inserted without a PageTo, so its PageTo stays 0.
            new SearchEngineEntryService().Insert(new SearchEngineEntry { SearchEngineId = engine.Id, Keyword = "k1", MatchIdentifier = "m" });
            var panel = new SearchEngineEntryUC();
            using (Host(panel))
            {
                var grid = Get<DataGridView>(panel, "dgvSearchEngineEntry");
                Assert.Equal(new[] { "k1" }, Column(grid, "colKeyword"));

                new Dialogs().Answer("SearchEngineEntryForm", form =>
                {
                    Dialogs.Fill(form, "txtMatchIdentifier", "m2");
                    Dialogs.Fill(form, "txtKeyword", "k2");
                    Dialogs.Fill(form, "numPages", 2);
                    Dialogs.Fill(form, "numPageTo", 3);
                    Dialogs.Click(form, "btnSave");
                }).Run(() => Get<Button>(panel, "btnAdd").PerformClick());
                Assert.Equal(new[] { "k1", "k2" }, Column(grid, "colKeyword"));
                // k1 shows 0 because no PageTo was stored for it, while k2 has the 3 entered in
                // the dialog.
                Assert.Equal(new[] { "0", "3" }, Column(grid, "colPageTo"));

                new Dialogs().Answer("SearchEngineEntryForm", form =>
                {
                    Dialogs.Fill(form, "txtKeyword", "k2b");
                    Dialogs.Click(form, "btnSave");
                }).Run(() => ClickCell(panel, "dgvSearchEngineEntry_CellContentClick", grid, "colEdit", 1));
                Assert.Equal(new[] { "k1", "k2b" }, Column(grid, "colKeyword"));
                // The first search result is expected to be the edited entry k2b, even though the
                // grid lists it second.
                var stored = new SearchEngineEntryService().Search(10, 1, null, null).First();
                // The dialog never chose an engine. With Google the only engine, its id is the one
                // expected to be stored. Comparing boxed values also needs Pages and PageTo to be
                // ints.
                Assert.Equal(new object[] { engine.Id, "m2", "k2b", 2, 3 }, new object[] { stored.SearchEngineId, stored.MatchIdentifier, stored.Keyword, stored.Pages, stored.PageTo });

                var asked = new Dialogs().Message(DialogResult.Yes)
                    .Run(() => ClickCell(panel, "dgvSearchEngineEntry_CellContentClick", grid, "colDelete", 1));
                Assert.Single(asked.Messages);
                Assert.Equal(new[] { "k1" }, Column(grid, "colKeyword"));
                Assert.Equal(new[] { "k1" }, new SearchEngineEntryService().Search(10, 1, null, null).Select(d => d.Keyword));
            }
        }

        [Fact]
        public void ProxyPanelDeletesTickedRowsAndRefreshes()
        {
            LibraryTests.ClearTables();
            using (var context = new BSContext())
            {
                // Creates three proxies, on ports 3128 to 3130.
                for (int port = 3128; port < 3131; port++)
                    context.ProxyServer.Add(new ProxyServer { Url = "http://127.0.0.1:" + port });
                context.SaveChanges();
            }
            var panel = new ProxySettingUC();
            using (Host(panel))
            {
                var grid = Get<DataGridView>(panel, "dgvProxy");
                Assert.Equal(3, grid.Rows.Count);
                // Column 1 holds the row's id and column 0 its tick box. The id is kept so the
                // database can be checked after the row is deleted.
                int ticked = (int)grid.Rows[0].Cells[1].Value;
                grid.Rows[0].Cells[0].Value = true;
                Get<Button>(panel, "btnDeleteProxy").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                Assert.DoesNotContain(ticked, new ProxyServerService().Search(500, 1, null, null).Select(d => d.Id));

                // Check-all ticks every remaining row, so the next delete empties both the grid
                // and the table.
                Get<CheckBox>(panel, "cbProxyCheckAll").Checked = true;
                Get<Button>(panel, "btnDeleteProxy").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
                Assert.Empty(new ProxyServerService().Search(500, 1, null, null));

                // Adds a row behind the panel's back. The grid only shows it after Refresh.
                using (var context = new BSContext())
                {
                    context.ProxyServer.Add(new ProxyServer { Url = "http://127.0.0.1:3131" });
                    context.SaveChanges();
                }
                Get<Button>(panel, "btnRefresh").PerformClick();
                Assert.Equal(1, grid.Rows.Count);
            }
        }

        [Fact]
        public void ProxyProviderPanelShowsAndSavesTheUrl()
        {
            // The setting is saved before the panel is created so that the panel loads it on show.
            ConfigHelper.SaveConfig(new KDLProxySetting { Url = "http://127.0.0.1/stored" });
            var panel = new KDLSettingUC();
            using (Host(panel))
            {
                var url = Get<TextBox>(panel, "txtProxyApiUrl");
                Assert.Equal("http://127.0.0.1/stored", url.Text);
                // The padding tests that saving trims the URL, as the stored value must have no
                // surrounding spaces.
                url.Text = "  http://127.0.0.1/new  ";
                // The save is expected to show one message box, which is answered with OK.
                var said = new Dialogs().Message(DialogResult.OK).Run(() => Get<Button>(panel, "btnSaveProxySetting").PerformClick());
                Assert.Equal(new[] { btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(936) }, said.Messages);
                Assert.Equal("http://127.0.0.1/new", ConfigHelper.LoadConfig<KDLProxySetting>().Url);
            }
        }

        [Fact]
        public void IpcServerHandsTheKeywordToItsHandler()
        {
            var ipc = new IpcServer();
            // This call runs before any handler is subscribed, so UpdateTask must cope with having
            // no listener.
            ipc.UpdateTask(new Keyword());
            object handed = null;
            // The handler keeps the event's sender. The test expects the sender to be the keyword
            // object itself, not the server.
            ipc.TaskCompleted += (sender, e) => handed = sender;
            var keyword = new Keyword { Id = 5 };
            ipc.UpdateTask(keyword);
            // Assert.Same checks that it is the very same Keyword instance passed in.
            Assert.Same(keyword, handed);
        }
    }
}
