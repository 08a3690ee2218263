using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing.Text;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using LTodo.Core;
using LTodo.Forms;
using LTodo.Properties;

namespace LTodo
{
    /// <summary>
    /// Static holder for application state shared by all forms: configuration, localized strings,
    /// private fonts, the open project, loaded change log plugins and the background threads.
    /// </summary>
    internal class Program
    {
        #region Attributes

		static internal Configuration configuration;
		static internal ResourceManager resourceManager;
		static internal PrivateFontCollection privateFonts;

		/// <summary>
		/// The single open project; null when no project is loaded. Forms read it directly, so it
		/// must be replaced only through LoadProjectFromFile, CreateNewProject or UnloadProject.
		/// </summary>
		static internal Project currentProject;
		/// <summary>
		/// Keyed by the plugin type's ToString(), which is the same key stored in
		/// PluginConfiguration.Name and used for lookups by MainForm.
		/// </summary>
		static internal Dictionary<String, IChangeLogPlugin> changeLogPlugins;

        static internal Thread autoSaveThread;
        static internal Thread updateThread;

        #endregion

        #region Properties

		static internal ResourceManager ResourceManager
		{
			get { return Program.resourceManager; }
		}

		static internal Configuration Configuration
		{
			get { return Program.configuration; }
		}

		static internal PrivateFontCollection PrivateFonts
		{
			get { return Program.privateFonts; }
		}

		static internal Dictionary<String, IChangeLogPlugin> ChangeLogPlugins
		{
			get { return Program.changeLogPlugins; }
		}

        #endregion


        #region Events

