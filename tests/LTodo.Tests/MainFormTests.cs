/*
 * Drives the main window and the static Program members it uses. Areas covered are the localized
 * menu and history, hiding to the tray, file association in the registry, configuration loading,
 * the save prompt before a project is replaced or the window closes, the background auto save, and
 * tree and plugin list edits. Most tests run inside TestProgram.WithMainForm and reach fields and
 * handlers by name through TestProgram.Field and TestProgram.Call. Renaming one of these in
 * MainForm or Program therefore fails only when the tests run. Prompts and dialogs are answered
 * through TestProgram.CloseMessageBoxes, with a chosen DialogResult or a callback that fills the
 * dialog. Several tests put back the culture or configuration values they change, because later
 * tests share them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LTodo.Core;
using LTodo.Forms;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace LTodo.Tests
{
    public class MainFormTests
    {
        public MainFormTests()
        {
            TestProgram.Start();
        }

        [Fact]
        public void Start_ShowsLocalizedMenus_AndTheHistoryInFileMenu()
        {
            // French is set so the File menu text must differ from the invariant resource. The
            // history is cleared so the menu has a known shape.
            Program.ChangeUICulture("fr-FR");
            Program.configuration.LastProjects.Clear();
            TestProgram.WithMainForm(delegate(MainForm form)
            {
                MenuStrip menu = TestProgram.Find<MenuStrip>(form, "mnuMainMenu");
                ToolStripMenuItem file = (ToolStripMenuItem)menu.Items[0];
                Assert.Equal(Program.resourceManager.GetString("MainForm.Menu.FileMenu"), file.Text);
                Assert.NotEqual(Program.resourceManager.GetString("MainForm.Menu.FileMenu", System.Globalization.CultureInfo.InvariantCulture), file.Text);
                // The empty history shows one disabled entry between the two separators.
                Assert.Equal(8, file.DropDownItems.Count);
                // Index 5 is the placeholder between the separators. Both this index and the count
                // of 8 depend on the File menu's item order.
                Assert.False(file.DropDownItems[5].Enabled);
            });
            // English is set back for the tests that follow.
            Program.ChangeUICulture("en-US");
        }

        [Fact]
        public void Minimized_WithTrayOption_HidesTheWindow()
        {
            // With ReduceInTray on, minimizing must hide the window. The loop pumps messages for
            // up to 2 seconds (20 × 100 ms) and stops once the form is hidden.
            Program.configuration.ReduceInTray = true;
            TestProgram.WithMainForm(delegate(MainForm form)
            {
                form.Show();
                form.WindowState = FormWindowState.Minimized;
                for (int i = 0; i < 20 && form.Visible; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                Assert.False(form.Visible);
            });
        }

        [Fact]
        public void FileAssociation_IsRestoredAndRemoved()
        {
            // .plt maps to the LTodo.Project class, whose open command ends with the quoted %1
            // shell placeholder for the file path. Removing the association deletes the .plt key.
            Program.RestoreFileAssociation();
            Assert.Equal("LTodo.Project", Registry.ClassesRoot.OpenSubKey(".plt").GetValue(""));
            Assert.EndsWith("\"%1\"", (string)Registry.ClassesRoot.OpenSubKey(@"LTodo.Project\shell\open\command").GetValue(""));

            Program.RemoveFileAssociation();
            Assert.Null(Registry.ClassesRoot.OpenSubKey(".plt"));
        }

        [Fact]
        public void ConfigurationLoad_BoundsTheAutoSaveInterval_AndFallsBackToDefaults()
        {
            // Load reads configuration.xml beside the Program assembly, which this test
            // overwrites.
            string file = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "configuration.xml");
            Program.configuration.AutoSaveInterval = 500;
            Program.configuration.Save();
            // A saved interval of 500 is capped at 180 on load.
            Assert.Equal(180, ProgramConfiguration.Load().AutoSaveInterval);

            // An unreadable file makes Load return defaults instead: FormWidth -1, interval 5 and
            // an empty history.
            File.WriteAllText(file, "<broken");
            ProgramConfiguration defaults = ProgramConfiguration.Load();
            Assert.Equal(-1, defaults.FormWidth);
            Assert.Equal(5, defaults.AutoSaveInterval);
            Assert.Empty(defaults.LastProjects);
            // Saving again replaces the broken file with interval 5 for later tests.
            Program.configuration.AutoSaveInterval = 5;
            Program.configuration.Save();
        }
        [Fact]
        public void UnsavedChanges_HistoryEntryQuitAndClose_AskFirst_AndCancelKeepsProjectAndAutoSave()
        {
            // A sleeping background thread is placed in Program.autoSaveThread so the test can
            // check that a cancelled close leaves it running.
            string path = Path.Combine(TestProgram.NewFolder(), "other.plt");
            new Project("Other").SaveAs(path);
            Thread autoSave = new Thread(delegate() { Thread.Sleep(Timeout.Infinite); });
            autoSave.IsBackground = true;
            autoSave.Start();
            TestProgram.Field(typeof(Program), "autoSaveThread").SetValue(null, autoSave);
            string[] ask = { Program.resourceManager.GetString("Global.Messages.AskForSaving") };
            try
            {
                TestProgram.WithMainForm(delegate(MainForm form)
                {
                    Program.CreateNewProject("Current");
                    // Marking the project unsaved makes the history entry, Quit and closing each
                    // ask AskForSaving first.
                    TestProgram.Field(typeof(MainForm), "currentProjectMustBeSaved").SetValue(form, true);

                    // Answering Cancel keeps the Current project loaded, both for a history entry
                    // and for the Quit menu.
                    Assert.Equal(ask, TestProgram.CloseMessageBoxes(() => TestProgram.Call(form, "LoadHistoryElement", path), DialogResult.Cancel));
                    Assert.Equal("Current", Program.currentProject.Name);
                    Assert.Equal(ask, TestProgram.CloseMessageBoxes(() => TestProgram.Call(form, "mnuFile_btQuitApplication_Click", null, EventArgs.Empty), DialogResult.Cancel));
                    Assert.Equal("Current", Program.currentProject.Name);
                    // Calling the FormClosing handler with its own args object lets the test read
                    // Cancel. Cancel at the prompt sets it, and the auto save thread is still
                    // alive afterwards.
                    FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    Assert.Equal(ask, TestProgram.CloseMessageBoxes(() => TestProgram.Call(form, "MainForm_FormClosing", form, closing), DialogResult.Cancel));
                    Assert.True(closing.Cancel);
                    Assert.True(autoSave.IsAlive);

                    // Answering No lets the history entry load, so Other replaces Current.
                    Assert.Equal(ask, TestProgram.CloseMessageBoxes(() => TestProgram.Call(form, "LoadHistoryElement", path), DialogResult.No));
                    Assert.Equal("Other", Program.currentProject.Name);
                });
            }
            finally
            {
                // The field is cleared and the thread aborted even when an assertion fails, so
                // later tests start without it.
                TestProgram.Field(typeof(Program), "autoSaveThread").SetValue(null, null);
                autoSave.Abort();
            }
        }

        [Fact]
        public void AutoSave_WritesTheSavedProject_OnTheWindowsThreadOnly()
        {
            // The test form is placed in Program.form so the auto save goes to this window's
            // thread. The value read here is restored in finally.
            string path = Path.Combine(TestProgram.NewFolder(), "auto.plt");
            FieldInfo mainForm = TestProgram.Field(typeof(Program), "form");
            object startForm = mainForm.GetValue(null);
            Thread autoSave = null;
            TestProgram.WithMainForm(delegate(MainForm form)
            {
                try
                {
                    // Reading Handle creates the window handle, which a call marshalled onto the
                    // window's thread needs.
                    Assert.NotEqual(IntPtr.Zero, form.Handle);
                    mainForm.SetValue(null, form);
                    Program.CreateNewProject("Auto");
                    Program.currentProject.SaveAs(path);
                    // Saving once gives the project a path. Deleting the file means its return
                    // shows that auto save wrote it.
                    File.Delete(path);
                    Program.configuration.AutoSaveEnabled = true;
                    // An interval of 0 keeps the loop from waiting between rounds.
                    Program.configuration.AutoSaveInterval = 0;
                    autoSave = new Thread(delegate() { TestProgram.Call(typeof(Program), "AutoSaveLoop"); });
                    autoSave.IsBackground = true;
                    autoSave.Start();

                    // While the window's thread is busy, nothing is written under it.
                    Thread.Sleep(500);
                    // The test thread sleeps 500 ms without pumping messages, and the file must
                    // still be missing.
                    Assert.False(File.Exists(path));
                    // Pumping messages for up to 5 seconds (50 × 100 ms) lets the queued save run
                    // on this thread.
                    for (int i = 0; i < 50 && !File.Exists(path); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    Assert.True(File.Exists(path));
                }
                finally
                {
                    // The loop is stopped before auto save is switched off, the interval is reset
                    // to 5 and Program.form is restored.
                    if (autoSave != null)
                        autoSave.Abort();
                    Program.configuration.AutoSaveEnabled = false;
                    Program.configuration.AutoSaveInterval = 5;
                    mainForm.SetValue(null, startForm);
                }
            });
        }

        [Fact]
        public void Releases_AddedAndEdited_KeepNestedGroups_AndStaySelected()
        {
            TestProgram.WithMainForm(delegate(MainForm form)
            {
                Program.CreateNewProject("Releases");
                ProjectRelease first = new ProjectRelease(new Version(1, 0, 0), String.Empty);
                TaskGroup ui = new TaskGroup("UI", String.Empty, String.Empty, first);
                first.AddTaskGroup(ui);
                TaskGroup menus = new TaskGroup("Menus", String.Empty, String.Empty, ui);
                ui.AddTaskGroup(menus);
                menus.AddTask(new LTodo.Core.Task("c", TaskType.New, menus));
                Program.currentProject.AddRelease(first);
                // The release with UI > Menus > c is added before GenerateProjectTree builds the
                // TreeView, so the test can check that the nested levels survive a rebuild.
                TestProgram.Call(form, "GenerateProjectTree", Program.currentProject);
                TreeView tree = TestProgram.Find<TreeView>(form, "tvProjectTree");

                // 0.5.0 sorts before 1.0.0.
                TestProgram.CloseMessageBoxes(() => TestProgram.Call(form, "AddRelease"), DialogResult.None, dialog => AnswerVersion(dialog, "0", "5"));
                Assert.Equal("0.5.0", ((ProjectRelease)tree.SelectedNode.Tag).VersionString);
                Assert.Same(tree.SelectedNode.Tag, TestProgram.Field(typeof(MainForm), "selectedElement").GetValue(form));
                // The existing release moves to index 1, with Menus under UI and c as Menus' only
                // child.
                Assert.Same(first, tree.Nodes[1].Tag);
                Assert.Same(menus, tree.Nodes[1].Nodes[0].Nodes[0].Tag);
                Assert.Single(tree.Nodes[1].Nodes[0].Nodes[0].Nodes);

                // Now 2.0.0, it moves last.
                TestProgram.CloseMessageBoxes(() => TestProgram.Call(form, "EditRelease", tree.SelectedNode.Tag), DialogResult.None, dialog => AnswerVersion(dialog, "2", "0"));
                Assert.Same(tree.Nodes[1], tree.SelectedNode);
                Assert.Equal("2.0.0", ((ProjectRelease)tree.SelectedNode.Tag).VersionString);
            });
        }

        /// <summary>
        /// Fills the three version boxes with build 0 and accepts the dialog.
        /// </summary>
        private static void AnswerVersion(Form dialog, string major, string minor)
        {
            TestProgram.Find<TextBox>(dialog, "tbReleaseVersionMajorValue").Text = major;
            TestProgram.Find<TextBox>(dialog, "tbReleaseVersionMinorValue").Text = minor;
            TestProgram.Find<TextBox>(dialog, "tbReleaseVersionBuildValue").Text = "0";
            TestProgram.Find<Button>(dialog, "btOk").PerformClick();
        }

        [Fact]
        public void DeleteKey_RemovesTheSelectedRelease_AndAsksNothingWithNoSelection()
        {
            TestProgram.WithMainForm(delegate(MainForm form)
            {
                Program.CreateNewProject("Delete");
                Program.currentProject.AddRelease(new ProjectRelease(new Version(1, 0, 0), String.Empty));
                TestProgram.Call(form, "GenerateProjectTree", Program.currentProject);
                TreeView tree = TestProgram.Find<TreeView>(form, "tvProjectTree");
                form.Show();
                // The form is shown and the release selected so the Delete key has a target.
                tree.SelectedNode = tree.Nodes[0];
                KeyEventArgs delete = new KeyEventArgs(Keys.Delete);

                // With a selection, Delete asks once, and Yes removes the release from both
                // project and tree. With nothing selected, the same key raises no message box.
                Assert.Single(TestProgram.CloseMessageBoxes(() => TestProgram.Call(form, "tvProjectTree_KeyDown", tree, delete), DialogResult.Yes));
                Assert.Empty(Program.currentProject.Releases);
                Assert.Empty(tree.Nodes);
                Assert.Empty(TestProgram.CloseMessageBoxes(() => TestProgram.Call(form, "tvProjectTree_KeyDown", tree, delete), DialogResult.Yes));
            });
        }

        [Fact]
        public void ProjectPlugins_AddedOrRemoved_MarkTheProjectUnsaved()
        {
            TestProgram.WithMainForm(delegate(MainForm form)
            {
                Program.CreateNewProject("Plugins");
                FieldInfo mustBeSaved = TestProgram.Field(typeof(MainForm), "currentProjectMustBeSaved");
                // The flag is cleared before each action so the assertion shows that the action
                // set it.
                mustBeSaved.SetValue(form, false);
                // The add-plugin dialog is answered by selecting its first entry and clicking OK.
                // The project then uses one plugin and the form's list shows it.
                TestProgram.CloseMessageBoxes(() => TestProgram.Call(form, "cmsPluginsListMenu_btAddPlugin_Click", null, EventArgs.Empty), DialogResult.None, delegate(Form dialog)
                {
                    TestProgram.Find<ListBox>(dialog, "lsbChangeLogPluginsList").SelectedIndex = 0;
                    TestProgram.Find<Button>(dialog, "btOk").PerformClick();
                });
                ListBox list = TestProgram.Find<ListBox>(form, "lsbProjectPluginsList");
                Assert.Single(Program.currentProject.UsedPlugins);
                Assert.Single(list.Items);
                Assert.True((bool)mustBeSaved.GetValue(form));

                mustBeSaved.SetValue(form, false);
                list.SelectedIndex = 0;
                // Removing the selected plugin empties the list and marks the project unsaved
                // again.
                TestProgram.Call(form, "cmsPluginsListMenu_btRemovePlugin_Click", null, EventArgs.Empty);
                Assert.Empty(list.Items);
                Assert.True((bool)mustBeSaved.GetValue(form));
            });
        }

        [Fact]
        public void TaskButton_DisabledBeforeItsImageIsSet_StillPaints()
        {
            // The button is disabled before it has an image and then given one. Drawing it must
            // complete without throwing, which is the only check here.
            using (TitleButton button = new TitleButton())
            using (Bitmap image = new Bitmap(8, 8))
            using (Bitmap target = new Bitmap(button.Width, button.Height))
            {
                button.Enabled = false;
                button.Image = image;
                button.DrawToBitmap(target, new Rectangle(0, 0, button.Width, button.Height));
            }
        }
    }
}
