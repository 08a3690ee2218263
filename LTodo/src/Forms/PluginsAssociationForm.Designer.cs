using System;
using System.Windows.Forms;

namespace LTodo.Forms {
    partial class PluginsAssociationForm {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The brushes, pen and fonts that DrawItem reuses go with the form.
            if (disposing)
                foreach (IDisposable drawingObject in new IDisposable[] { selectedItemBackgroundBrush, selectedItemBorderBrush, defaultBackgroundBrush, pluginNameBrush, pluginInformationsBrush, selectedItemBorderPen, pluginNameFont, pluginInformationsFont })
                    drawingObject.Dispose();
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.lsbChangeLogPluginsList = new System.Windows.Forms.ListBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsbChangeLogPluginsList
            // 
            this.lsbChangeLogPluginsList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lsbChangeLogPluginsList.FormattingEnabled = true;
            this.lsbChangeLogPluginsList.ItemHeight = 40;
            this.lsbChangeLogPluginsList.Location = new System.Drawing.Point(12, 10);
            this.lsbChangeLogPluginsList.Name = "lsbChangeLogPluginsList";
            this.lsbChangeLogPluginsList.Size = new System.Drawing.Size(439, 244);
            this.lsbChangeLogPluginsList.TabIndex = 0;
            this.lsbChangeLogPluginsList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lsbChangeLogPluginsList_DrawItem);
            this.lsbChangeLogPluginsList.SelectedIndexChanged += new System.EventHandler(this.lsbChangeLogPluginsList_SelectedIndexChanged);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(319, 260);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(63, 22);
            this.btCancel.TabIndex = 17;
            this.btCancel.Text = "[ Cancel ]";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(388, 260);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(63, 22);
            this.btOk.TabIndex = 18;
            this.btOk.Text = "[ Ok ]";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // PluginsAssociationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 289);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lsbChangeLogPluginsList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PluginsAssociationForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[ pluginsAssociationForm_Title ]";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PluginsAssociationForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private ListBox lsbChangeLogPluginsList;
        private Button btCancel;
        private Button btOk;
    }
}
