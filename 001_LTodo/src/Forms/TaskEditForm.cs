using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using LTodo.Core;
using System.Drawing;

namespace LTodo.Forms
{
    public partial class TaskEditForm : Form
    {
        #region Properties

        public String TaskName
		{
			get { return this.tbTaskName.Text; }
		}

        /// <summary>
        /// Description of a task or a task's file created.
        /// </summary>
		public String TaskDescription
		{
			get { return this.tbDescription.Text; }
		}

        /// <summary>
        /// Description on resume of task for "changeLog.txt" file.
        /// </summary>
        public String TaskChangeLogDescription
        {
            get { return this.tbChangeLogDescription.Text; }
        }

		public TaskType TaskType
		{
			// Index 0 is New and anything else is Fix; the item order set in the constructor must
			// match.
			get { return (this.cmbTaskType.SelectedIndex == 0) ? TaskType.New : TaskType.Fix; }
		}

		#endregion

		#region Constructors

		public TaskEditForm(Task source)
		{
			// Required designer variable.
			InitializeComponent();

          
			this.cmbTaskType.Items.Add(Program.resourceManager.GetString("Task.Types.New"));
			this.cmbTaskType.Items.Add(Program.resourceManager.GetString("Task.Types.Fix"));
			// Defaults to New until an existing task sets its type.
			this.cmbTaskType.SelectedIndex = 0;

			// Load TaskGroup's informations
			if (source != null)
			{
				this.tbTaskName.Text = source.Title;
				this.tbDescription.Text = source.Description;
                this.tbChangeLogDescription.Text = source.ChangeLogDescription;

				this.cmbTaskType.SelectedIndex = source.Type == TaskType.New ? 0 : 1;
			}
			else
			{
				// A new task needs a name before OK turns on.
				this.btOk.Enabled = false;
			}

            // Char limit
            this.tbChangeLogDescription.MaxLength = 250;

			// Font settings
			this.lbTaskTypeDescription.Font = new Font(Program.PrivateFonts.Families[0], 8f, FontStyle.Regular);
			this.lbTaskTypeComboBox.Font = new Font(Program.PrivateFonts.Families[0], 9f, FontStyle.Regular);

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
			// Mode comes from a "tag" field read by reflection; edit mode keeps the designer
			// texts.
			switch ((String)typeof(TaskEditForm).InvokeMember("tag", System.Reflection.BindingFlags.GetField, null, this, null))
			{
				case "new":
					// Titles
					this.Text = Program.resourceManager.GetString("Task.NewTask.FormTitle");
					this.gbInformations.Text = Program.resourceManager.GetString("Task.NewTask.TabTitles.Informations");

					this.btOk.Text = Program.resourceManager.GetString("Task.NewTask.BtOk");
					this.btCancel.Text = Program.resourceManager.GetString("Task.NewTask.BtCancel");
					break;

				case "edit":

					break;
			}

			// Task type informations
			this.lbTaskTypeDescription.Text = Program.resourceManager.GetString("Task.Informations.TaskTypeDescription");
		}
        #endregion

		# region Events

        private void tbTaskName_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.tbTaskName.Text))
                this.btOk.Enabled = true;
            else
                this.btOk.Enabled = false;
        }

		#endregion
	}
}
