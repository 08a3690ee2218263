using System;
using System.IO;
using System.Windows.Forms;
using LTodo.Forms;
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
                Assert.False(file.DropDownItems[5].Enabled);
            });
            Program.ChangeUICulture("en-US");
        }

        [Fact]
        public void Minimized_WithTrayOption_HidesTheWindow()
        {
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
            Program.RestoreFileAssociation();
            Assert.Equal("LTodo.Project", Registry.ClassesRoot.OpenSubKey(".plt").GetValue(""));
            Assert.EndsWith("\"%1\"", (string)Registry.ClassesRoot.OpenSubKey(@"LTodo.Project\shell\open\command").GetValue(""));

            Program.RemoveFileAssociation();
            Assert.Null(Registry.ClassesRoot.OpenSubKey(".plt"));
        }

        [Fact]
        public void ConfigurationLoad_BoundsTheAutoSaveInterval_AndFallsBackToDefaults()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "configuration.xml");
            Program.configuration.AutoSaveInterval = 500;
            Program.configuration.Save();
            Assert.Equal(180, ProgramConfiguration.Load().AutoSaveInterval);

            File.WriteAllText(file, "<broken");
            ProgramConfiguration defaults = ProgramConfiguration.Load();
            Assert.Equal(-1, defaults.FormWidth);
            Assert.Equal(5, defaults.AutoSaveInterval);
            Assert.Empty(defaults.LastProjects);
            Program.configuration.AutoSaveInterval = 5;
            Program.configuration.Save();
        }
    }
}
