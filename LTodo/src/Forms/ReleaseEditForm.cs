/*
 * Modal dialog for creating or editing one project release: its code name, a three-part version
 * and a multi-line description. Passing null to the constructor opens it in create mode with empty
 * fields. Passing a release fills the fields from it. Key filtering keeps the version boxes to
 * digits, and btOk_Click re-checks each part before closing with OK. After that the caller reads
 * ReleaseCodeName, ReleaseVersion and ReleaseDescription.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;


namespace LTodo.Forms
{
    public partial class ReleaseEditForm : Form
    {

        #region IO properties

        public string ReleaseCodeName
        {
            get
            {
                return this.tbReleaseCodeNameValue.Text;
            }
        }

        /// <summary>
        /// Builds Version(major, minor, build) with no revision part; for example, boxes "2", "0"
        /// and "15" give 2.0.15.
        /// </summary>
        public Version ReleaseVersion
        {
            get
            {
                // btOk_Click lets OK through only when each part is digits that fit an int.
                return new Version(
                    int.Parse(this.tbReleaseVersionMajorValue.Text),
                    int.Parse(this.tbReleaseVersionMinorValue.Text),
                    int.Parse(this.tbReleaseVersionBuildValue.Text));
            }
        }

        /// <summary>
        /// After a successful OK this holds "\n" line breaks, because btOk_Click converts them back
        /// from the TextBox's "\r\n".
        /// </summary>
        public string ReleaseDescription
        {
            get
            {
                return this.tbReleaseDescriptionValue.Text;
            }
        }

        #endregion


        #region Constraction

        public ReleaseEditForm(Core.ProjectRelease source)
        {

            this.InitializeComponent();

            // Controls settings
            this.ControlBox = false;
            // Hiding the title-bar buttons leaves OK and Cancel as the visible ways to close;
            // Escape also maps to btCancel through CancelButton.
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            this.lbReleaseCodeNameTitle.Text = Program.resourceManager.GetString("ReleaseEditForm.ReleaseCodeNameTitle");
            this.lbReleaseVersionTitle.Text = Program.resourceManager.GetString("ReleaseEditForm.ReleaseVersionTitle");
            this.lbReleaseDescription.Text = Program.resourceManager.GetString("ReleaseEditForm.ReleaseDescriptionTitle");

            this.btCancel.Text = Program.resourceManager.GetString("Button.Cancel");
            this.btOk.Text = Program.resourceManager.GetString("Button.OK");

            if (source != null)
            {
                this.Text = Program.resourceManager.GetString("ReleaseEditForm.Title.Edit");

                this.tbReleaseCodeNameValue.Text = source.CodeName;
                this.tbReleaseVersionMajorValue.Text = source.Version.Major.ToString();
                this.tbReleaseVersionMinorValue.Text = source.Version.Minor.ToString();
                this.tbReleaseVersionBuildValue.Text = source.Version.Build.ToString();
                // Descriptions are kept with "\n" breaks, and the multi-line TextBox needs "\r\n"
                // to show them as separate lines.
                this.tbReleaseDescriptionValue.Text = source.Description.Replace("\n", "\r\n");
            }
            else
            {
                // Create mode leaves every box empty, so OK is refused until each version box
                // holds a number.
                this.Text = Program.resourceManager.GetString("ReleaseEditForm.Title.Create");
            }

        }

        #endregion


        #region Events

        private void btOk_Click(object sender, EventArgs e)
        {
            // Each version part is checked on its own; a part that is empty, or pasted text that
            // is not digits fitting an int, would make ReleaseVersion throw when parsed.
            int part;
            // NumberStyles.None accepts only plain digits: "12" passes, while "", " 12", "-1" and
            // "3000000000" (past int.MaxValue) fail. All three parts share one error message.
            if (!int.TryParse(this.tbReleaseVersionMajorValue.Text, System.Globalization.NumberStyles.None, null, out part))
            {
                MessageBox.Show(
                    Program.resourceManager.GetString("ReleaseEditForm.Errors.ReleaseVersionEmpty"),
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            if (!int.TryParse(this.tbReleaseVersionMinorValue.Text, System.Globalization.NumberStyles.None, null, out part))
            {
                MessageBox.Show(
                    Program.resourceManager.GetString("ReleaseEditForm.Errors.ReleaseVersionEmpty"),
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            if (!int.TryParse(this.tbReleaseVersionBuildValue.Text, System.Globalization.NumberStyles.None, null, out part))
            {
                MessageBox.Show(
                    Program.resourceManager.GetString("ReleaseEditForm.Errors.ReleaseVersionEmpty"),
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // This runs only once the version is valid, so a refused click leaves the shown "\r\n"
            // text as it is. It turns the display breaks back into the "\n" form the constructor
            // expects.
            this.tbReleaseDescriptionValue.Text = this.tbReleaseDescriptionValue.Text.Replace("\r\n", "\n");

            // The OK button has no DialogResult of its own, so setting it here closes the modal
            // form.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shared by the three version boxes: digits and backspace pass, '.' moves focus
        /// to the next box, and all else is dropped.
        /// </summary>
        private void VersionTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)Keys.Back is the backspace character '\b', so deleting still works in these
            // boxes.
            if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '.')
            {
                // Moves forward through tab stops with wrap-around. Typing "1.4.2" therefore fills
                // major, minor and build in turn (TabIndex 1, 2, 3), and a '.' in the build box
                // moves to the code name box (TabIndex 4).
                this.SelectNextControl((Control)sender, true, true, true, true);
                // Marking the '.' handled keeps it out of the box.
                e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }

        }

        #endregion


    }

}
