/*
 * Reads and writes a whole project as one XML tree: a Project root with a Name attribute,
 * Plugins/Plugin elements holding Parameter children, and Releases/Release elements that
 * ProjectRelease builds and parses. Releases and plug-in configurations sit in arrays that are
 * replaced on each add or remove through the Append and Remove helpers. AddRelease sorts again
 * after every insertion, so the releases stay in version order. Save writes to FilePath, which
 * only FromFile or SaveAs set.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace LTodo.Core
{
    /// <summary>
    /// A project: its releases, kept sorted by version, and the change log plug-ins it uses. It
    /// is kept in a .plt file, an XML document of the whole tree.
    /// </summary>
    public class Project : IDisposable
    {
        #region Attributes

        private String name;
        private String filePath = String.Empty;
        /// <summary>
        /// Both arrays start empty rather than null, so a new project can be saved or sorted at
        /// once. Since each change assigns a fresh array, a Releases or UsedPlugins array a caller
        /// already holds does not see later changes.
        /// </summary>
        private ProjectRelease[] releases = new ProjectRelease[0];
        private PluginConfiguration[] usedPlugins = new PluginConfiguration[0];

        #endregion

        #region Properties

        public String Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// String.Empty until the project is saved or loaded.
        /// </summary>
        public String FilePath
        {
            get { return this.filePath; }
        }

        public ProjectRelease[] Releases
        {
            get { return this.releases; }
        }

        public PluginConfiguration[] UsedPlugins
        {
            get { return this.usedPlugins; }
        }

        #endregion

        #region Constructors

        public Project(String name)
        {
            this.name = name;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads a .plt file; throws when the file can't be read or is not a project.
        /// </summary>
        public static Project FromFile(String path)
        {
            XmlDocument document = new XmlDocument();
            // Load throws on a missing file or malformed XML before any project is built.
            document.Load(path);

            XmlElement root = document.DocumentElement;
            if (root.Name != "Project")
                throw new FormatException("The file is not a LTodo project.");

            Project project = new Project(root.GetAttribute("Name"));
            project.filePath = path;

            // Only direct children are matched: a Plugins element under the root, then the Plugin
            // elements inside it. Parameters keep their file order, so the output path saved at
            // index 0 is read back at index 0.
            foreach (XmlElement pluginElement in root.SelectNodes("Plugins/Plugin"))
            {
                PluginConfiguration configuration = new PluginConfiguration(pluginElement.GetAttribute("Name"));
                List<PluginParameter> parameters = new List<PluginParameter>();
                foreach (XmlElement parameterElement in pluginElement.SelectNodes("Parameter"))
                    parameters.Add(new PluginParameter(parameterElement.GetAttribute("Name"), parameterElement.InnerText));
                configuration.Parameters = parameters.ToArray();
                project.AddPlugin(configuration);
            }

            foreach (XmlElement releaseElement in root.SelectNodes("Releases/Release"))
                project.AddRelease(ProjectRelease.FromXml(releaseElement));

            return project;
        }

        /// <summary>
        /// Adds the release and keeps the releases sorted by version.
        /// </summary>
        public void AddRelease(ProjectRelease release)
        {
            this.releases = Project.Append(this.releases, release);
            // For example, with versions 1.0 and 2.0 held, adding 1.5 first gives 1.0, 2.0, 1.5,
            // and the sort then gives 1.0, 1.5, 2.0. Array.Sort is not stable, so releases with
            // equal versions may swap places.
            this.SortReleases();
        }

        public void RemoveRelease(ProjectRelease release)
        {
            // Only the first equal entry is dropped; a release that is not present leaves the
            // contents unchanged.
            this.releases = Project.Remove(this.releases, release);
        }

        public void SortReleases()
        {
            Array.Sort(this.releases, delegate(ProjectRelease a, ProjectRelease b) { return a.Version.CompareTo(b.Version); });
        }

        public void AddPlugin(PluginConfiguration plugin)
        {
            // No duplicate check is made here; UsePlugin is the way to test for a name first.
            this.usedPlugins = Project.Append(this.usedPlugins, plugin);
        }

        public void RemovePlugin(PluginConfiguration plugin)
        {
            this.usedPlugins = Project.Remove(this.usedPlugins, plugin);
        }

        /// <summary>
        /// Tells whether the project uses the plug-in of that name.
        /// </summary>
        public bool UsePlugin(String name)
        {
            // Names are compared with ==, which is ordinal and case-sensitive.
            return Array.Exists(this.usedPlugins, delegate(PluginConfiguration plugin) { return plugin.Name == name; });
        }

        /// <summary>
        /// Writes the project to FilePath.
        /// </summary>
        public void Save()
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("Project");
            root.SetAttribute("Name", this.name);
            document.AppendChild(root);

            XmlElement plugins = document.CreateElement("Plugins");
            foreach (PluginConfiguration plugin in this.usedPlugins)
            {
                XmlElement pluginElement = document.CreateElement("Plugin");
                pluginElement.SetAttribute("Name", plugin.Name);
                foreach (PluginParameter parameter in plugin.Parameters)
                {
                    XmlElement parameterElement = Project.AppendText(pluginElement, "Parameter", parameter.Content);
                    parameterElement.SetAttribute("Name", parameter.Name);
                }
                plugins.AppendChild(pluginElement);
            }
            root.AppendChild(plugins);

            XmlElement releases = document.CreateElement("Releases");
            foreach (ProjectRelease release in this.releases)
                releases.AppendChild(release.ToXml(document));
            root.AppendChild(releases);

            // FilePath must already be set, through FromFile or SaveAs.
            document.Save(this.filePath);
        }

        public void SaveAs(String path)
        {
            this.filePath = path;
            this.Save();
        }

        /// <summary>
        /// Moves the releases into a new project of that name saved at path, then saves this
        /// project without them.
        /// </summary>
        public void CreateProjectArchive(ProjectRelease[] releases, String name, String path)
        {
            Project archive = new Project(name);
            foreach (ProjectRelease release in releases)
            {
                // Each release is taken out of this project and added to the archive before either
                // file is written. The archive is saved first, so if that save throws, this
                // project's file is left as it was.
                this.RemoveRelease(release);
                archive.AddRelease(release);
            }

            archive.SaveAs(path);
            this.Save();
        }

        /// <summary>
        /// Detaches the Done handlers of the releases so a closed project prompts no more.
        /// </summary>
        public void Dispose()
        {
            // Each release is asked to detach its Done handlers.
            foreach (ProjectRelease release in this.releases)
                release.DetachDoneHandlers();
        }

        internal static T[] Append<T>(T[] array, T item)
        {
            // Copies into a new list, so each add or remove costs a copy of the whole array.
            List<T> list = new List<T>(array);
            list.Add(item);
            return list.ToArray();
        }

        internal static T[] Remove<T>(T[] array, T item)
        {
            List<T> list = new List<T>(array);
            list.Remove(item);
            return list.ToArray();
        }

        internal static XmlElement AppendText(XmlElement parent, String name, String text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            element.InnerText = text;
            parent.AppendChild(element);
            return element;
        }

        internal static String ReadText(XmlElement parent, String name)
        {
            XmlNode node = parent.SelectSingleNode(name);
            // A missing child element reads as String.Empty instead of null.
            return (node != null) ? node.InnerText : String.Empty;
        }

        #endregion
    }
}
