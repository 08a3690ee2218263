/*
 * Holds the program's user preferences and round-trips them through configuration.xml in
 * Program.AppPath with XmlSerializer, which writes every public read/write property. Load reads
 * that file and clamps the auto-save interval to 1–180. If anything in reading fails, Load falls
 * back to a fresh default configuration instead. Save writes the current instance back to the same
 * path.
 */
using System.Collections.Generic;
using System.Drawing;
using System;
using System.IO;
using System.Globalization;
using System.Xml.Serialization;

namespace LTodo {
    public class ProgramConfiguration {
        private CultureInfo uiCulture;
        public CultureInfo UICulture { get { return this.uiCulture; } }
        /// <summary>
        /// Only this name string is a public read/write property, so it is what the XML holds; the
        /// CultureInfo is rebuilt from it on each set. An unknown name makes GetCultureInfo throw,
        /// and during Load that failure lands in the catch, so defaults are used.
        /// </summary>
        public String UICultureName {
            get { return this.uiCulture.Name; }
            set { this.uiCulture = CultureInfo.GetCultureInfo(value); }
        }

        private bool reduceInTray;
        public bool ReduceInTray { get { return this.reduceInTray; } set { this.reduceInTray = value; } }

        private bool loadLastProjectOnLaunch;
        public bool LoadLastProjectOnLaunch { get { return this.loadLastProjectOnLaunch; } set { this.loadLastProjectOnLaunch = value; } }

        private bool autoSaveEnabled;
        public bool AutoSaveEnabled { get { return this.autoSaveEnabled; } set { this.autoSaveEnabled = value; } }

        private int autoSaveInterval;
        public int AutoSaveInterval { get { return this.autoSaveInterval; } set { this.autoSaveInterval = value; } }

        private bool maximized;
        public bool Maximized { get { return this.maximized; } set { this.maximized = value; } }

        private int formLocationX;
        public int FormLocationX { get { return this.formLocationX; } set { this.formLocationX = value; } }

        private int formLocationY;
        public int FormLocationY { get { return this.formLocationY; } set { this.formLocationY = value; } }

        private int formWidth;
        public int FormWidth { get { return this.formWidth; } set { this.formWidth = value; } }

        private int formHeight;
        public int FormHeight { get { return this.formHeight; } set { this.formHeight = value; } }

        private int formLeftPanelWidth;
        public int FormLeftPanelWidth { get { return this.formLeftPanelWidth; } set { this.formLeftPanelWidth = value; } }

        private int formTopLeftPanelHeight;
        public int FormTopLeftPanelHeight { get { return this.formTopLeftPanelHeight; } set { this.formTopLeftPanelHeight = value; } }

        private List<String> lastProjects;
        public List<String> LastProjects { get { return this.lastProjects; } set { this.lastProjects = value; } }

        /// <summary>
        /// The four task colours are kept as ARGB integers because XmlSerializer stores plain ints.
        /// Load fills them from Color.ToArgb, and Color.FromArgb turns them back into colours.
        /// </summary>
        private int doneTaskColor;
        public int DoneTaskColor { get { return this.doneTaskColor; } set { this.doneTaskColor = value; } }

        private int activeTaskColor;
        public int ActiveTaskColor { get { return this.activeTaskColor; } set { this.activeTaskColor = value; } }

        private int abortedTaskColor;
        public int AbortedTaskColor { get { return this.abortedTaskColor; } set { this.abortedTaskColor = value; } }

        private int defaultTaskColor;
        public int DefaultTaskColor { get { return this.defaultTaskColor; } set { this.defaultTaskColor = value; } }

        /// <summary>
        /// Enregistre la configuration courante.
        /// </summary>
        internal void Save() {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ProgramConfiguration));
            // File.Create replaces any existing configuration file, so the whole file is rewritten
            // from this instance each time.
            using (FileStream fs = File.Create(Program.AppPath + @"\configuration.xml")) {
                xmlSerializer.Serialize(fs, this);
            }
        }

        /// <summary>
        /// Charge la configuration du programme.
        /// </summary>
        /// <returns>La configuration du programme.</returns>
        internal static ProgramConfiguration Load() {
            ProgramConfiguration configuration = null;
            // Any exception in this block skips to the defaults below, whether from a missing
            // file, malformed XML or a failing property setter.
            try {
                XmlSerializer xmlDeserializer = new XmlSerializer(typeof(ProgramConfiguration));
                using (FileStream fs = File.Open(Program.AppPath + @"\configuration.xml", FileMode.Open)) {
                    configuration = (ProgramConfiguration)xmlDeserializer.Deserialize(fs);

                    // Sécurité
                    if (configuration.autoSaveInterval <= 0) {
                        configuration.autoSaveInterval = 1;
                    } else if (configuration.autoSaveInterval > 180) {
                        configuration.autoSaveInterval = 180;
                    }

                    // Returning inside the using still closes the stream before the caller gets
                    // the configuration.
                    return configuration;
                }
            } catch {}

            // Configuration par défaut.
            configuration = new ProgramConfiguration();
            // The window and panel geometry fields all start at -1 until a saved configuration
            // provides real values.
            configuration.formLocationX = -1;
            configuration.formLocationY = -1;
            configuration.formWidth = -1;
            configuration.formHeight = -1;
            configuration.formLeftPanelWidth = -1;
            configuration.formTopLeftPanelHeight = -1;
            configuration.reduceInTray = true;
            configuration.loadLastProjectOnLaunch = false;
            configuration.autoSaveEnabled = true;
            configuration.autoSaveInterval = 5;
            configuration.maximized = false;
            configuration.defaultTaskColor = Color.DarkSlateBlue.ToArgb();
            configuration.doneTaskColor = Color.Green.ToArgb();
            configuration.abortedTaskColor = Color.Red.ToArgb();
            configuration.activeTaskColor = Color.SaddleBrown.ToArgb();

            // With tryParents false, only a resource set for the exact current UI culture counts.
            // A machine on en-US with no en-US resources therefore gets fr-FR, even if a neutral
            // en set exists.
            if (Program.resourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, false) != null) {
                configuration.UICultureName = CultureInfo.CurrentUICulture.Name;
            } else {
                configuration.UICultureName = "fr-FR";
            }

            // The project list starts empty rather than null, so callers can add to it directly.
            configuration.lastProjects = new List<string>();
            return configuration;
        }
    }
}
