namespace LTodo.Forms
{
    partial class AboutForm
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
            this.gbCredits = new System.Windows.Forms.GroupBox();
            this.lbDevelopper = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbContributors = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.gbCredits.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCredits
            // 
            this.gbCredits.Controls.Add(this.lbDevelopper);
            this.gbCredits.Controls.Add(this.lbVersion);
            this.gbCredits.Controls.Add(this.lbContributors);
            this.gbCredits.Location = new System.Drawing.Point(12, 12);
            this.gbCredits.Name = "gbCredits";
            this.gbCredits.Size = new System.Drawing.Size(296, 118);
            this.gbCredits.TabIndex = 0;
            this.gbCredits.TabStop = false;
            this.gbCredits.Text = "[ gbCredits_Title ]";
            // 
            // lbDevelopper
            // 
            this.lbDevelopper.Location = new System.Drawing.Point(9, 20);
            this.lbDevelopper.Name = "lbDevelopper";
            this.lbDevelopper.Size = new System.Drawing.Size(278, 18);
            this.lbDevelopper.TabIndex = 0;
            this.lbDevelopper.Text = "[ lbDevelopper ]";
            // 
            // lbVersion
            // 
            this.lbVersion.Location = new System.Drawing.Point(9, 42);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(278, 18);
            this.lbVersion.TabIndex = 1;
            this.lbVersion.Text = "[ lbVersion ]";
            // 
            // lbContributors
            // 
            this.lbContributors.Location = new System.Drawing.Point(9, 64);
            this.lbContributors.Name = "lbContributors";
            this.lbContributors.Size = new System.Drawing.Size(278, 44);
            this.lbContributors.TabIndex = 2;
            this.lbContributors.Text = "[ lbContributors ]";
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(245, 136);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(63, 22);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "[ Ok ]";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btOk;
            this.ClientSize = new System.Drawing.Size(320, 167);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.gbCredits);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[ AboutForm_Title ]";
            this.gbCredits.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbCredits;
        private System.Windows.Forms.Label lbDevelopper;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbContributors;
        private System.Windows.Forms.Button btOk;
    }
}
