using System;
using System.Collections.Generic;
using System.Reflection;

namespace LTodo.Core
{
    /// <summary>
    /// An assembly of the plugins folder with one instance of each change log plug-in it holds.
    /// </summary>
    public class PluginAssembly
    {
        #region Attributes

        private List<IChangeLogPlugin> plugins = new List<IChangeLogPlugin>();

        #endregion

        #region Properties

        public List<IChangeLogPlugin> Plugins
        {
            get { return this.plugins; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the file and creates each plug-in with its default parameters.
        /// </summary>
        /// <returns>Null when the file is not an assembly or holds no plug-in.</returns>
        public static PluginAssembly FromFile(String path)
        {
            PluginAssembly output = new PluginAssembly();
            Type[] types;

            try
            {
                types = Assembly.LoadFrom(path).GetTypes();
            }
            catch (BadImageFormatException)
            {
                return null;
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Types whose dependencies are missing come back null and are skipped.
                types = ex.Types;
            }

            foreach (Type type in types)
            {
                if (type != null && !type.IsAbstract && typeof(IChangeLogPlugin).IsAssignableFrom(type))
                {
                    IChangeLogPlugin plugin = (IChangeLogPlugin)Activator.CreateInstance(type);
                    plugin.ReloadDefaultParameters();
                    output.plugins.Add(plugin);
                }
            }

            return output.plugins.Count > 0 ? output : null;
        }

        #endregion
    }
}
