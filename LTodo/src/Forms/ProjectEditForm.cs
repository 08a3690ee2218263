using System;
using System.Windows.Forms;
using LTodo.Core;

namespace LTodo.Forms {
    /// <summary>
    /// Boite de dialogue permettant de créer ou de modifier un projet.
    /// </summary>
    public partial class ProjectEditForm : Form {
        /// <summary>
        /// Running count of checked plugin boxes, kept in step by pluginCheckBox_CheckedChanged and
        /// used to size pluginsToUse.
        /// </summary>
        private int pluginsToUseCount;
        /// <summary>
        /// Stays null until OK is accepted with a non-empty name.
        /// </summary>
        private IChangeLogPlugin[] pluginsToUse;

        /// <summary>
        /// Le nom du projet.
        /// </summary>
        public String ProjectName { get { return this.tbProjectNameValue.Text; } }

        /// <summary>
        /// Les plugins à utiliser sur le projet.
        /// </summary>
        public IChangeLogPlugin[] PluginsToUse { get { return this.pluginsToUse; } }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ProjectEditForm"/>.
        /// </summary>
        /// <param name="source">Le projet source.</param>
        public ProjectEditForm(Project source) {
            InitializeComponent();

            this.lbProjectNameTitle.Text = Program.resourceManager.GetString("ProjectEditForm.ProjectNameTitle");
            this.grpPluginsSelection.Text = Program.resourceManager.GetString("ProjectEditForm.ProjectPlugins");
            this.btCancel.Text = Program.resourceManager.GetString("Button.Cancel");
            this.btOk.Text = Program.resourceManager.GetString("Button.OK");

            // A null source means creating a project; otherwise the name box is prefilled and the
            // boxes of the plugins the project uses are pre-checked below.
            if (source == null) {
                this.Text = Program.resourceManager.GetString("ProjectEditForm.Title.Create");
            } else {
                this.Text = Program.resourceManager.GetString("ProjectEditForm.Title.Edit");
                tbProjectNameValue.Text = source.Name;
            }

            // Chargements des plugins.
            CheckBox pluginCheckBox;
            // The panel holds one CheckBox per plugin, each carrying its plugin in Tag; btOk_Click
            // casts every child of the panel to CheckBox and relies on this.
            foreach (IChangeLogPlugin plugin in Program.ChangeLogPlugins.Values) {
                pluginCheckBox = new CheckBox();
                pluginCheckBox.Text = plugin.Name;
                pluginCheckBox.AutoSize = true;
                pluginCheckBox.Tag = plugin;
                pluginCheckBox.CheckedChanged += new EventHandler(pluginCheckBox_CheckedChanged);
                // Search if this plugin is a usedPlugin
                // (after the handler is attached, so that pluginsToUseCount counts the box).
                if (source != null)
                    pluginCheckBox.Checked = source.UsePlugin(plugin.ToString());
                flpPluginsSelectionContent.Controls.Add(pluginCheckBox);
            }

            // Configuration parameters
            this.ControlBox = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        }

        /// <summary>
        /// Méthode appelée lorsqu'un plugin est activé / désactivé.
        /// Gère le nombre de plugins sélectionnés pour le projet.
        /// </summary>
        /// <param name="sender">L'objet envoyant l'évènement.</param>
        /// <param name="e">Les données associés à l'évènement.</param>
        private void pluginCheckBox_CheckedChanged(object sender, EventArgs e) {
            if (((CheckBox)sender).Checked) {
                // Each toggle changes the count by one, so after checking A and B, then unchecking
                // A, the count is 1.
                this.pluginsToUseCount++;
            } else {
                this.pluginsToUseCount--;
            }
        }

        /// <summary>
        /// Méthode appelée lorsque l'utilisateur valide sa demande de création ou d'édition
        /// d'un projet. Cette méthode va analyser les informations contenu dans le formulaire.
        /// </summary>
        /// <param name="sender">L'objet envoyant l'évènement.</param>
        /// <param name="e">Les données associés à l'évènement.</param>
        private void btOk_Click(object sender, EventArgs e) {
            // On contrôle que l'utilisateur a bien entré un nom de projet.
            if (String.IsNullOrEmpty(tbProjectNameValue.Text)) {
                MessageBox.Show(Program.resourceManager.GetString("ProjectEditForm.Errors.ProjectNameEmtpy"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning without setting DialogResult keeps the dialog open, since btOk has no
                // DialogResult of its own.
                return;
            }

            // On affecte chaque plugin sélectionné dans une liste.
            int index = 0;
            // The array is sized from the running count, so its length equals the number of
            // checked boxes and the loop fills every slot in panel order.
            this.pluginsToUse = new IChangeLogPlugin[this.pluginsToUseCount];
            for (int i = 0; i < flpPluginsSelectionContent.Controls.Count; i++) {
                if (((CheckBox)flpPluginsSelectionContent.Controls[i]).Checked) {
                    this.pluginsToUse[index] = (IChangeLogPlugin)flpPluginsSelectionContent.Controls[i].Tag;
                    index++;
                }
            }

            DialogResult = DialogResult.OK;
        }
    }
}
