/*
 * Gives the caller the task dialog's input as plain values once it closes, and keeps btOk disabled
 * while the task name is empty. Apart from that check, the values are returned as typed.
 */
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
			get { return this.tbTaskNameValue.Text; }
		}

        /// <summary>
        /// Description of a task or a task's file created.
        /// </summary>
		public String TaskDescription
		{
			get { return this.tbTaskDescriptionValue.Text; }
		}

        /// <summary>
        /// Description on resume of task for "changeLog.txt" file.
        /// </summary>
        public String TaskChangeLogDescription
        {
            get { return this.tbTaskChangeLogDescriptionValue.Text; }
        }

		public TaskType TaskType
		{
			// Index 0 maps to New. Any other index, including -1 when nothing is selected, maps to
			// Fix.
			get { return (this.cmbTaskTypeValue.SelectedIndex == 0) ? TaskType.New : TaskType.Fix; }
		}

		#endregion

		# region Events

        private void tbTaskName_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.tbTaskNameValue.Text))
                this.btOk.Enabled = true;
            else
                this.btOk.Enabled = false;
        }

		#endregion
	}
}
