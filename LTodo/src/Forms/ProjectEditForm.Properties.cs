/*
 * ProjectBasePath returns the text of tbProjectNameValue, and the handler enables btOk only while
 * that text is non-empty.
 */
using System;
using System.Drawing;

using LTodo.Core;

namespace LTodo.Forms
{
	public partial class ProjectEditForm : System.Windows.Forms.Form
	{
		#region Properties

		public String ProjectBasePath
		{
			get { return tbProjectNameValue.Text; }
		}

		#endregion

		# region Events

		private void tbProjectName_TextChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.tbProjectNameValue.Text))
				this.btOk.Enabled = true;
			else
				this.btOk.Enabled = false;
		}

		# endregion
	}
}
