using System;
using System.Windows.Forms;

namespace BasePlugins
{
	/// <summary>
	/// Cette classe est utilisée pour indiquer le chemin d'extraction (pour la classe TextChangeLogGenerator et PDFChangeLogGenerator).
	/// </summary>
	public partial class PathConfigurationForm : Form
	{
		/// <summary>
		/// Creates a new PathConfigurationForm.
		/// </summary>
		public PathConfigurationForm()
		{
			InitializeComponent();
		}

		private void btBrowse_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog fbd = new FolderBrowserDialog())
			{
				// The folder browser opens at whatever path is currently typed in the box.
				fbd.SelectedPath = tbOutputPathValue.Text;
				if (fbd.ShowDialog() == DialogResult.OK) tbOutputPathValue.Text = fbd.SelectedPath;
			}
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal dialog, so OK only closes it when a path is
			// typed. With an empty box the dialog stays open. Cancel closes it through the
			// button's own DialogResult.
			if(!String.IsNullOrEmpty(tbOutputPathValue.Text)) this.DialogResult = DialogResult.OK;
		}

		/// <summary>Gets or sets the output path.</summary>
		public string OutputPath { get { return tbOutputPathValue.Text; } set { tbOutputPathValue.Text = value; } }
	}
}
