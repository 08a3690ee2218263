using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LTodo.Forms {
    partial class ProjectEditForm {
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
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectEditForm));
            this.lbProjectNameTitle = new System.Windows.Forms.Label();
            this.tbProjectNameValue = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.grpPluginsSelection = new System.Windows.Forms.GroupBox();
            this.flpPluginsSelectionContent = new System.Windows.Forms.FlowLayoutPanel();
            this.grpPluginsSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbProjectNameTitle
            // 
            this.lbProjectNameTitle.AutoSize = true;
            this.lbProjectNameTitle.Location = new System.Drawing.Point(12, 9);
            this.lbProjectNameTitle.Name = "lbProjectNameTitle";
            this.lbProjectNameTitle.Size = new System.Drawing.Size(106, 13);
            this.lbProjectNameTitle.TabIndex = 0;
            this.lbProjectNameTitle.Text = "[ ProjectName_Title ]";
            // 
            // tbProjectNameValue
            // 
            this.tbProjectNameValue.Location = new System.Drawing.Point(15, 25);
            this.tbProjectNameValue.Name = "tbProjectNameValue";
            this.tbProjectNameValue.Size = new System.Drawing.Size(286, 20);
            this.tbProjectNameValue.TabIndex = 1;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(169, 222);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(63, 22);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "[ Cancel ]";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(238, 222);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(63, 22);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "[ Ok ]";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // grpPluginsSelection
            // 
            this.grpPluginsSelection.Controls.Add(this.flpPluginsSelectionContent);
            this.grpPluginsSelection.Location = new System.Drawing.Point(15, 51);
            this.grpPluginsSelection.Name = "grpPluginsSelection";
            this.grpPluginsSelection.Size = new System.Drawing.Size(286, 165);
            this.grpPluginsSelection.TabIndex = 5;
            this.grpPluginsSelection.TabStop = false;
            this.grpPluginsSelection.Text = "[ grpPluginsSelection_Title ]";
            // 
            // flpPluginsSelectionContent
            // 
            this.flpPluginsSelectionContent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpPluginsSelectionContent.Location = new System.Drawing.Point(6, 19);
            this.flpPluginsSelectionContent.Name = "flpPluginsSelectionContent";
            this.flpPluginsSelectionContent.Size = new System.Drawing.Size(274, 140);
            this.flpPluginsSelectionContent.TabIndex = 0;
            // 
            // ProjectEditForm
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(322, 253);
            this.Controls.Add(this.grpPluginsSelection);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tbProjectNameValue);
            this.Controls.Add(this.lbProjectNameTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "[ ProjectEditForm_Title ]";
            this.grpPluginsSelection.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lbProjectNameTitle;
        private TextBox tbProjectNameValue;
        private Button btCancel;
        private Button btOk;
        private GroupBox grpPluginsSelection;
        private FlowLayoutPanel flpPluginsSelectionContent;
    }
}
