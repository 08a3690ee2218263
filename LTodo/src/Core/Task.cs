/*
 * A task holds its texts, type and state, two timestamps and a back link to its group. Outside
 * FromXml, the State setter is the only place that sets the timestamps. The setter also reads the
 * owning release's state before and after the change, so it can tell when that change makes the
 * release Done. FromXml assigns the fields directly, so a load keeps the stored dates and raises
 * nothing.
 */
using System;
using System.Xml;

namespace LTodo.Core
{
    /// <summary>
    /// A unit of work in a task group. Its state stamps its dates and drives the state of its
    /// group and release.
    /// </summary>
    public class Task
    {
        #region Attributes

        private String title;
        private String description = String.Empty;
        private String changeLogDescription = String.Empty;
        private TaskType type;
        private TodoState state = TodoState.Inactive;
        /// <summary>
        /// MinValue means never started; StartDateOf skips such tasks.
        /// </summary>
        private DateTime startDate = DateTime.MinValue;
        /// <summary>
        /// MinValue means never finished, and it never wins EndDateOf's search for the latest date.
        /// </summary>
        private DateTime endDate = DateTime.MinValue;
        /// <summary>
        /// Null while the task is detached; setting State then stamps dates but notifies no
        /// release.
        /// </summary>
        private TaskGroup parent;

        #endregion

        #region Properties

        public String Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        public String Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public String ChangeLogDescription
        {
            get { return this.changeLogDescription; }
            set { this.changeLogDescription = value; }
        }

        public TaskType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// Active stamps StartDate, Done and Aborted stamp EndDate. When the change finishes the
        /// release, the release raises Done.
        /// </summary>
        public TodoState State
        {
            get { return this.state; }
            set
            {
                // Must be read before the field changes; otherwise there is no earlier state to
                // compare with.
                ProjectRelease release = (this.parent != null) ? this.parent.Release : null;
                TodoState releaseState = (release != null) ? release.State : TodoState.Inactive;

                this.state = value;
                // Setting Active again overwrites the start date. Inactive stamps nothing and
                // leaves earlier dates in place.
                if (value == TodoState.Active)
                    this.startDate = DateTime.Now;
                else if (value == TodoState.Done || value == TodoState.Aborted)
                    this.endDate = DateTime.Now;

                // Example: with A Done and B Active, setting B to Done or to Aborted moves the
                // release from Active to Done, so Done is raised. Setting a Done task to Done
                // again raises nothing. All tasks aborted gives Aborted and raises nothing.
                if (release != null && releaseState != TodoState.Done && release.State == TodoState.Done)
                    release.OnDone();
            }
        }

        public DateTime StartDate
        {
            get { return this.startDate; }
        }

        public DateTime EndDate
        {
            get { return this.endDate; }
        }

        public TaskGroup Parent
        {
            get { return this.parent; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Only sets the back link; the caller must still add the task to the group with AddTask.
        /// </summary>
        public Task(String title, TaskType type, TaskGroup parent)
        {
            this.title = title;
            this.type = type;
            this.parent = parent;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Changes only the back link; neither group's task array is touched.
        /// </summary>
        public void SetParent(TaskGroup parent)
        {
            this.parent = parent;
        }

        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement element = document.CreateElement("Task");
            element.SetAttribute("Title", this.title);
            element.SetAttribute("Type", this.type.ToString());
            element.SetAttribute("State", this.state.ToString());
            // RoundtripKind keeps the DateTime kind, so FromXml reads back the same value,
            // including MinValue for unstarted tasks.
            element.SetAttribute("StartDate", XmlConvert.ToString(this.startDate, XmlDateTimeSerializationMode.RoundtripKind));
            element.SetAttribute("EndDate", XmlConvert.ToString(this.endDate, XmlDateTimeSerializationMode.RoundtripKind));
            Project.AppendText(element, "Description", this.description);
            Project.AppendText(element, "ChangeLogDescription", this.changeLogDescription);
            return element;
        }

        internal static Task FromXml(XmlElement element, TaskGroup parent)
        {
            // Enum.Parse throws on a missing or unknown name; ToXml writes the names with
            // ToString.
            Task task = new Task(element.GetAttribute("Title"), (TaskType)Enum.Parse(typeof(TaskType), element.GetAttribute("Type")), parent);
            // Written to the field, not through State, so loading neither restamps dates nor
            // raises the release's Done event.
            task.state = (TodoState)Enum.Parse(typeof(TodoState), element.GetAttribute("State"));
            task.startDate = XmlConvert.ToDateTime(element.GetAttribute("StartDate"), XmlDateTimeSerializationMode.RoundtripKind);
            task.endDate = XmlConvert.ToDateTime(element.GetAttribute("EndDate"), XmlDateTimeSerializationMode.RoundtripKind);
            task.description = Project.ReadText(element, "Description");
            task.changeLogDescription = Project.ReadText(element, "ChangeLogDescription");
            return task;
        }

        #endregion
    }
}
