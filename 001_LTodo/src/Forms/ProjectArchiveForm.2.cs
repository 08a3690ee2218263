using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using LTodo.Core;

namespace LTodo.Forms
{
    public partial class ProjectArchiveForm : Form
    {
		#region Attributes

		/// <summary>
		/// Ref to the archived releases array. Will be created when the win32API return true.
		/// </summary>
		private ProjectRelease[] archiveReleases;

		/// <summary>
		/// The path of the project file where will be saved the archive's informations
		/// </summary>
		private String archiveProjectFilePath;

		/// <summary>
		/// The name of the file it will be created. With its extension.
		/// </summary>
		private String archiveProjectName;

		# endregion

		#region Properties

		/// <summary>
		/// Ref to the archived releases array. Will be created when the win32API return true.
		/// </summary>
		public ProjectRelease[] ArchiveReleases
		{
			get
			{
				return this.archiveReleases;
			}
		}

		/// <summary>
		/// The path of the project file where will be saved the archive's informations
		/// </summary>
		public String ArchiveProjectFilePath
		{
			get
			{
				return this.archiveProjectFilePath;
			}
		}

		/// <summary>
		/// The name of the file it will be created. With its extension.
		/// </summary>
		public String ArchiveProjectName
		{
			get
			{
				return this.archiveProjectName;
			}
		}

		# endregion

		#region Constructors

        public ProjectArchiveForm()
        {
            InitializeComponent();

			// Load informations
			String[] releases = Program.currentProject.GetArchivableReleases();
			for (int i = 0; i < releases.Length; i++)
			{
				this.clbReleaseList.Items.Add(String.Format(Program.resourceManager.GetString("ProjectArchive.Informations.ListItemMask"), releases[i]), false);
			}

			// The archive file name is the project name plus ".pla".
			this.archiveProjectName = Program.currentProject.Name + ".pla";

			this.btValidation.Enabled = false;

			ReloadLocalizedStrings();
        }

        #endregion

		#region Methods

		private void ReloadLocalizedStrings()
		{
			// Titles
			this.Text = Program.resourceManager.GetString("ProjectArchive.FormTitle");
			this.gbReleaseSelection.Text = Program.resourceManager.GetString("ProjectArchive.TabTitles.ReleaseSelection");

			this.btValidation.Text = Program.resourceManager.GetString("ProjectArchive.Buttons.Valid");
			this.btCancel.Text = Program.resourceManager.GetString("ProjectArchive.Buttons.Cancel");
		}

		# endregion


		#region Events
		private void clbReleaseList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// OK is enabled only while at least one release is checked.
			if (this.clbReleaseList.CheckedItems.Count > 0)
				this.btValidation.Enabled = true;
			else
				this.btValidation.Enabled = false;
		}

		private void btValidation_Click(object sender, EventArgs e)
		{
			String[] archivableReleases = Program.currentProject.GetArchivableReleases();
			String[] archivableReleasesList = new String[this.clbReleaseList.CheckedItems.Count];
			
			// On extrait les <string version
			for (int i = 0; i < this.clbReleaseList.CheckedItems.Count; i++)
			{
				// La ligne est du style (<string version> <release code name>)
				String fullLine = (String)this.clbReleaseList.CheckedItems[i];

				// Items look like "<version> (<code name>)"; the version is the text before the
				// space preceding "(". Example: "1.2 (Alpha)" gives "1.2".
				int codeNameIndex = fullLine.IndexOf('(');
				if (codeNameIndex != -1)
					archivableReleasesList[i] = fullLine.Substring(0, codeNameIndex - 1);
				else
					archivableReleasesList[i] = fullLine.Substring(0);				
			}

			// On recupère les ProjectRelease coresspondantes aux <string version
			List<ProjectRelease> archiveReleasesList = new List<ProjectRelease>();
			for (int i = 0; i < archivableReleases.Length; i++)
			{
				for (int j = 0; j < archivableReleasesList.Length; j++)
				{
					// Only checked versions found among the archivable ones are kept.
					if (archivableReleases[i] == archivableReleasesList[j])
						archiveReleasesList.Add(Program.currentProject.GetReleaseByVersion(archivableReleases[i]));
				}
			}

			// On assigne la template dans un tableau après l'avoir trié par ordre croissant de version.
			archiveReleasesList.Sort();
			this.archiveReleases = archiveReleasesList.ToArray();
		}
		#endregion
    }
}
