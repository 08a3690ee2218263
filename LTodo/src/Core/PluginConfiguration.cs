using System;

namespace LTodo.Core
{
    /// <summary>
    /// A plug-in used by a project, named by the plug-in's ToString(), with the parameters the
    /// project keeps for it.
    /// </summary>
    public class PluginConfiguration
    {
        #region Attributes

        private String name;
        private PluginParameter[] parameters = new PluginParameter[0];

        #endregion

        #region Properties

        public String Name
        {
            get { return this.name; }
        }

        public PluginParameter[] Parameters
        {
            get { return this.parameters; }
            set { this.parameters = value; }
        }

        #endregion

        #region Constructors

        public PluginConfiguration(String name)
        {
            this.name = name;
        }

        #endregion
    }
}
