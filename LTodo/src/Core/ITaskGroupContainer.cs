namespace LTodo.Core
{
    /// <summary>
    /// An element that holds task groups: a release, or a task group since groups nest.
    /// </summary>
    public interface ITaskGroupContainer
    {
        TaskGroup[] TaskGroups { get; }

        void AddTaskGroup(TaskGroup taskGroup);

        /// <summary>
        /// Takes the group out of the container; with delete false the group is only detached so
        /// it can be added elsewhere.
        /// </summary>
        void RemoveTaskGroup(TaskGroup taskGroup, bool delete);
    }
}
