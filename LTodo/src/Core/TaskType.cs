namespace LTodo.Core
{
    /// <summary>
    /// Kind of work a task stands for: a new feature or a fix.
    /// </summary>
    public enum TaskType
    {
        New,
        Fix
    }
}
