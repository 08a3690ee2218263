using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using LTodo.Core;

namespace LTodo.Forms
{
    public partial class PluginsAssociationForm : Form
    {

        #region Properties
        /// <summary>
        /// Null when nothing is selected; callers check before use.
        /// </summary>
        public IChangeLogPlugin SelectedPlugin
        {
            get
            {   
                if(this.lsbAvailablePlugins.SelectedItem != null)
                    return (IChangeLogPlugin)this.lsbAvailablePlugins.SelectedItem;
                else
                    return null;
            }
        }
        #endregion
        
        #region Constructors
        public PluginsAssociationForm()
        {
            InitializeComponent();
            LoadPluginsList();
            ReloadLocalizedStrings();

            // Gestion des polices
            this.lbName.Font = new Font(Program.PrivateFonts.Families[0], 8f, FontStyle.Regular);
            this.lbDevelopper.Font = new Font(Program.PrivateFonts.Families[0], 8f, FontStyle.Regular);
            this.lbAdditionalInformations.Font = new Font(Program.PrivateFonts.Families[0], 8f, FontStyle.Regular);
            this.lbConfigurationRequirement.Font = new Font(Program.PrivateFonts.Families[0], 8f, FontStyle.Regular);
            this.lbProjectPrerequirements.Font = new Font(Program.PrivateFonts.Families[0], 8f, FontStyle.Regular);
            this.lbAvailabilityTitle.Font = new Font(Program.PrivateFonts.Families[0], 8f, FontStyle.Regular);
            this.lbAvailabilityContent.Font = new Font(Program.PrivateFonts.Families[0], 8f, FontStyle.Regular);
        }
        #endregion
        #region Methods
        


        private void ReloadLocalizedStrings()
        {
            this.gbPluginDescription.Text = Program.resourceManager.GetString("PluginsAssociation.GroupBoxes.PluginDescription");
            this.lbName.Text = Program.resourceManager.GetString("PluginsAssociation.Messages.Name");
            this.lbDevelopper.Text = Program.resourceManager.GetString("PluginsAssociation.Messages.Developper");
            this.lbAdditionalInformations.Text = Program.resourceManager.GetString("PluginsAssociation.Messages.AdditionnalInformations");

            this.lbConfigurationRequirement.Text = Program.resourceManager.GetString("PluginsAssociation.Messages.ConfigurationRequirement");
            this.lbAvailabilityTitle.Text = Program.resourceManager.GetString("PluginsAssociation.Messages.Availability");
            // Valeur recupérable directement via l'instance du plugin.
            this.lbAvailabilityContent.Text = "";

            this.lbProjectPrerequirements.Text = Program.resourceManager.GetString("PluginsAssociation.Messages.ProjectPrequirements");

            this.btAssociatePlugin.Text = Program.resourceManager.GetString("PluginsAssociation.Buttons.AssociatePlugin");
            this.btCancel.Text = Program.resourceManager.GetString("PluginsAssociation.Buttons.Cancel");
        }

        private void LoadPluginsList()
        {
            // Each matching dll file repeats the scan over all loaded plugins, so with two dll
            // files each available plugin is listed twice.
            String[] pluginFiles = System.IO.Directory.GetFiles(System.Windows.Forms.Application.StartupPath, "*Formatter.dll");

            // Pour chaque dll trouvée
            foreach (String dllFile in pluginFiles)
            {
                foreach (KeyValuePair<String, IChangeLogPlugin> plugin in Program.ChangeLogPlugins)
                {
                    Boolean pluginIsAlreadyUse = false;

                    // On vérifie si le plugin est déjà associé au projet.
                    if (Program.currentProject.UsedPlugins != null)
                    {
                        foreach (PluginConfiguration config in Program.currentProject.UsedPlugins)
                        {
                            if (config.Name == ((Object)plugin.Value).ToString())
                            {
                                pluginIsAlreadyUse = true;
                                break;
                            }
                                
                        }

                        if(!pluginIsAlreadyUse)
                            this.lsbAvailablePlugins.Items.Add(plugin.Value);
                    }
                    else
                    {
                        this.lsbAvailablePlugins.Items.Add(plugin.Value);
                    }
                   
                }
            }
        }
        #endregion

        #region Events
        private void lsbAvailablePlugins_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SelectedPlugin != null)
            {
                // The developer shown is the Company attribute of the plugin assembly file.
                FileAssemblyInformations fileVersion = new FileAssemblyInformations(this.SelectedPlugin.GetType().Assembly.Location);

                this.lbPluginName.Text = this.SelectedPlugin.Name;
                this.lbDevelopperName.Text = fileVersion.Company;
                this.lbAdditionalInformationsContent.Text = this.SelectedPlugin.InformationLinks;

                this.lbAvailabilityContent.Text = this.SelectedPlugin.Availability;

                // "X" marks plugins that have a configuration form.
                if (this.SelectedPlugin.ConfigurationForm != null)
                    this.lbConfigurationRequirementFlag.Text = "X";
                else
                    this.lbConfigurationRequirementFlag.Text = "";
            }
        }

        #endregion


    }
}
