using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using LTodo.Core;
using System.Security.Cryptography;
using System.Threading;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Resources;
using LTodo.Forms;
using Microsoft.Win32;

namespace LTodo
{
    /// <summary>
    /// Holds application-wide state: the open project, loaded change-log plug-ins, configuration,
    /// the UI culture list and the auto-save thread.
    /// </summary>
    static partial class Program
    {
        // Current project
        internal static Project currentProject = null;

        // General
        private static Dictionary<string, IChangeLogPlugin> changeLogPlugins = null;
        private static Dictionary<IChangeLogPlugin, PluginAssembly> pluginsAssembliesAssociations = null;
        private static PluginAssembly[] pluginsAssemblies;
        private static string appPath;

        // Other Threads
        private static Thread autoSaveThread;

        // Forms
        private static MainForm form;

        // Resource manager
        internal static ResourceManager resourceManager = new ResourceManager("LTodo.LocalizedStrings", Assembly.GetExecutingAssembly());

        // Configuration
        internal static ProgramConfiguration configuration;

        // Cultures
        internal static CultureInfo[] availableCultures;

        /// <summary>
        /// Application path
        /// </summary>
        public static string AppPath
        {
            get { return appPath; }
        }


        /// <summary>
        /// List of changle logs plugins
        /// </summary>
        public static Dictionary<string, IChangeLogPlugin> ChangeLogPlugins
        {
            get
            {
                return changeLogPlugins;
            }
        }

        /// <summary>
        /// TTF private fonts
        /// </summary>
        public static PrivateFontCollection PrivateFonts
        {
            get
            {
                return privateFonts;
            }
        }


        /// <summary>
        /// Application's entry point
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Get application path
            appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            // Load embeded fonts
            LoadPrivateFonts();

            // The handler must be attached before LoadPlugins, so dependencies of assemblies
            // inspected reflection-only can resolve by name.
            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += new ResolveEventHandler(CurrentDomain_ReflectionOnlyAssemblyResolve);

            // Load plugins
            LoadPlugins();

            // List avalilable cultures
            List<CultureInfo> tmpCultures = new List<CultureInfo>();
            // fr-FR is listed only when its satellite resource set exists, so a missing
            // translation never shows up as a choice.
            if (resourceManager.GetResourceSet(CultureInfo.GetCultureInfo("fr-FR"), true, false) != null)
                tmpCultures.Add(CultureInfo.GetCultureInfo("fr-FR"));

            availableCultures = tmpCultures.ToArray();