        /// <summary>
        /// Raised after currentProject is replaced. LoadProjectFromFile raises it without a null
        /// check, so a subscriber must exist before a file is loaded.
        /// </summary>
        static internal event EventHandler ProjectLoaded = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Must run before any form is built: forms read the configuration, the resource manager
        /// and PrivateFonts.Families[0] in their constructors.
        /// </summary>
        static internal void InitializeApplication()
        {
			// Load configuration
			Program.configuration = new Configuration();

			String userDataPath = Application.UserAppDataPath;
			userDataPath = userDataPath.Substring(0, userDataPath.LastIndexOf(@"\"));
			Program.configuration.ConfigurationFilePath = Path.Combine(userDataPath, "Configuration.ltc");
			if (File.Exists(Program.configuration.ConfigurationFilePath))
				Program.configuration.LoadFromFile(Program.configuration.ConfigurationFilePath);

			// Parameterize externals fonts
			Program.privateFonts = new PrivateFontCollection();
			// Relative paths resolve against the current directory, so the font files must sit
			// there. Families[0] is used everywhere afterwards, so at least one file must load.
			Program.privateFonts.AddFontFile(@"Lato-Regular.ttf");
			Program.privateFonts.AddFontFile(@"Lato-Medium.ttf");

			// Load resource files
			Program.resourceManager = new ResourceManager("LTodo.Resources.Strings", typeof(Program).Assembly);

			// Parameterize localization for resources
			ChangeUICulture(Program.Configuration.UICultureName);

            // Create auto save thread
            Program.autoSaveThread = new Thread(Program.AutoSaveThread);

            // Both threads are only created here; starting them is left to the caller.
            Program.updateThread = new Thread(Program.CheckNewVersionThread);

            // Load plugins
            LoadPlugins();
        }

        /// <summary>
        /// Abort is called only when the thread object exists. StopThreads runs from FormClosing
        /// even when closing is cancelled.
        /// </summary>
        static internal void StopThreads()
        {
            if (autoSaveThread != null)
                Program.autoSaveThread.Abort();

            if (updateThread != null)
                Program.updateThread.Abort();


        }

        #endregion

        #region Methods


        /// <summary>
        /// LTodo resource file name "Strings" for each language
        /// </summary>
        /// <returns></returns>
        static internal CultureInfo[] GetLocalizedCultures()
        {
            // Must list exactly the cultures with a Strings resource; OptionsForm fills its
            // language list from this array.
            return new CultureInfo[] { new CultureInfo("fr-FR"), new CultureInfo("en-US")};
        } 

        /// <summary>
        /// Sets both culture and UI culture, so dates and numbers as well as resource lookups
        /// follow the chosen language. An unknown name throws from the CultureInfo constructor.
        /// </summary>
        static internal void ChangeUICulture(String CultureName)
        {
			// Configure thread
			Program.Configuration.UICulture = new CultureInfo(CultureName);
			System.Threading.Thread.CurrentThread.CurrentCulture = Program.Configuration.UICulture;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Program.Configuration.UICulture;
        }

        /// <summary>
        /// Load all changeLog plugins, exceptionned if there is 2 plugins with the same technicalName
        /// </summary>
        static internal void LoadPlugins()
        {
            // Rebuilt from scratch on each call, so earlier plugin instances are dropped.
            Program.changeLogPlugins = new Dictionary<string, IChangeLogPlugin>();

            // Only files ending in "Formatter.dll" in the startup folder are scanned.
            String[] dllFiles = Directory.GetFiles(System.Windows.Forms.Application.StartupPath, "*Formatter.dll");

			// In each dll...
            foreach (String pluginDll in dllFiles)
            {
                // A file that fails to load or whose types fail to resolve throws here and stops
                // the loading of the remaining plugins.
                Assembly a = Assembly.LoadFrom(pluginDll);
                Type[] types = a.GetTypes();

                // it search for all types
                foreach (Type type in types)
                {
                    // who implement IChangeLogPlugin interface
                    if (type.GetInterface("IChangeLogPlugin") != null)
                    {
                        // and add it to the plugin dictionnary
                        Program.changeLogPlugins.Add(type.ToString(), (IChangeLogPlugin)a.CreateInstance(type.FullName));
                    }
                }
            }
        }

		/// <summary>
		/// Save the program's configuration in the configuration file.
		/// </summary>
		/// <exception cref="ConfigurationException">Error : Configuration can't be null.</exception>
        static internal void SaveConfiguration()
        {
			// Guards against saving before InitializeApplication has created the configuration.
			if (Program.configuration == null)
				throw new LTodoException(ExceptionType.Erreur, "Configuration can't be null.");

			Program.configuration.SaveToFile();
        }

		/// <summary>
		/// An empty or null path is ignored silently and leaves the current project open.
		/// </summary>
		static internal void LoadProjectFromFile(String path)
		{
			if (!String.IsNullOrEmpty(path))
			{
				// The old project is dropped before loading, so if Project.LoadFromFile throws,
				// currentProject stays null.
				Program.UnloadProject();
				currentProject = Project.LoadFromFile(path);
				Program.ProjectLoaded(null, new EventArgs());
			}
		}

		/// <summary>
		/// A null release is ignored. currentProject must be loaded because its file path is passed
		/// as the output base.
		/// </summary>
		static internal void GenerateChangeLogs(ProjectRelease sourceRelease)
		{
            if (sourceRelease == null)
                return;

			String version = sourceRelease.Version.ToString();
			String projectPath = Program.currentProject.FilePath;

			sourceRelease.GenerateChangeLogs(projectPath, version);
		}

        #region Thread methods

        /// <summary>
        /// Runs forever; the sleep comes first, so the first save happens one full interval after
        /// start. Example: interval 5 gives a 300000 ms wait. Changes to the interval take effect
        /// only after the current sleep ends.
        /// </summary>
        static internal void AutoSaveThread()
		{
            while (true)
            {
                Thread.Sleep(Program.Configuration.AutoSaveInterval * 60000);

                // Only projects that already have a file path are saved; a never-saved project is
                // skipped.
                if (Program.Configuration.AutoSaveEnabled)
                {
                    if ((object)currentProject != null)
                    {
                        if (!String.IsNullOrEmpty(Program.currentProject.FilePath))
                            Program.currentProject.SaveTo(Program.currentProject.FilePath);
                    }
                }
            }
		}

        /// <summary>
        /// Only sleeps in a loop; it does no version check.
        /// </summary>
        static internal void CheckNewVersionThread()
        {
 
            while (true)
            {
                Thread.Sleep(60000);
            }
        }

        #endregion


        /// <summary>
        /// Only clears the reference; Done handlers attached by MainForm stay on the release
        /// objects.
        /// </summary>
        static internal void UnloadProject()
        {
            Program.currentProject = null;
        }

        /// <summary>
        /// ProjectLoaded is checked for null here, unlike in LoadProjectFromFile.
        /// </summary>
        static internal void CreateNewProject(String name)
        {
			UnloadProject();
			Program.currentProject = new Project(name);
			if(Program.ProjectLoaded != null)
				Program.ProjectLoaded(null, new EventArgs());
        }

		/// <summary>
		/// Saves to the current FilePath with no check that it is set; callers check it first.
		/// </summary>
		static internal void SaveProject()
		{
			currentProject.SaveTo(Program.currentProject.FilePath);
		}

		static internal void SaveProjectAs(String path)
		{
			currentProject.SaveAs(path, Program.currentProject.ProjectVersion);
		}

        #endregion
    }
}
