/*
 * Builds the About dialog. After the designer creates the controls, the credits group box takes
 * the product name, and the title, labels and OK button take localized strings.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace LTodo.Forms
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            gbCredits.Text = System.Windows.Forms.Application.ProductName;


			ReloadLocalizedStrings();
        }

		private void ReloadLocalizedStrings()
		{
            this.Text = Program.resourceManager.GetString("About.FormTitle");
			lbDevelopper.Text = Program.resourceManager.GetString("About.Developer");
			// The localized text is a format template, and its placeholder receives the product
			// version.
			lbVersion.Text = String.Format(Program.resourceManager.GetString("About.Version"), Application.ProductVersion);
			lbContributors.Text = Program.resourceManager.GetString("About.Contributors");
			btOk.Text = Program.resourceManager.GetString("About.Buttons.Ok");

		}
    }
}
