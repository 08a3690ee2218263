/*
 * Modal dialog that lets the user pick releases of the current project, name an archive project
 * and choose a .plt file to save it to. The constructor lists Program.currentProject's releases as
 * checkable items. btOk_Click checks the input, asks for a path, and only then fills
 * ArchiveReleases and ArchiveProjectFilePath and closes with OK. Callers should read the
 * properties only after ShowDialog returns OK.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace LTodo.Forms
{
    public partial class ProjectArchiveForm : System.Windows.Forms.Form
    {

        #region Properties
        /// <summary>
        /// Stays null until btOk_Click completes; it then holds the checked releases in list order.
        /// </summary>
        private LTodo.Core.ProjectRelease[] archiveProjectReleases;
        public LTodo.Core.ProjectRelease[] ArchiveReleases
        {
            get
            {
                return this.archiveProjectReleases;
            }
        }

        /// <summary>
        /// Read live from the text box, so it reflects whatever was typed even when the dialog was
        /// cancelled.
        /// </summary>
        public string ArchiveProjectName
        {
            get
            {
                return this.tbArchiveProjectNameValue.Text;
            }
        }

        /// <summary>
        /// Stays empty until a path is accepted in the save dialog.
        /// </summary>
        private string archiveProjectFilePath = string.Empty;
        public string ArchiveProjectFilePath
        {
            get
            {
                return this.archiveProjectFilePath;
            }
        }

        #endregion


        #region Constraction

        public ProjectArchiveForm()
        {
            this.InitializeComponent();

            // Each release of the current project becomes one item, in array order, and none
            // starts checked.
            for (int i = 0; i < Program.currentProject.Releases.Length; i++)
            {
                this.cbProjectVersions.Items.Add(Program.currentProject.Releases[i]);
            }

            this.Text = Program.resourceManager.GetString("ProjectArchiveForm.Title");
            this.lbProjectArchiveFormSubTitle.Text = Program.resourceManager.GetString("ProjectArchiveForm.SubTitle");
            this.lbArchiveProjectNameTitle.Text = Program.resourceManager.GetString("ProjectArchiveForm.ArchiveProjectNameTitle");

            this.btCancel.Text = Program.resourceManager.GetString("Button.Cancel");
            this.btOk.Text = Program.resourceManager.GetString("Button.OK");

        }

        #endregion


        #region Events

        private void btOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tbArchiveProjectNameValue.Text))
            {
                MessageBox.Show(
                    Program.resourceManager.GetString("ProjectArchiveForm.Errors.ProjectNameEmtpy"),
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            if (this.cbProjectVersions.CheckedItems.Count == 0)
            {
                MessageBox.Show(
                    Program.resourceManager.GetString("ProjectArchiveForm.Errors.ArchiveVersionsEmtpy"),
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Projets LTodo|*.plt";
                // If the save dialog is cancelled, nothing is stored and DialogResult stays unset,
                // so this form remains open for another try.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    this.archiveProjectFilePath = sfd.FileName;

                    // CheckedItems follows list order, so checking the fourth item and then the
                    // second yields [second, fourth].
                    this.archiveProjectReleases = new LTodo.Core.ProjectRelease[this.cbProjectVersions.CheckedItems.Count];
                    for (int i = 0; i < this.cbProjectVersions.CheckedItems.Count; i++)
                    {
                        this.archiveProjectReleases[i] = this.cbProjectVersions.CheckedItems[i] as LTodo.Core.ProjectRelease;
                    }

                    // btOk has no DialogResult of its own, so this assignment is what closes the
                    // modal form.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        #endregion


    }
}
