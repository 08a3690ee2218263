/*
 * Tests the core project model, both directly and through the static Program members. They check
 * that task states spread to groups and releases, that a project survives a save and reload, that
 * bad files are rejected, that releases stay ordered, and that moving, deleting and archiving
 * work. Most tests build their tree with NewRelease, and file tests write into a folder from
 * TestProgram.NewFolder. Program.currentProject and Program.configuration are static, so a project
 * or history left by one test is still there when the next test runs.
 */
using System;
using System.IO;
using LTodo.Core;
using Xunit;

namespace LTodo.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so TestProgram.Start runs before each one.
        /// </summary>
        public CoreTests()
        {
            TestProgram.Start();
        }

        /// <summary>
        /// Release 1.0 holds group "UI" with tasks a, b and a nested group "Menus" with task c.
        /// </summary>
        private static ProjectRelease NewRelease(out TaskGroup ui, out TaskGroup menus, out Task a, out Task b, out Task c)
        {
            // Each child gets its parent twice: once in its constructor and once through the
            // parent's Add call. The state assertions in these tests read results through both
            // links.
            ProjectRelease release = new ProjectRelease(new Version(1, 0, 0), "First");
            ui = new TaskGroup("UI", "internal", "User interface", release);
            release.AddTaskGroup(ui);
            menus = new TaskGroup("Menus", String.Empty, String.Empty, ui);
            ui.AddTaskGroup(menus);
            // a and c are New tasks and b is a Fix, which the save test checks at index 1 after
            // reloading.
            a = new Task("a", TaskType.New, ui);
            b = new Task("b", TaskType.Fix, ui);
            c = new Task("c", TaskType.New, menus);
            ui.AddTask(a);
            ui.AddTask(b);
            menus.AddTask(c);
            return release;
        }

        /// <summary>
        /// Walks one release from Inactive to Done and counts how often Done is raised.
        /// </summary>
        [Fact]
        public void TaskStates_DriveGroupsAndRelease_AndDoneIsRaisedOnce()
        {
            TaskGroup ui, menus; Task a, b, c;
            ProjectRelease release = NewRelease(out ui, out menus, out a, out b, out c);
            int done = 0;
            object sender = null;
            release.Done += delegate(object s, EventArgs e) { done++; sender = s; };

            // A release with no started task reports Inactive.
            Assert.Equal(TodoState.Inactive, release.State);
            // Activating a sets its StartDate and turns ui Active. Menus stays Inactive because c
            // is untouched, and the release takes a's start date.
            a.State = TodoState.Active;
            Assert.NotEqual(DateTime.MinValue, a.StartDate);
            Assert.Equal(TodoState.Active, ui.State);
            Assert.Equal(TodoState.Inactive, menus.State);
            Assert.Equal(a.StartDate, release.StartDate);

            // Both Done and Aborted count as finished, but DoneTasksCount counts only a.
            // TasksCount is 3 because ui also counts c inside Menus. Done is not raised yet
            // because c is still open.
            a.State = TodoState.Done;
            b.State = TodoState.Aborted;
            Assert.NotEqual(DateTime.MinValue, b.EndDate);
            Assert.Equal(1, ui.DoneTasksCount);
            Assert.Equal(3, ui.TasksCount);
            Assert.Equal(0, done);

            // Now every task is finished. Menus holds only an aborted task, so it is Aborted. ui
            // and the release each hold a done task, so they are Done. The release's end date is
            // c's, and the handler ran once with the release as sender.
            c.State = TodoState.Aborted;
            Assert.Equal(TodoState.Aborted, menus.State);
            Assert.Equal(TodoState.Done, ui.State);
            Assert.Equal(TodoState.Done, release.State);
            Assert.Equal(c.EndDate, release.EndDate);
            Assert.Equal(1, done);
            Assert.Same(release, sender);

            // Already Done: no second prompt.
            c.State = TodoState.Done;
            // The release was already Done before this change, so the count stays 1.
            Assert.Equal(1, done);
        }

        /// <summary>
        /// Builds a project with two releases, a plugin with one parameter, tasks in three states
        /// and a multi-line description, then checks each of these after a file round trip.
        /// </summary>
        [Fact]
        public void SaveAs_ThenLoad_KeepsTreeStatesDatesPlugins_AndHistory()
        {
            string folder = TestProgram.NewFolder();
            string path = Path.Combine(folder, "p.plt");
            Program.CreateNewProject("Demo");
            TaskGroup ui, menus; Task a, b, c;
            Program.currentProject.AddRelease(NewRelease(out ui, out menus, out a, out b, out c));
            Program.currentProject.AddRelease(new ProjectRelease(new Version(2, 1, 3), String.Empty));
            Program.currentProject.AddPlugin(new PluginConfiguration("BasePlugins.TextChangeLogGenerator"));
            Program.currentProject.UsedPlugins[0].Parameters = new PluginParameter[] { new PluginParameter("output_path", folder) };
            // a goes Active and then Done, so it carries both a start and an end date. b stays
            // Active.
            a.State = TodoState.Active;
            a.State = TodoState.Done;
            b.State = TodoState.Active;
            a.Description = "line 1\nline 2";

            Program.SaveProjectAs(path);
            Program.LoadProjectFromFile(path);

            // Everything below reads the tree that Program.currentProject holds after loading.
            Project project = Program.currentProject;
            Assert.Equal("Demo", project.Name);
            Assert.Equal(path, project.FilePath);
            // Loading puts the file at the head of the recent projects history.
            Assert.Equal(path, Program.configuration.LastProjects[0]);
            // Releases come back in version order. VersionString omits the code name "First".
            Assert.Equal(new[] { "1.0.0", "2.1.3" }, Array.ConvertAll(project.Releases, r => r.VersionString));
            TaskGroup loadedUi = project.Releases[0].TaskGroups[0];
            Assert.Equal("User interface", loadedUi.ChangeLogDescription);
            Assert.Equal("Menus", loadedUi.TaskGroups[0].Title);
            Task loadedA = loadedUi.Tasks[0];
            Assert.Equal(TodoState.Done, loadedA.State);
            Assert.Equal(a.StartDate, loadedA.StartDate);
            Assert.Equal(a.EndDate, loadedA.EndDate);
            // The newline in the description comes back as a single \n.
            Assert.Equal("line 1\nline 2", loadedA.Description);
            Assert.Equal(TaskType.Fix, loadedUi.Tasks[1].Type);
            Assert.Equal(TodoState.Active, loadedUi.Tasks[1].State);
            // The saved output_path is read back through Program.ChangeLogPlugins, keyed by the
            // plugin name.
            Assert.Equal(folder, Program.ChangeLogPlugins["BasePlugins.TextChangeLogGenerator"].Parameters[0].Content);

            // Parents are rebuilt: finishing the last tasks of the loaded release raises Done.
            int done = 0;
            project.Releases[0].Done += delegate { done++; };
            // b and c are the last unfinished tasks. A count of 1 shows Done is raised only when
            // the second of them finishes.
            loadedUi.Tasks[1].State = TodoState.Done;
            loadedUi.TaskGroups[0].Tasks[0].State = TodoState.Done;
            Assert.Equal(1, done);
        }

        [Fact]
        public void LoadProjectFromFile_RejectsMalformedFilesAndMissingPlugins_AndHistoryKeepsFive()
        {
            // A failed load raises IOException and leaves no project loaded.
            string folder = TestProgram.NewFolder();
            string garbage = Path.Combine(folder, "garbage.plt");
            File.WriteAllText(garbage, "not a project");
            Assert.Throws<IOException>(() => Program.LoadProjectFromFile(garbage));
            Assert.Null(Program.currentProject);

            Project unknown = new Project("Unknown");
            unknown.AddPlugin(new PluginConfiguration("Nowhere.Plugin"));
            // The plugin name matches no available plugin, so loading is refused with a message
            // ending in "Plugin not found."
            unknown.SaveAs(Path.Combine(folder, "unknown.plt"));
            IOException ex = Assert.Throws<IOException>(() => Program.LoadProjectFromFile(unknown.FilePath));
            Assert.EndsWith("Plugin not found.", ex.Message);
            Assert.Null(Program.currentProject);

            // Projects 0 to 5 are opened in order, then 3 again. After 0 to 5 the five-entry
            // history is 5, 4, 3, 2, 1, with 0 dropped. Reopening 3 puts it first and leaves 5
            // second.
            for (int i = 0; i < 6; i++)
                new Project("P" + i).SaveAs(Path.Combine(folder, i + ".plt"));
            for (int i = 0; i < 6; i++)
                Program.LoadProjectFromFile(Path.Combine(folder, i + ".plt"));
            Program.LoadProjectFromFile(Path.Combine(folder, "3.plt"));
            Assert.Equal(5, Program.configuration.LastProjects.Count);
            Assert.Equal(Path.Combine(folder, "3.plt"), Program.configuration.LastProjects[0]);
            Assert.Equal(Path.Combine(folder, "5.plt"), Program.configuration.LastProjects[1]);
        }

        [Fact]
        public void Releases_StaySortedByVersion()
        {
            // Releases are ordered by Version value, not by text, so 1.10.0 follows 1.2.0.
            // ToString adds the code name in parentheses and shows 0.9.9 alone when the name is
            // empty.
            Project project = new Project("Sorted");
            ProjectRelease second = new ProjectRelease(new Version(1, 10, 0), "b");
            project.AddRelease(second);
            project.AddRelease(new ProjectRelease(new Version(1, 2, 0), "a"));
            project.AddRelease(new ProjectRelease(new Version(0, 9, 9), String.Empty));
            Assert.Equal(new[] { "0.9.9", "1.2.0 (a)", "1.10.0 (b)" }, Array.ConvertAll(project.Releases, r => r.ToString()));

            // After the Version changes, SortReleases is called so the order follows the new
            // value, which puts second at index 0.
            second.Version = new Version(0, 1, 0);
            project.SortReleases();
            Assert.Same(second, project.Releases[0]);
        }

        [Fact]
        public void MovingAndDeleting_ChangeWhereStatesAreCounted()
        {
            // Moves c into a new Docs group and Menus under the release, then deletes items and
            // checks where states are counted.
            TaskGroup ui, menus; Task a, b, c;
            ProjectRelease release = NewRelease(out ui, out menus, out a, out b, out c);
            TaskGroup docs = new TaskGroup("Docs", String.Empty, String.Empty, release);
            release.AddTaskGroup(docs);

            // Drag and drop of task c into Docs, then of group Menus under the release.
            c.Parent.RemoveTask(c, false);
            docs.AddTask(c);
            c.SetParent(docs);
            menus.Parent.RemoveTaskGroup(menus, false);
            release.AddTaskGroup(menus);
            menus.SetParent(release);
            // c now counts under Docs, so Docs turns Active. ui keeps only a and b and has no
            // groups. The release holds UI, Docs and Menus.
            c.State = TodoState.Active;
            Assert.Equal(TodoState.Active, docs.State);
            Assert.Equal(2, ui.TasksCount);
            Assert.Equal(3, release.TaskGroups.Length);
            Assert.Empty(ui.TaskGroups);

            int done = 0;
            release.Done += delegate { done++; };
            // Deleting a, b and the Menus group leaves c as the only task, so finishing c alone
            // makes the release Done and raises Done once.
            ui.RemoveTask(a, true);
            ui.RemoveTask(b, true);
            Assert.Null(a.Parent);
            release.RemoveTaskGroup(menus, true);
            c.State = TodoState.Done;
            Assert.Equal(TodoState.Done, release.State);
            Assert.Equal(1, done);
        }

        [Fact]
        public void CreateProjectArchive_MovesReleasesToANewProjectFile()
        {
            string folder = TestProgram.NewFolder();
            Project project = new Project("Main");
            ProjectRelease old = new ProjectRelease(new Version(1, 0, 0), "old");
            project.AddRelease(old);
            project.AddRelease(new ProjectRelease(new Version(2, 0, 0), "new"));
            // The main project is saved first, because the reload below reads main.plt to see what
            // archiving left in it.
            project.SaveAs(Path.Combine(folder, "main.plt"));

            // Archiving writes old into archive.plt under the given name and removes it from
            // main.plt, which then holds only 2.0.0.
            project.CreateProjectArchive(new[] { old }, "Main archive", Path.Combine(folder, "archive.plt"));

            Project archive = Project.FromFile(Path.Combine(folder, "archive.plt"));
            Assert.Equal("Main archive", archive.Name);
            Assert.Equal("1.0.0 (old)", archive.Releases[0].ToString());
            Project reloaded = Project.FromFile(Path.Combine(folder, "main.plt"));
            Assert.Equal(new[] { "2.0.0" }, Array.ConvertAll(reloaded.Releases, r => r.VersionString));
        }
    }
}
