using System;
using System.Collections.Generic;
using System.Xml;

namespace LTodo.Core
{
    /// <summary>
    /// A group of tasks and nested groups. Its state, dates and counts follow the tasks below it.
    /// </summary>
    public class TaskGroup : ITaskGroupContainer
    {
        #region Attributes

        private String title;
        private String description;
        private String changeLogDescription;
        private ITaskGroupContainer parent;
        private TaskGroup[] taskGroups = new TaskGroup[0];
        private Task[] tasks = new Task[0];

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

        public ITaskGroupContainer Parent
        {
            get { return this.parent; }
        }

        public TaskGroup[] TaskGroups
        {
            get { return this.taskGroups; }
        }

        public Task[] Tasks
        {
            get { return this.tasks; }
        }

        public TodoState State
        {
            get { return TaskGroup.StateOf(this.AllTasks()); }
        }

        public DateTime StartDate
        {
            get { return TaskGroup.StartDateOf(this.AllTasks()); }
        }

        public DateTime EndDate
        {
            get { return TaskGroup.EndDateOf(this.AllTasks()); }
        }

        /// <summary>
        /// Done tasks of this group and its nested groups.
        /// </summary>
        public int DoneTasksCount
        {
            get { return this.AllTasks().FindAll(delegate(Task task) { return task.State == TodoState.Done; }).Count; }
        }

        /// <summary>
        /// Tasks of this group and its nested groups.
        /// </summary>
        public int TasksCount
        {
            get { return this.AllTasks().Count; }
        }

        /// <summary>
        /// The release at the top of the group's parents, or null while the group is detached.
        /// </summary>
        internal ProjectRelease Release
        {
            get
            {
                ITaskGroupContainer container = this.parent;
                while (container is TaskGroup)
                    container = ((TaskGroup)container).parent;
                return container as ProjectRelease;
            }
        }

        #endregion

        #region Constructors

        public TaskGroup(String title, String description, String changeLogDescription, ITaskGroupContainer parent)
        {
            this.title = title;
            this.description = description;
            this.changeLogDescription = changeLogDescription;
            this.parent = parent;
        }

        #endregion

        #region Methods

        public void SetParent(ITaskGroupContainer parent)
        {
            this.parent = parent;
        }

        public void AddTask(Task task)
        {
            this.tasks = Project.Append(this.tasks, task);
        }

        /// <summary>
        /// With delete false the task is only detached, to be added to another group.
        /// </summary>
        public void RemoveTask(Task task, bool delete)
        {
            this.tasks = Project.Remove(this.tasks, task);
            if (delete)
                task.SetParent(null);
        }

        public void AddTaskGroup(TaskGroup taskGroup)
        {
            this.taskGroups = Project.Append(this.taskGroups, taskGroup);
        }

        /// <summary>
        /// With delete false the group is only detached, to be added to another container.
        /// </summary>
        public void RemoveTaskGroup(TaskGroup taskGroup, bool delete)
        {
            this.taskGroups = Project.Remove(this.taskGroups, taskGroup);
            if (delete)
                taskGroup.SetParent(null);
        }

        /// <summary>
        /// Tasks of this group followed by those of its nested groups.
        /// </summary>
        internal List<Task> AllTasks()
        {
            List<Task> output = new List<Task>(this.tasks);
            foreach (TaskGroup taskGroup in this.taskGroups)
                output.AddRange(taskGroup.AllTasks());
            return output;
        }

        /// <summary>
        /// No task started: Inactive. Every task finished: Done, or Aborted when every one was
        /// aborted. Otherwise Active.
        /// </summary>
        internal static TodoState StateOf(List<Task> tasks)
        {
            int started = 0, done = 0, aborted = 0;

            foreach (Task task in tasks)
            {
                if (task.State != TodoState.Inactive)
                    started++;
                if (task.State == TodoState.Done)
                    done++;
                else if (task.State == TodoState.Aborted)
                    aborted++;
            }

            if (started == 0)
                return TodoState.Inactive;
            if (aborted == tasks.Count)
                return TodoState.Aborted;
            if (done + aborted == tasks.Count)
                return TodoState.Done;
            return TodoState.Active;
        }

        /// <summary>
        /// Earliest start of the tasks that were started.
        /// </summary>
        internal static DateTime StartDateOf(List<Task> tasks)
        {
            DateTime output = DateTime.MaxValue;
            foreach (Task task in tasks)
            {
                if (task.StartDate != DateTime.MinValue && task.StartDate < output)
                    output = task.StartDate;
            }
            return output == DateTime.MaxValue ? DateTime.MinValue : output;
        }

        /// <summary>
        /// Latest end of the tasks that were finished.
        /// </summary>
        internal static DateTime EndDateOf(List<Task> tasks)
        {
            DateTime output = DateTime.MinValue;
            foreach (Task task in tasks)
            {
                if (task.EndDate > output)
                    output = task.EndDate;
            }
            return output;
        }

        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement element = document.CreateElement("TaskGroup");
            element.SetAttribute("Title", this.title);
            Project.AppendText(element, "Description", this.description);
            Project.AppendText(element, "ChangeLogDescription", this.changeLogDescription);
            foreach (TaskGroup taskGroup in this.taskGroups)
                element.AppendChild(taskGroup.ToXml(document));
            foreach (Task task in this.tasks)
                element.AppendChild(task.ToXml(document));
            return element;
        }

        internal static TaskGroup FromXml(XmlElement element, ITaskGroupContainer parent)
        {
            TaskGroup taskGroup = new TaskGroup(element.GetAttribute("Title"), Project.ReadText(element, "Description"), Project.ReadText(element, "ChangeLogDescription"), parent);
            foreach (XmlElement child in element.SelectNodes("TaskGroup"))
                taskGroup.AddTaskGroup(TaskGroup.FromXml(child, taskGroup));
            foreach (XmlElement child in element.SelectNodes("Task"))
                taskGroup.AddTask(Task.FromXml(child, taskGroup));
            return taskGroup;
        }

        #endregion
    }
}
