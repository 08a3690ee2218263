/*
 * Drives each dialog through its named controls and its OK button. It checks the message boxes
 * raised for bad input and the values the dialog exposes once it accepts. ClickOk runs the click
 * inside TestProgram.CloseMessageBoxes, which returns the text of each box raised, so an empty
 * list means the input passed. A refused dialog keeps DialogResult.None and an accepted one gets
 * OK. The archive, plugin and options tests set Program.currentProject or Program.configuration
 * before building the dialog, since the dialog shows values taken from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LTodo.Core;
using LTodo.Forms;
using Xunit;

namespace LTodo.Tests
{
    /// <summary>
    /// Each dialog is shown, filled and validated as a user would, under Xvfb.
    /// </summary>
    public class DialogTests
    {
        public DialogTests()
        {
            TestProgram.Start();
        }

        /// <summary>
        /// Show is needed because Button.PerformClick raises Click only when the button can be
        /// selected, which requires a visible form.
        /// </summary>
        private static List<string> ClickOk(Form form)
        {
            form.Show();
            List<string> messages = TestProgram.CloseMessageBoxes(delegate { TestProgram.Find<Button>(form, "btOk").PerformClick(); });
            return messages;
        }

        [Fact]
        public void TaskEditForm_RefusesAnEmptyName_ThenHandsTheTask()
        {
            // Passing null opens the dialog for a new task. The first click, with an empty name,
            // yields only the TaskNameEmpty message.
            using (TaskEditForm form = new TaskEditForm(null))
            {
                Assert.Equal(new[] { Program.resourceManager.GetString("TaskEditForm.Errors.TaskNameEmpty") }, ClickOk(form));
                Assert.Equal(DialogResult.None, form.DialogResult);

                TestProgram.Find<TextBox>(form, "tbTaskNameValue").Text = "Export";
                // Index 1 of the type list gives TaskType.Fix.
                TestProgram.Find<ComboBox>(form, "cmbTaskTypeValue").SelectedIndex = 1;
                // The text box holds \r\n line breaks, and the dialog hands back \n.
                TestProgram.Find<TextBox>(form, "tbTaskChangeLogDescriptionValue").Text = "one\r\ntwo";
                Assert.Empty(ClickOk(form));
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("Export", form.TaskName);
                Assert.Equal(TaskType.Fix, form.TaskType);
                Assert.Equal("one\ntwo", form.TaskChangeLogDescription);
            }
        }

        [Fact]
        public void TaskGroupEditForm_RefusesAnEmptyTitle_AndEditsAGroup()
        {
            // The model stores \n in the description. The text box shows it as \r\n, and
            // TaskGroupInternalDescription converts it back.
            TaskGroup source = new TaskGroup("UI", "a\nb", "c", null);
            using (TaskGroupEditForm form = new TaskGroupEditForm(source))
            {
                Assert.Equal("a\r\nb", TestProgram.Find<TextBox>(form, "tbTaskGroupInternalDescriptionValue").Text);
                TestProgram.Find<TextBox>(form, "tbTaskGroupNameValue").Text = String.Empty;
                // With the title cleared, one message box appears and the dialog stays open.
                Assert.Single(ClickOk(form));
                Assert.Equal(DialogResult.None, form.DialogResult);

                TestProgram.Find<TextBox>(form, "tbTaskGroupNameValue").Text = "Menus";
                Assert.Empty(ClickOk(form));
                Assert.Equal("Menus", form.TaskGroupTitle);
                Assert.Equal("a\nb", form.TaskGroupInternalDescription);
            }
        }

        [Fact]
        public void ProjectEditForm_RefusesAnEmptyName_AndHandsTheCheckedPlugins()
        {
            // With no name, one error box appears and PluginsToUse stays null.
            using (ProjectEditForm form = new ProjectEditForm(null))
            {
                Assert.Single(ClickOk(form));
                Assert.Null(form.PluginsToUse);

                TestProgram.Find<TextBox>(form, "tbProjectNameValue").Text = "Demo";
                Control.ControlCollection boxes = TestProgram.Find<FlowLayoutPanel>(form, "flpPluginsSelectionContent").Controls;
                // The panel holds two check boxes. PluginsToUse returns the Tag of each checked
                // box, here only the second.
                Assert.Equal(2, boxes.Count);
                ((CheckBox)boxes[1]).Checked = true;
                Assert.Empty(ClickOk(form));
                Assert.Equal("Demo", form.ProjectName);
                Assert.Equal(new[] { boxes[1].Tag }, form.PluginsToUse);
            }
        }

        [Fact]
        public void ReleaseEditForm_RefusesAnEmptyVersionPart_ThenHandsTheVersion()
        {
            // Major and build are filled but minor is left empty, which is refused with
            // ReleaseVersionEmpty. Once minor is 2, the three boxes give Version 1.2.3.
            using (ReleaseEditForm form = new ReleaseEditForm(null))
            {
                TestProgram.Find<TextBox>(form, "tbReleaseVersionMajorValue").Text = "1";
                TestProgram.Find<TextBox>(form, "tbReleaseVersionBuildValue").Text = "3";
                Assert.Equal(new[] { Program.resourceManager.GetString("ReleaseEditForm.Errors.ReleaseVersionEmpty") }, ClickOk(form));
                Assert.Equal(DialogResult.None, form.DialogResult);

                TestProgram.Find<TextBox>(form, "tbReleaseVersionMinorValue").Text = "2";
                TestProgram.Find<TextBox>(form, "tbReleaseCodeNameValue").Text = "Alpha";
                Assert.Empty(ClickOk(form));
                Assert.Equal(new Version(1, 2, 3), form.ReleaseVersion);
                Assert.Equal("Alpha", form.ReleaseCodeName);
            }
        }

        [Fact]
        public void ProjectArchiveForm_ListsTheReleases_AndRefusesNoNameOrNoRelease()
        {
            // The dialog lists the releases of Program.currentProject, so a project with one
            // release is set up first. Its entry shows as "1.0.0 (old)".
            Program.CreateNewProject("Archived");
            Program.currentProject.AddRelease(new ProjectRelease(new Version(1, 0, 0), "old"));
            using (ProjectArchiveForm form = new ProjectArchiveForm())
            {
                CheckedListBox releases = TestProgram.Find<CheckedListBox>(form, "cbProjectVersions");
                Assert.Equal("1.0.0 (old)", releases.Items[0].ToString());
                // The name is checked before the releases. With neither, only the name message
                // appears. With a name but no checked release, the release message appears and
                // ArchiveReleases stays null.
                Assert.Equal(new[] { Program.resourceManager.GetString("ProjectArchiveForm.Errors.ProjectNameEmtpy") }, ClickOk(form));

                TestProgram.Find<TextBox>(form, "tbArchiveProjectNameValue").Text = "Archive";
                Assert.Equal(new[] { Program.resourceManager.GetString("ProjectArchiveForm.Errors.ArchiveVersionsEmtpy") }, ClickOk(form));
                Assert.Null(form.ArchiveReleases);
            }
        }

        [Fact]
        public void PluginsAssociationForm_OffersOnlyThePluginsTheProjectDoesNotUse()
        {
            // The project already uses the text plugin, so the list offers one entry, the PDF
            // generator. SelectedPlugin follows the list selection.
            Program.CreateNewProject("Plugged");
            Program.currentProject.AddPlugin(new PluginConfiguration("BasePlugins.TextChangeLogGenerator"));
            using (PluginsAssociationForm form = new PluginsAssociationForm())
            {
                ListBox list = TestProgram.Find<ListBox>(form, "lsbChangeLogPluginsList");
                Assert.Single(list.Items);
                list.SelectedIndex = 0;
                Assert.Equal("BasePlugins.PDFChangeLogGenerator", form.SelectedPlugin.ToString());
            }
        }

        [Fact]
        public void OptionsForm_ShowsTheConfiguration_AndHandsTheChoices()
        {
            // The dialog shows the current UI culture and configuration values, so known values
            // are set before it is built.
            Program.ChangeUICulture("en-US");
            Program.configuration.AutoSaveInterval = 7;
            Program.configuration.DoneTaskColor = Color.Green.ToArgb();
            using (OptionsForm form = new OptionsForm())
            {
                Assert.Equal("en-US", form.SelectedCulture.Name);
                Assert.Equal(7, form.AutoSaveInterval);
                Assert.Equal(Color.Green.ToArgb(), form.DoneTaskColor.ToArgb());

                // Picking fr-FR and unchecking auto save change the dialog's properties at once
                // and disable the interval box. The form is disposed without OK.
                TestProgram.Find<ComboBox>(form, "cmbLanguage").SelectedItem = new System.Globalization.CultureInfo("fr-FR");
                TestProgram.Find<CheckBox>(form, "cbAutoSaveEnabled").Checked = false;
                Assert.Equal("fr-FR", form.SelectedCulture.Name);
                Assert.False(form.AutoSaveEnabled);
                Assert.False(TestProgram.Find<NumericUpDown>(form, "numAutoSaveInterval").Enabled);
            }
        }
    }
}
