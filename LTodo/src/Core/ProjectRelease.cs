/*
 * A release's state and dates are not stored. State, StartDate and EndDate are recomputed on each
 * read: every task of its groups and their nested groups is gathered and handed to TaskGroup's
 * static helpers. Task.State compares the release's state before and after a change and calls
 * OnDone, which raises Done. ToXml writes a Release element with its groups nested inside it.
 * FromXml reads that element back and passes the release to each group as its parent, so that a
 * group's Release walk ends at this release.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace LTodo.Core
{
    /// <summary>
    /// A release of the project: a version, a code name and the task groups planned for it. Its
    /// state and dates follow its tasks.
    /// </summary>
    public class ProjectRelease : ITaskGroupContainer
    {
        #region Attributes

        private Version version;
        private String codeName;
        private String description = String.Empty;
        /// <summary>
        /// Starts as an empty array rather than null, so AllTasks and ToXml can loop over a new
        /// release.
        /// </summary>
        private TaskGroup[] taskGroups = new TaskGroup[0];

        #endregion

        #region Properties

        public Version Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        public String VersionString
        {
            // Needs a non-null Version, since ToString and ToXml both go through this property.
            get { return this.version.ToString(); }
        }

        public String CodeName
        {
            get { return this.codeName; }
            set { this.codeName = value; }
        }

        public String Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public TaskGroup[] TaskGroups
        {
            get { return this.taskGroups; }
        }

        public TodoState State
        {
            // Example: tasks Done, Aborted and Inactive give started 2 and done plus aborted 2,
            // which is not 3, so the state is Active.
            get { return TaskGroup.StateOf(this.AllTasks()); }
        }

        public DateTime StartDate
        {
            // MinValue when no task of the release was ever started.
            get { return TaskGroup.StartDateOf(this.AllTasks()); }
        }

        public DateTime EndDate
        {
            get { return TaskGroup.EndDateOf(this.AllTasks()); }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised with the release as sender when a task change makes the release Done.
        /// </summary>
        public event EventHandler Done;

        #endregion

        #region Constructors

        public ProjectRelease(Version version, String codeName)
        {
            this.version = version;
            this.codeName = codeName;
        }

        #endregion

        #region Methods

        public void AddTaskGroup(TaskGroup taskGroup)
        {
            // Does not set the group's parent; FromXml does that through the TaskGroup constructor
            // before adding the group.
            this.taskGroups = Project.Append(this.taskGroups, taskGroup);
        }

        /// <summary>
        /// With delete false the group is only detached, to be added to another container.
        /// </summary>
        public void RemoveTaskGroup(TaskGroup taskGroup, bool delete)
        {
            this.taskGroups = Project.Remove(this.taskGroups, taskGroup);
            // Clearing the parent makes the group's Release null, so task changes inside it no
            // longer reach this release's Done.
            if (delete)
                taskGroup.SetParent(null);
        }

        /// <summary>
        /// Lists the release as "version (code name)".
        /// </summary>
        public override String ToString()
        {
            // Version 1.2 with code name Alpha gives "1.2 (Alpha)"; a null or empty code name
            // gives "1.2".
            return String.IsNullOrEmpty(this.codeName) ? this.VersionString : this.VersionString + " (" + this.codeName + ")";
        }

        internal void OnDone()
        {
            // Checks for subscribers first, because invoking a null event delegate throws.
            if (this.Done != null)
                this.Done(this, EventArgs.Empty);
        }

        internal void DetachDoneHandlers()
        {
            // Removes every subscriber at once, including handlers added by other objects.
            this.Done = null;
        }

        private List<Task> AllTasks()
        {
            List<Task> output = new List<Task>();
            // Keeps group order, and within each group its own tasks come before those of its
            // nested groups.
            foreach (TaskGroup taskGroup in this.taskGroups)
                output.AddRange(taskGroup.AllTasks());
            return output;
        }

        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement element = document.CreateElement("Release");
            element.SetAttribute("Version", this.VersionString);
            element.SetAttribute("CodeName", this.codeName);
            Project.AppendText(element, "Description", this.description);
            foreach (TaskGroup taskGroup in this.taskGroups)
                element.AppendChild(taskGroup.ToXml(document));
            return element;
        }

        internal static ProjectRelease FromXml(XmlElement element)
        {
            // A missing Version attribute reads as an empty string, which the Version constructor
            // rejects by throwing.
            ProjectRelease release = new ProjectRelease(new Version(element.GetAttribute("Version")), element.GetAttribute("CodeName"));
            release.description = Project.ReadText(element, "Description");
            // SelectNodes("TaskGroup") matches only direct children, so nested groups are read by
            // TaskGroup.FromXml itself.
            foreach (XmlElement child in element.SelectNodes("TaskGroup"))
                release.AddTaskGroup(TaskGroup.FromXml(child, release));
            return release;
        }

        #endregion
    }
}
