using System;
using System.Drawing;

using LTodo.Core;

namespace LTodo.Forms
{
	public partial class ProjectEditForm : System.Windows.Forms.Form
	{
		#region Properties

		public String ProjectName
		{
			get { return string.Format("{0}", tbProjectName.Text); }
		}

		public String ProjectBasePath
		{
			// Returns the same text as ProjectName.
			get { return string.Format("{0}", tbProjectName.Text); }
		}

		/// <summary>
		/// Checked plugins in list order; a first pass counts them to size the array.
		/// </summary>
		public IChangeLogPlugin[] PluginsToUse
		{
			get
			{
				int count = 0;

				for (int i = 0; i < lsbPlugins.Items.Count; i++)
				{
					if (lsbPlugins.GetItemCheckState(i) == System.Windows.Forms.CheckState.Checked)
						count = count + 1;
				}

				Core.IChangeLogPlugin[] plugins = new IChangeLogPlugin[count];
				count = 0;
				for (int i = 0; i < lsbPlugins.Items.Count; i++)
				{
					if (lsbPlugins.GetItemCheckState(i) == System.Windows.Forms.CheckState.Checked)
					{
						plugins[count] = (IChangeLogPlugin)lsbPlugins.Items[i];
						count = count + 1;
					}
				}

				return plugins;
			}
		}

		#endregion

		#region Constructors

		public ProjectEditForm(Project source)
		{
			// Required designer variable.
			InitializeComponent();

			// Load project informations
			if ((object)source != null)
			{
				this.tbProjectName.Text = source.Name;
			}

			// Load plugins informations
			foreach (System.Collections.Generic.KeyValuePair<String, IChangeLogPlugin> plugin in Program.ChangeLogPlugins)
			{
				if ((object)source != null)
				{
					PluginConfiguration[] usedPlugins = source.UsedPlugins;

					// Search if this plugin is a usedPlugin
					foreach (PluginConfiguration configuration in usedPlugins)
					{
						if (configuration.Name == plugin.Key)
							lsbPlugins.Items.Add(plugin.Value, true);
						else
						{
							lsbPlugins.Items.Add(plugin.Value);
						}
					}
				}
				else
				{
					lsbPlugins.Items.Add(plugin.Value);
				}
			}

			// Validation button
			if ((object)source == null)
				this.btOk.Enabled = false;

			// Load fonts
			this.lbSelectPluginsDescription.Font = new Font(Program.PrivateFonts.Families[0], 8f, FontStyle.Regular);
			this.ReloadLocalizedStrings();

			// Configuration parameters
			this.ControlBox = false;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Load strings to the correct localized resource.
		/// </summary>
		private void ReloadLocalizedStrings()
		{
			// Reads a field named "tag" by reflection to tell new from edit; only "new" sets the
			// titles.
			switch ((String)typeof(ProjectEditForm).InvokeMember("tag", System.Reflection.BindingFlags.GetField, null, this, null))
			{
				case "new":
					// Titles
					this.Text = Program.resourceManager.GetString("ProjectEdit.NewProject.FormTitle");
					this.gbGeneral.Text = Program.resourceManager.GetString("ProjectEdit.NewProject.TabTitles.General");
					this.gbSelectPlugins.Text = Program.resourceManager.GetString("ProjectEdit.NewProject.TabTitles.Plugins");

					this.btOk.Text = Program.resourceManager.GetString("ProjectEdit.NewProject.BtOk");
					this.btCancel.Text = Program.resourceManager.GetString("ProjectEdit.NewProject.BtCancel");
					break;

				case "edit":

					break;
			}
			this.lbSelectPluginsDescription.Text = Program.resourceManager.GetString("ProjectEdit.Informations.SelectPluginsDescription");
		}

		#endregion

		# region Events

		private void tbProjectName_TextChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.tbProjectName.Text))
				this.btOk.Enabled = true;
			else
				this.btOk.Enabled = false;
		}

		# endregion
	}
}
