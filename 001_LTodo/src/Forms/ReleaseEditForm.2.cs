using System;
using System.Text;
using System.Windows.Forms;

using LTodo.Core;

namespace LTodo.Forms
{
    public partial class ReleaseEditForm : Form
    {
		#region Properties

		public String ReleaseCodeName
		{
			get { return this.tbReleaseCodeName.Text; }
		}

        public ReleaseVersion ReleaseVersion
        {
			// The update part is the free text of the combo, so it may be a value not in the list.
			get { return new ReleaseVersion((int)this.nmVersionMajor.Value, (int)this.nmVersionMinor.Value, this.nmVersionUpdate.Text); }
        }

		public String ReleaseDescription
		{
			get { return this.tbReleaseDescription.Text; }	
		}
		#endregion

		#region Constructors

		public ReleaseEditForm(ProjectRelease source)
		{
			// Required designer variable.
			InitializeComponent();
            
			// Load release informations
			if ((object)source != null)
			{
				this.tbReleaseCodeName.Text = source.CodeName;
				this.nmVersionMajor.Value = source.Version.Major;
				this.nmVersionMinor.Value = source.Version.Minor;
				// The first entry is selected before any saved update text replaces it.
				this.nmVersionUpdate.SelectedIndex = 0;
				this.tbReleaseDescription.Text = source.Description;

				if (source.Version.Update != string.Empty)
					this.nmVersionUpdate.Text = source.Version.Update;

				// Known update labels from the configuration are added without duplicates, only
				// when editing.
				foreach(String update in Program.configuration.LastUpdateVersions)
				{
					if(!this.nmVersionUpdate.Items.Contains(update))
						this.nmVersionUpdate.Items.Add(update);
				}
			}

			// Controls settings
			this.ControlBox = false;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			
			// Localize strings
			this.ReloadLocalizedStrings();
        }
        #endregion

		#region Methods

		private void ReloadLocalizedStrings()
		{
            // Mode comes from a "tag" field read by reflection; "edit" changes nothing.
            switch ((String)typeof(ReleaseEditForm).InvokeMember("tag", System.Reflection.BindingFlags.GetField, null, this, null))
            {
                case "new":
                    // Titres
                    this.Text = Program.resourceManager.GetString("Release.NewRelease.FormTitle");
                    this.gbInformations.Text = Program.resourceManager.GetString("Release.NewRelease.TabTitles.Informations");

                    this.btOk.Text = Program.resourceManager.GetString("Release.NewRelease.BtOk");
                    this.btCancel.Text = Program.resourceManager.GetString("Release.NewRelease.BtCancel");
                    break;

				case "edit":

					break;
            }

		}
        #endregion
    }
}
