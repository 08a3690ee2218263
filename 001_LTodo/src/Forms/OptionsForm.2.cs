using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using LTodo.Core;
using System.Globalization;

namespace LTodo.Forms
{
    public partial class OptionsForm : Form
    {
        #region Properties

		public Color AbortedTaskColor
		{
			get
			{
				return this.abortedTaskColor.Color;
			}
		}

		public Color ActiveTaskColor
		{
			get
			{
				return this.activeTaskColor.Color;
			}
		}

		public Color DefaultTaskColor
		{
			get
			{
				return this.defaultTaskColor.Color;
			}
		}

		public Color DoneTaskColor
		{
			get
			{
				return this.doneTaskColor.Color;
			}
		}

        public CultureInfo SelectedCulture
        {
			get
			{
				return (CultureInfo)this.cbLanguageSelection.SelectedItem;
			}
        }

		public Boolean MinimizeInTray
		{
			get
			{
				return this.cbMinimizeInTray.Checked;
			}
		}

		public Boolean LoadLastProjectOnLaunch
		{
			get
			{
				return this.cbLastProjectOnLaunch.Checked;
			}
		}

		public Boolean AutoSaveEnabled
		{
			get
			{
				return this.cbAutoSaveEnabled.Checked;
			}
		}

		public int AutoSaveInterval
		{
			get
			{
				// NumericUpDown value is truncated to whole minutes.
				return (int)this.cbAutoSaveInterval.Value;
			}
		}
        #endregion

        #region Constructor

        /// <summary>
        /// Options are read from the configuration; the caller writes them back only on OK.
        /// </summary>
        public OptionsForm()
        {
            InitializeComponent();

			// Load values options
			CultureInfo[] resourceUICultures = Program.GetLocalizedCultures();

			// Only cultures from GetLocalizedCultures are offered; when the saved culture is not
			// among them nothing is preselected and SelectedCulture returns null.
			for (int i = 0; i < resourceUICultures.Length; i++)
			{
				this.cbLanguageSelection.Items.Add(resourceUICultures[i]);

				if (Program.Configuration.UICulture.Equals(resourceUICultures[i]))
					this.cbLanguageSelection.SelectedItem = resourceUICultures[i];
			}

			this.cbMinimizeInTray.Checked = Program.Configuration.ReduceInTray;
			this.cbLastProjectOnLaunch.Checked = Program.Configuration.LoadLastProjectOnLaunch;
			this.cbAutoSaveEnabled.Checked = Program.Configuration.AutoSaveEnabled;
			this.cbAutoSaveInterval.Value = Program.configuration.AutoSaveInterval;

			// Task colors
			this.defaultTaskColor.Color = Color.FromArgb(Program.Configuration.DefaultTaskColor);
			this.doneTaskColor.Color = Color.FromArgb(Program.Configuration.DoneTaskColor);
			this.abortedTaskColor.Color = Color.FromArgb(Program.Configuration.AbortedTaskColor);
			this.activeTaskColor.Color = Color.FromArgb(Program.Configuration.ActiveTaskColor);

			// Localization
			ReloadLocalizedStrings();

			this.gbAbout.Text = System.Windows.Forms.Application.ProductVersion;

			this.lbSelectTaskColorsDescription.Font = new Font(Program.PrivateFonts.Families[0], 8f, FontStyle.Regular);
			this.lbDefaultTaskColor.Font = new Font(Program.PrivateFonts.Families[0], 9f, FontStyle.Regular);
			this.lbDoneTaskColor.Font = new Font(Program.PrivateFonts.Families[0], 9f, FontStyle.Regular);
			this.lbAbortedTaskColor.Font = new Font(Program.PrivateFonts.Families[0], 9f, FontStyle.Regular);
			this.lbActiveTaskColor.Font = new Font(Program.PrivateFonts.Families[0], 9f, FontStyle.Regular);
        }

        #endregion

        #region Methods private

        private void ReloadLocalizedStrings()
		{
			this.Text = Program.resourceManager.GetString("Options.FormTitle");
			// Tab pages are referred to by position, so the designer order Main, Customization,
			// About must stay.
			this.tbMain.TabPages[0].Text = Program.resourceManager.GetString("Options.TabPages.Main");
			this.tbMain.TabPages[1].Text = Program.resourceManager.GetString("Options.TabPages.Customization");
			this.tbMain.TabPages[2].Text = Program.resourceManager.GetString("Options.TabPages.About");

			this.gbLanguages.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.Languages");
			this.gbTrayIcon.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.TrayIcon");
            this.gbLastProject.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.LastProject");
            this.gbAutoSave.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.AutoSave");
			this.lbMinimizeInTrayDescription.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.TrayIcon.Description");
			this.cbMinimizeInTray.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.TrayIcon.Message");
			this.lbLastProjectDescription.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.LastProject.Description");
			this.cbLastProjectOnLaunch.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.LastProject.Message");
			this.lbAutoSaveDescription.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.AutoSave.Description");
			this.cbAutoSaveEnabled.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.AutoSave.Message");
			this.lbAutoSaveInterval.Text = Program.resourceManager.GetString("Options.TabPages.Main.GroupBoxes.AutoSave.IntervalMessage");
            

			this.gbColors.Text = Program.resourceManager.GetString("Options.TabPages.Customization.GroupBoxes.Colors");
			this.lbSelectTaskColorsDescription.Text = Program.resourceManager.GetString("Options.TabPages.Customization.GroupBoxes.Colors.Description");
			this.lbDefaultTaskColor.Text = Program.resourceManager.GetString("Options.TabPages.Customization.GroupBoxes.Colors.Default");
			this.lbDoneTaskColor.Text = Program.resourceManager.GetString("Options.TabPages.Customization.GroupBoxes.Colors.Done");
			this.lbAbortedTaskColor.Text = Program.resourceManager.GetString("Options.TabPages.Customization.GroupBoxes.Colors.Aborted");
			this.lbActiveTaskColor.Text = Program.resourceManager.GetString("Options.TabPages.Customization.GroupBoxes.Colors.Active");

			// Validation buttons
			this.btOk.Text = Program.resourceManager.GetString("Options.Buttons.Ok");
			this.btCancel.Text = Program.resourceManager.GetString("Options.Buttons.Cancel");
		}

		#endregion
	}
}
