/*
 * These tests exercise the change-log plugins through the static Program state that
 * TestProgram.Start sets up, so all tests share the loaded plugin table and the current project.
 * The configuration test uses a WinForms timer to find the modal dialog and click its buttons
 * while ShowConfigurationForm blocks. The generation tests build a Demo project that uses both
 * plugins, pointed at one folder. They then pass a fixed Done release and check the files written
 * or the exception raised.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LTodo.Core;
using Xunit;

namespace LTodo.Tests
{
    public class PluginTests
    {
        /// <summary>
        /// xUnit runs this constructor before every test, but Start does its work only on the first
        /// call, so later tests reuse the plugins and configuration it loaded.
        /// </summary>
        public PluginTests()
        {
            TestProgram.Start();
        }

        [Fact]
        public void LoadPlugins_FindsBothPluginsInPluginsFolder_WithDefaultParameters()
        {
            // The keys go through a SortedSet so the check does not depend on dictionary order;
            // Assert.Equal compares the two sequences element by element.
            Assert.Equal(new[] { "BasePlugins.PDFChangeLogGenerator", "BasePlugins.TextChangeLogGenerator" }, new System.Collections.Generic.SortedSet<string>(Program.ChangeLogPlugins.Keys));
            // Every loaded plugin must expose output_path as its first parameter, which the later
            // tests fill with a folder.
            foreach (IChangeLogPlugin plugin in Program.ChangeLogPlugins.Values)
                Assert.Equal("output_path", plugin.Parameters[0].Name);
        }

        [Fact]
        public void ShowConfigurationForm_KeepsTheDialogOpenOnAnEmptyPath_ThenStoresTheFolder()
        {
            IChangeLogPlugin plugin = Program.ChangeLogPlugins["BasePlugins.TextChangeLogGenerator"];
            string folder = TestProgram.NewFolder();
            bool stayedOpen = false;
            using (Timer timer = new Timer())
            {
                timer.Interval = 200;
                // The dialog's modal loop pumps messages, so this handler runs on the UI thread
                // while ShowConfigurationForm below is still blocked.
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.GetType().Name != "PathConfigurationForm")
                            continue;
                        TextBox path = TestProgram.Find<TextBox>(form, "tbOutputPathValue");
                        path.Text = String.Empty;
                        TestProgram.Find<Button>(form, "btOK").PerformClick();
                        // After OK with an empty path, the form counts as still open only if it is
                        // visible and no DialogResult was set.
                        stayedOpen = form.Visible && form.DialogResult == DialogResult.None;
                        path.Text = folder;
                        TestProgram.Find<Button>(form, "btOK").PerformClick();
                        // Stopping here keeps later ticks from acting on the dialog after the
                        // second OK.
                        timer.Stop();
                        return;
                    }
                };
                timer.Start();
                plugin.ShowConfigurationForm();
            }

            Assert.True(stayedOpen);
            // The folder accepted by the dialog must end up as the first parameter's content.
            Assert.Equal(folder, plugin.Parameters[0].Content);
        }

        /// <summary>
        /// A Done release of project "Demo": group "Done group" (change log "Added things") with
        /// tasks "A" and an empty change log line, group "Dropped" whose tasks were all aborted.
        /// </summary>
        private static ProjectRelease DoneRelease()
        {
            ProjectRelease release = new ProjectRelease(new Version(1, 2, 0), "Done");
            TaskGroup kept = new TaskGroup("Done group", String.Empty, "Added things", release);
            TaskGroup dropped = new TaskGroup("Dropped", String.Empty, "Dropped things", release);
            release.AddTaskGroup(kept);
            release.AddTaskGroup(dropped);
            Task a = new Task("a", TaskType.New, kept) { ChangeLogDescription = "A" };
            // Task b has no change-log description, so it yields no line in the text output.
            Task empty = new Task("b", TaskType.Fix, kept);
            Task aborted = new Task("c", TaskType.Fix, dropped) { ChangeLogDescription = "C" };
            kept.AddTask(a);
            kept.AddTask(empty);
            dropped.AddTask(aborted);
            foreach (Task task in new[] { a, empty })
            {
                task.State = TodoState.Active;
                task.State = TodoState.Done;
            }
            aborted.State = TodoState.Aborted;
            return release;
        }

        private static Project ProjectUsingBothPlugins(string folder)
        {
            Program.CreateNewProject("Demo");
            foreach (string name in new[] { "BasePlugins.TextChangeLogGenerator", "BasePlugins.PDFChangeLogGenerator" })
            {
                Program.currentProject.AddPlugin(new PluginConfiguration(name));
                // The folder is set on the loaded plugin's parameters, which are then attached to
                // the configuration just added to the project.
                Program.ChangeLogPlugins[name].Parameters[0].Content = folder;
                Program.currentProject.UsedPlugins[Program.currentProject.UsedPlugins.Length - 1].Parameters = Program.ChangeLogPlugins[name].Parameters;
            }
            return Program.currentProject;
        }

        [Fact]
        public void GenerateChangeLogs_WritesTextOfDoneGroupsAndThePdf()
        {
            string folder = TestProgram.NewFolder();
            ProjectUsingBothPlugins(folder);

            Program.GenerateChangeLogs(DoneRelease());

            string text = File.ReadAllText(Path.Combine(folder, "ChangeLog_Demo_1.2.0.txt"));
            // Only the Done group appears: a header, a dash rule, its change log, its single
            // described task, then a blank line. Dropped is left out because its only task was
            // aborted.
            Assert.Equal("Projet Demo version 1.2.0" + Environment.NewLine + "-------------" + Environment.NewLine
                + " * Added things" + Environment.NewLine + "- A" + Environment.NewLine + Environment.NewLine, text);
            byte[] pdf = File.ReadAllBytes(Path.Combine(folder, "ChangeLog_Demo_1.2.0.pdf"));
            // Only the PDF signature is checked, not the content.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
        }

        [Fact]
        public void GenerateChangeLogs_MissingFolder_ReportsThePluginError()
        {
            string folder = Path.Combine(TestProgram.NewFolder(), "missing");
            ProjectUsingBothPlugins(folder);

            // With a missing output folder, generation throws a plain Exception carrying the
            // plugin's message and does not create the folder.
            Exception ex = Assert.Throws<Exception>(() => Program.GenerateChangeLogs(DoneRelease()));
            Assert.Equal("Dossier introuvable.", ex.Message);
            Assert.False(Directory.Exists(folder));
        }
    }
}
