using System;
using System.Text;
using System.Windows.Forms;

namespace LTodo.Forms
{
    public partial class TaskGroupEditForm : Form
    {
        #region Properties

		public String TaskGroupTitle
		{
			get { return this.tbTaskGroupTitle.Text; }
		}

		public String TaskGroupInternalDescription
		{
			get { return this.tbInternalDescription.Text; }
		}

		public String TaskGroupChangeLogDescription
		{
			get { return this.tbChangeLogDescription.Text; }
		}

		#endregion

		#region Constructors

		public TaskGroupEditForm(Core.TaskGroup source)
		{
			// Required designer variable.
			InitializeComponent();
            
			// Load TaskGroup's informations
			if (source != null)
			{
				this.tbTaskGroupTitle.Text = source.Title;
				this.tbInternalDescription.Text = source.Description;
				this.tbChangeLogDescription.Text = source.ChangeLogDescription;
			}
			else
			{
				// A new group needs a title before OK turns on.
				this.btOk.Enabled = false;
			}

            // Char limit
            this.tbChangeLogDescription.MaxLength = 250;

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
			// Only "new" mode sets localized titles; edit keeps the designer texts.
			switch ((String)typeof(TaskGroupEditForm).InvokeMember("tag", System.Reflection.BindingFlags.GetField, null, this, null))
			{
				case "new":
					// Titles
					this.Text = Program.resourceManager.GetString("TaskGroup.NewTaskGroup.FormTitle");
					this.gbInformations.Text = Program.resourceManager.GetString("TaskGroup.NewTaskGroup.TabTitles.Informations");

					this.btOk.Text = Program.resourceManager.GetString("TaskGroup.NewTaskGroup.BtOk");
					this.btCancel.Text = Program.resourceManager.GetString("TaskGroup.NewTaskGroup.BtCancel");
					break;

				case "edit":

					break;
			}
		}
        #endregion

		#region Events

		private void tbTaskGroupTitle_TextChanged(object sender, EventArgs e)
		{
			if (!String.IsNullOrEmpty(this.tbTaskGroupTitle.Text))
				this.btOk.Enabled = true;
			else
				this.btOk.Enabled = false;
		}

		#endregion
	}
}