            // Restore configuration
            configuration = ProgramConfiguration.Load();
            // Must run before MainForm is created so its localized strings load in the chosen
            // culture.
            ChangeUICulture(configuration.UICultureName);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // A path on the command line, as passed by the file association's "%1", takes priority
            // over reopening the last project. A load failure shows its message and starts with no
            // project.
            if (args != null && args.Length > 0 && args[0] != string.Empty)
            {
                try
                {
                    LoadProjectFromFile(args[0]);
                }
                catch (IOException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                if (configuration.LoadLastProjectOnLaunch && configuration.LastProjects.Count > 0)
                {
                    try
                    {
                        // Only IOException is caught, which covers every load failure, a missing
                        // plug-in included, since LoadProjectFromFile reports them all that way.
                        LoadProjectFromFile(configuration.LastProjects[0]);
                    }
                    catch (IOException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            form = new MainForm();

            // -1 marks a value that was never saved, so the form's designer defaults stay in
            // effect.
            if (configuration.FormLocationX > -1 && configuration.FormLocationY > -1)
                form.Location = new Point(configuration.FormLocationX, configuration.FormLocationY);
            if (configuration.FormWidth > -1 && configuration.FormHeight > -1)
                form.Size = new Size(configuration.FormWidth, configuration.FormHeight);
            if (configuration.FormLeftPanelWidth > -1)
                form.scMainSplitContainer.SplitterDistance = configuration.FormLeftPanelWidth;
            if (configuration.FormTopLeftPanelHeight > -1)
                form.scTreeViewsContainer.SplitterDistance = configuration.FormTopLeftPanelHeight;
            if (configuration.Maximized)
                form.WindowState = FormWindowState.Maximized;
            else
                form.WindowState = FormWindowState.Normal;

            // Saves at once so the configuration file holds the layout actually applied, including
            // any defaults.
            SaveConfiguration();

            // Thread
            autoSaveThread = new Thread(new ThreadStart(AutoSaveLoop));
            // The thread is not marked as a background thread, so it keeps the process alive until
            // StopThreads aborts it.
            autoSaveThread.Start();

            Application.Run(form);
        }

        /// <summary>
        /// Save configuration
        /// </summary>
        internal static void SaveConfiguration()
        {
            // While maximized, RestoreBounds is saved instead, so the next start restores the
            // normal size and position and then maximizes again.
            if (form.WindowState == FormWindowState.Maximized)
            {
                configuration.FormWidth = form.RestoreBounds.Width;
                configuration.FormHeight = form.RestoreBounds.Height;
                configuration.FormLocationX = form.RestoreBounds.Location.X;
                configuration.FormLocationY = form.RestoreBounds.Location.Y;
                configuration.Maximized = true;
            }
            else
            {
                configuration.FormWidth = form.Width;
                configuration.FormHeight = form.Height;
                configuration.FormLocationX = form.Location.X;
                configuration.FormLocationY = form.Location.Y;
                configuration.Maximized = false;
            }

            configuration.FormLeftPanelWidth = form.scMainSplitContainer.SplitterDistance;
            configuration.FormTopLeftPanelHeight = form.scTreeViewsContainer.SplitterDistance;

            configuration.Save();
        }

        /// <summary>
        /// Load an existing project
        /// </summary>
        /// <param name="path">Path to project</param>
        internal static void LoadProjectFromFile(string path)
        {
            if (currentProject != null)
                UnloadProject();

            // Any load error is rewrapped as IOException with the path, which the startup code
            // catches. After a failure currentProject is null, since the previous project was
            // already unloaded.
            try
            {
                currentProject = Project.FromFile(path);
            }
            catch (Exception ex)
            {
                throw new IOException("Impossible de charger le fichier " + path + " :\r\n" + ex.Message);
            }

            // Each plug-in the project uses must be installed, or the project is unloaded and the
            // load fails like any other. Its saved parameters are pushed into the shared plug-in
            // instance, overwriting whatever a previous project set.
            if (currentProject.UsedPlugins != null)
                for (int i = 0; i < currentProject.UsedPlugins.Length; i++)
                {
                    if (!ChangeLogPlugins.ContainsKey(currentProject.UsedPlugins[i].Name))
                    {
                        UnloadProject();
                        throw new IOException("Impossible de charger le fichier " + path + " :\r\nPlugin not found.");
                    }

                    ChangeLogPlugins[currentProject.UsedPlugins[i].Name].Parameters =
                            currentProject.UsedPlugins[i].Parameters;
                }

            // Update last projects list
            if (configuration.LastProjects.Contains(path))
                configuration.LastProjects.Remove(path);
            if (configuration.LastProjects.Count == 5)
                configuration.LastProjects.RemoveAt(4);

            configuration.LastProjects.Insert(0, path);

            if (ProjectLoaded != null)
                ProjectLoaded(null, null);
        }

        /// <summary>
        /// Save project
        /// </summary>
        internal static void SaveProject()
        {
            currentProject.Save();
        }

        /// <summary>
        /// Save project
        /// </summary>
        internal static void SaveProjectAs(string path)
        {
            currentProject.SaveAs(path);

            // Update last projects list
            if (configuration.LastProjects.Contains(path))
                configuration.LastProjects.Remove(path);
            if (configuration.LastProjects.Count == 5)
                configuration.LastProjects.RemoveAt(4);

            configuration.LastProjects.Insert(0, path);

            // LoadProjectFromFile changes the same list but does not save it; here the
            // configuration is saved immediately.
            SaveConfiguration();
        }

        /// <summary>
        /// Unload loaded project
        /// </summary>
        internal static void UnloadProject()
        {
            if (currentProject != null)
            {
                currentProject.Dispose();
                currentProject = null;
            }
        }

        /// <summary>
        /// Execute all extensions enabled to generate changelogs
        /// </summary>
        /// <param name="release">Release</param>
        internal static void GenerateChangeLogs(ProjectRelease release)
        {
            if (currentProject.UsedPlugins != null)
                for (int i = 0; i < currentProject.UsedPlugins.Length; i++)
                {
                    // Plug-ins run in project order, and the first one to throw stops the rest.
                    // The rethrow with "throw ex" resets the stack trace.
                    try { ChangeLogPlugins[currentProject.UsedPlugins[i].Name].GenerateChangeLog(release, currentProject.Name); }
                    catch (System.Security.SecurityException ex) { throw ex; }
                    catch (Exception ex) { throw ex; }
                }
        }

        /// <summary>
        /// Re-registers LTodo as default program for .plt files
        /// </summary>
        internal static void RestoreFileAssociation()
        {
            RegistryKey keyClasses = Registry.ClassesRoot;

            // The existing .plt entry and the ProgID it names, where it names one, are deleted
            // first, so the extension is reassigned even if another program had claimed it.
            if (keyClasses.OpenSubKey(".plt") != null)
            {
                //remove association
                string ch = (string)keyClasses.OpenSubKey(".plt").GetValue("");
                if (ch != null)
                    keyClasses.DeleteSubKeyTree(ch, false);
                keyClasses.DeleteSubKey(".plt");
            }

            //make new association 
            keyClasses.CreateSubKey(".plt").SetValue("", "LTodo.Project");

            // The open command passes the file as a quoted "%1", which Main reads as args[0].
            if (keyClasses.OpenSubKey("LTodo.Project") == null)
            {
                keyClasses.CreateSubKey("LTodo.Project", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree).
                    CreateSubKey("shell").CreateSubKey("open").CreateSubKey("command").SetValue("",
                    "\"" + Application.StartupPath + "\\LTodo.exe\" \"%1\"");

                keyClasses.OpenSubKey("LTodo.Project", true).CreateSubKey("DefaultIcon").
                    SetValue("", Application.StartupPath + "\\icons\\plt_icon.ico,0");
            }

            keyClasses.Flush();
            Registry.CurrentConfig.Close();
        }

        /// <summary>
        /// Removes LTodo as default program for .plt files
        /// </summary>
        internal static void RemoveFileAssociation()
        {
            RegistryKey keyClasses = Registry.ClassesRoot;

            if (keyClasses.OpenSubKey(".plt") != null)
                //remove association
                keyClasses.DeleteSubKey(".plt");

            if (keyClasses.OpenSubKey("LTodo.Project") != null)
                keyClasses.DeleteSubKeyTree("LTodo.Project");

            keyClasses.Flush();
            Registry.CurrentConfig.Close();
        }

        /// <summary>
        /// Change current thread's displsay language
        /// </summary>
        /// <param name="cultureName">Culture name</param>
        internal static void ChangeUICulture(string cultureName)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(cultureName);
        }

        /// <summary>
        /// Load valid plugin DLLs in plugins directory
        /// </summary>
        internal static void LoadPlugins()
        {
            changeLogPlugins = new Dictionary<string, IChangeLogPlugin>();
            pluginsAssembliesAssociations = new Dictionary<IChangeLogPlugin, PluginAssembly>();
            // Directory.GetFiles throws if the plugins folder is missing, which stops startup.
            string pluginsFolder = appPath + "\\plugins\\";

            // Explore plugin directory
            string[] plugins = Directory.GetFiles(pluginsFolder);

            foreach (string s in plugins)
            {
                // Try to load assembly
                PluginAssembly pAssembly = PluginAssembly.FromFile(s);

                if (pAssembly != null)
                {
                    // Append assembly to assembly list
                    AddPluginAssembly(pAssembly);

                    // Add plugin to dictionary
                    for (int i = 0; i < pAssembly.Plugins.Count; i++)
                    {
                        // Keyed by the plug-in's ToString(). Two plug-ins reporting the same name
                        // make Add throw.
                        changeLogPlugins.Add(pAssembly.Plugins[i].ToString(), pAssembly.Plugins[i]);
                        pluginsAssembliesAssociations.Add(pAssembly.Plugins[i], pAssembly);
                    }
                }
            }
        }

        /// <summary>
        /// Add a plugin assembly
        /// </summary>
        /// <param name="pluginAssembly">PluginAssembly</param>
        public static void AddPluginAssembly(PluginAssembly pluginAssembly)
        {
            if (pluginAssembly == null)
                throw new ArgumentException("pluginAssembly can't be null");

            // The array grows by one element per call, copying the existing entries, and keeps
            // them in load order.
            if (pluginsAssemblies != null)
            {
                PluginAssembly[] tmpArray = new PluginAssembly[pluginsAssemblies.Length + 1];
                for (int i = 0; i < pluginsAssemblies.Length; i++)
                    tmpArray[i] = pluginsAssemblies[i];

                tmpArray[tmpArray.Length - 1] = pluginAssembly;
                pluginsAssemblies = tmpArray;
            }
            else
            {
                pluginsAssemblies = new PluginAssembly[1];
                pluginsAssemblies[0] = pluginAssembly;
            }
        }


        /// <summary>
        /// Resolve references
        /// </summary>
        private static Assembly CurrentDomain_ReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
        {
            return Assembly.ReflectionOnlyLoad(args.Name);
        }

        /// <summary>
        /// Asynchronous function called with periodicity
        /// </summary>
        private static void AutoSaveLoop()
        {
            while (true)
            {
                // AutoSaveInterval is in minutes; 5 gives 300000 ms. A value of 0 makes the loop
                // spin with no pause between checks.
                Thread.Sleep(configuration.AutoSaveInterval * 60 * 1000);

                // The save runs on the UI thread, between the user's edits, so it never meets a
                // project that is half changed, unloaded or replaced.
                if (configuration.AutoSaveEnabled)
                    form.Invoke(new MethodInvoker(delegate
                    {
                        if (currentProject != null)
                            if (!string.IsNullOrEmpty(currentProject.FilePath))
                                SaveProject();
                    }));
            }
        }

        /// <summary>
        /// Loads embeded TTF fonts
        /// </summary>
        internal static void LoadPrivateFonts()
        {
            // The font file must sit beside the executable, or startup fails before anything is
            // shown.
            if (!File.Exists(appPath + "\\segoeui.ttf"))
                throw (new FileNotFoundException("La police Segoe UI est introuvable"));

            privateFonts = new PrivateFontCollection ();
            privateFonts.AddFontFile(Path.Combine(appPath, "segoeui.ttf"));
            LibGdiplusFontFix.Apply(privateFonts);
        }

        #region Delegates

        internal static event EventHandler ProjectLoaded;

        #endregion
    }
}
