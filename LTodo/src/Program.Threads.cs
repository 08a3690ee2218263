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
    static partial class Program
    {
        #region Attributes

		static internal PrivateFontCollection privateFonts;

        static internal Thread updateThread;

        #endregion

        #region Properties

		static internal ResourceManager ResourceManager
		{
			get { return Program.resourceManager; }
		}

		static internal ProgramConfiguration Configuration
		{
			get { return Program.configuration; }
		}

        #endregion

        #region Constructors

        /// <summary>
        /// Abort is called only when the thread object exists. StopThreads runs from FormClosing
        /// when the close goes ahead.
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

        #region Thread methods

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
        /// ProjectLoaded is checked for null here, as in LoadProjectFromFile.
        /// </summary>
        static internal void CreateNewProject(String name)
        {
			UnloadProject();
			Program.currentProject = new Project(name);
			if(Program.ProjectLoaded != null)
				Program.ProjectLoaded(null, new EventArgs());
        }

        #endregion
    }
}
