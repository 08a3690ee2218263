using System;

namespace LTodo.Core
{
    /// <summary>
    /// A named setting of a change log plug-in, such as its output path.
    /// </summary>
    public class PluginParameter
    {
        #region Attributes

        private String name;
        private String content;

        #endregion

        #region Properties

        public String Name
        {
            get { return this.name; }
        }

        public String Content
        {
            get { return this.content; }
            set { this.content = value; }
        }

        #endregion

        #region Constructors

        public PluginParameter(String name, String content)
        {
            this.name = name;
            this.content = content;
        }

        #endregion
    }
}
