using System;

namespace LTodo.Core
{
    /// <summary>
    /// Contract of a change log plug-in. Program keys each loaded plug-in by its ToString().
    /// </summary>
    public abstract class IChangeLogPlugin : IDisposable
    {
        public abstract String Name { get; }

        public abstract String Description { get; }

        public abstract Version Version { get; }

        /// <summary>
        /// Parameters[0] is read by ShowConfigurationForm and GenerateChangeLog.
        /// </summary>
        public abstract PluginParameter[] Parameters { get; set; }

        /// <summary>
        /// Writes the change log of the release; throws when it can't be written.
        /// </summary>
        public abstract void GenerateChangeLog(ProjectRelease source, String projectName);

        public abstract void ShowConfigurationForm();

        public abstract void ReloadDefaultParameters();

        public abstract void Dispose();
    }
}
