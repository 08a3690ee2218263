namespace LTodo.Forms
{
    partial class ProjectArchiveForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectArchiveForm));
            this.cbProjectVersions = new System.Windows.Forms.CheckedListBox();
            this.lbProjectArchiveFormSubTitle = new System.Windows.Forms.Label();
            this.lbArchiveProjectNameTitle = new System.Windows.Forms.Label();
            this.tbArchiveProjectNameValue = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbProjectVersions
            // 
            this.cbProjectVersions.CheckOnClick = true;
            this.cbProjectVersions.FormattingEnabled = true;
            this.cbProjectVersions.Location = new System.Drawing.Point(12, 30);
            this.cbProjectVersions.Name = "cbProjectVersions";
            this.cbProjectVersions.Size = new System.Drawing.Size(472, 154);
            this.cbProjectVersions.TabIndex = 0;
            // 
            // lbProjectArchiveFormSubTitle
            // 
            this.lbProjectArchiveFormSubTitle.Location = new System.Drawing.Point(9, 9);
            this.lbProjectArchiveFormSubTitle.Name = "lbProjectArchiveFormSubTitle";
            this.lbProjectArchiveFormSubTitle.Size = new System.Drawing.Size(472, 18);
            this.lbProjectArchiveFormSubTitle.TabIndex = 4;
            this.lbProjectArchiveFormSubTitle.Text = "[ lbProjectArchiveForm_SubTitle ]";
            this.lbProjectArchiveFormSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbArchiveProjectNameTitle
            // 
            this.lbArchiveProjectNameTitle.AutoSize = true;
            this.lbArchiveProjectNameTitle.Location = new System.Drawing.Point(12, 202);
            this.lbArchiveProjectNameTitle.Name = "lbArchiveProjectNameTitle";
            this.lbArchiveProjectNameTitle.Size = new System.Drawing.Size(150, 13);
            this.lbArchiveProjectNameTitle.TabIndex = 5;
            this.lbArchiveProjectNameTitle.Text = "[ lbArchiveProjectName_Title ]";
            // 
            // tbArchiveProjectNameValue
            // 
            this.tbArchiveProjectNameValue.Location = new System.Drawing.Point(15, 218);
            this.tbArchiveProjectNameValue.Name = "tbArchiveProjectNameValue";
            this.tbArchiveProjectNameValue.Size = new System.Drawing.Size(469, 20);
            this.tbArchiveProjectNameValue.TabIndex = 6;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(349, 244);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(63, 22);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "[ Cancel ]";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(418, 244);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(63, 22);
            this.btOk.TabIndex = 8;
            this.btOk.Text = "[ Ok ]";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // ProjectArchiveForm
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(496, 271);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tbArchiveProjectNameValue);
            this.Controls.Add(this.lbArchiveProjectNameTitle);
            this.Controls.Add(this.lbProjectArchiveFormSubTitle);
            this.Controls.Add(this.cbProjectVersions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectArchiveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[ ProjectArchiveForm_title ]";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox cbProjectVersions;
        private System.Windows.Forms.Label lbProjectArchiveFormSubTitle;
        private System.Windows.Forms.Label lbArchiveProjectNameTitle;
        private System.Windows.Forms.TextBox tbArchiveProjectNameValue;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
    }
}
