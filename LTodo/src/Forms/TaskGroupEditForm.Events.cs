/*
 * Enables btOk only while the title box holds text, so an untitled task group cannot be confirmed.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace LTodo.Forms
{
    public partial class TaskGroupEditForm : Form
    {
		#region Events

		private void tbTaskGroupTitle_TextChanged(object sender, EventArgs e)
		{
			if (!String.IsNullOrEmpty(this.tbTaskGroupNameValue.Text))
				this.btOk.Enabled = true;
			else
				this.btOk.Enabled = false;
		}

		#endregion
	}
}
