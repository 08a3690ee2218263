/*
 * Fills the plug-in list box with the loaded plug-ins that the current project does not use yet. A
 * plug-in counts as used when a configuration's Name equals the plug-in's ToString().
 * SelectedPlugin casts the chosen item back to IChangeLogPlugin.
 */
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
        public IChangeLogPlugin SelectedPlugin
        {
            get
            {   
                // Items are the IChangeLogPlugin instances added by LoadPluginsList, so the cast
                // holds. With no selection the property returns null.
                if(this.lsbChangeLogPluginsList.SelectedItem != null)
                    return (IChangeLogPlugin)this.lsbChangeLogPluginsList.SelectedItem;
                else
                    return null;
            }
        }
        #endregion
        
        #region Methods
        


        private void LoadPluginsList()
        {
            // Appends to whatever the list box already holds.
            foreach (KeyValuePair<String, IChangeLogPlugin> plugin in Program.ChangeLogPlugins)
            {
                Boolean pluginIsAlreadyUse = false;

                // On vérifie si le plugin est déjà associé au projet.
                if (Program.currentProject.UsedPlugins != null)
                {
                    foreach (PluginConfiguration config in Program.currentProject.UsedPlugins)
                    {
                        // String == compares ordinally and is case-sensitive, so names must match
                        // exactly.
                        if (config.Name == plugin.Value.ToString())
                        {
                            pluginIsAlreadyUse = true;
                            break;
                        }
                            
                    }

                    if(!pluginIsAlreadyUse)
                        this.lsbChangeLogPluginsList.Items.Add(plugin.Value);
                }
                else
                {
                    // A null UsedPlugins means the project uses no plug-in, so every plug-in is
                    // listed.
                    this.lsbChangeLogPluginsList.Items.Add(plugin.Value);
                }
               
            }
        }
        #endregion

    }
}
