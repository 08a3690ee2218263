namespace LTodo.Core
{
    /// <summary>
    /// State of a task, and by derivation of a task group or a release.
    /// </summary>
    public enum TodoState
    {
        Inactive,
        Active,
        Done,
        Aborted
    }
}
