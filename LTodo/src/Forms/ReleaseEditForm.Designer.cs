namespace LTodo.Forms
{
    partial class ReleaseEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReleaseEditForm));
            this.lbReleaseCodeNameTitle = new System.Windows.Forms.Label();
            this.tbReleaseCodeNameValue = new System.Windows.Forms.TextBox();
            this.lbReleaseVersionTitle = new System.Windows.Forms.Label();
            this.tbReleaseVersionMajorValue = new System.Windows.Forms.TextBox();
            this.lbReleaseDescription = new System.Windows.Forms.Label();
            this.tbReleaseDescriptionValue = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.tbReleaseVersionBuildValue = new System.Windows.Forms.TextBox();
            this.tbReleaseVersionMinorValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbReleaseCodeNameTitle
            // 
            this.lbReleaseCodeNameTitle.AutoSize = true;
            this.lbReleaseCodeNameTitle.Location = new System.Drawing.Point(13, 61);
            this.lbReleaseCodeNameTitle.Name = "lbReleaseCodeNameTitle";
            this.lbReleaseCodeNameTitle.Size = new System.Drawing.Size(137, 13);
            this.lbReleaseCodeNameTitle.TabIndex = 0;
            this.lbReleaseCodeNameTitle.Text = "[ ReleaseCodeName_Title ]";
            // 
            // tbReleaseCodeNameValue
            // 
            this.tbReleaseCodeNameValue.Location = new System.Drawing.Point(16, 77);
            this.tbReleaseCodeNameValue.Name = "tbReleaseCodeNameValue";
            this.tbReleaseCodeNameValue.Size = new System.Drawing.Size(344, 21);
            this.tbReleaseCodeNameValue.TabIndex = 4;
            // 
            // lbReleaseVersionTitle
            // 
            this.lbReleaseVersionTitle.AutoSize = true;
            this.lbReleaseVersionTitle.Location = new System.Drawing.Point(12, 9);
            this.lbReleaseVersionTitle.Name = "lbReleaseVersionTitle";
            this.lbReleaseVersionTitle.Size = new System.Drawing.Size(120, 13);
            this.lbReleaseVersionTitle.TabIndex = 2;
            this.lbReleaseVersionTitle.Text = "[ ReleaseVersion_Title ]";
            // 
            // tbReleaseVersionMajorValue
            // 
            this.tbReleaseVersionMajorValue.Location = new System.Drawing.Point(16, 25);
            this.tbReleaseVersionMajorValue.MaxLength = 6;
            this.tbReleaseVersionMajorValue.Name = "tbReleaseVersionMajorValue";
            this.tbReleaseVersionMajorValue.Size = new System.Drawing.Size(38, 21);
            this.tbReleaseVersionMajorValue.TabIndex = 1;
            this.tbReleaseVersionMajorValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VersionTextBox_KeyPress);
            // 
            // lbReleaseDescription
            // 
            this.lbReleaseDescription.AutoSize = true;
            this.lbReleaseDescription.Location = new System.Drawing.Point(12, 119);
            this.lbReleaseDescription.Name = "lbReleaseDescription";
            this.lbReleaseDescription.Size = new System.Drawing.Size(138, 13);
            this.lbReleaseDescription.TabIndex = 4;
            this.lbReleaseDescription.Text = "[ ReleaseDescription_Title ]";
            // 
            // tbReleaseDescriptionValue
            // 
            this.tbReleaseDescriptionValue.AcceptsReturn = true;
            this.tbReleaseDescriptionValue.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbReleaseDescriptionValue.Location = new System.Drawing.Point(15, 135);
            this.tbReleaseDescriptionValue.Multiline = true;
            this.tbReleaseDescriptionValue.Name = "tbReleaseDescriptionValue";
            this.tbReleaseDescriptionValue.Size = new System.Drawing.Size(344, 173);
            this.tbReleaseDescriptionValue.TabIndex = 5;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(227, 314);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(63, 22);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "[ Cancel ]";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(296, 314);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(63, 22);
            this.btOk.TabIndex = 7;
            this.btOk.Text = "[ Ok ]";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // tbReleaseVersionBuildValue
            // 
            this.tbReleaseVersionBuildValue.Location = new System.Drawing.Point(104, 25);
            this.tbReleaseVersionBuildValue.Name = "tbReleaseVersionBuildValue";
            this.tbReleaseVersionBuildValue.Size = new System.Drawing.Size(38, 21);
            this.tbReleaseVersionBuildValue.TabIndex = 3;
            this.tbReleaseVersionBuildValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VersionTextBox_KeyPress);
            // 
            // tbReleaseVersionMinorValue
            // 
            this.tbReleaseVersionMinorValue.Location = new System.Drawing.Point(60, 25);
            this.tbReleaseVersionMinorValue.Name = "tbReleaseVersionMinorValue";
            this.tbReleaseVersionMinorValue.Size = new System.Drawing.Size(38, 21);
            this.tbReleaseVersionMinorValue.TabIndex = 2;
            this.tbReleaseVersionMinorValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VersionTextBox_KeyPress);
            // 
            // ReleaseEditForm
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(380, 352);
            this.Controls.Add(this.tbReleaseVersionMinorValue);
            this.Controls.Add(this.tbReleaseVersionBuildValue);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tbReleaseDescriptionValue);
            this.Controls.Add(this.lbReleaseDescription);
            this.Controls.Add(this.tbReleaseVersionMajorValue);
            this.Controls.Add(this.lbReleaseVersionTitle);
            this.Controls.Add(this.tbReleaseCodeNameValue);
            this.Controls.Add(this.lbReleaseCodeNameTitle);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReleaseEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[ ReleaseEditForm_Title ]";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbReleaseCodeNameTitle;
        private System.Windows.Forms.Label lbReleaseVersionTitle;
        private System.Windows.Forms.Label lbReleaseDescription;
        private System.Windows.Forms.TextBox tbReleaseCodeNameValue;
        private System.Windows.Forms.TextBox tbReleaseVersionMajorValue;
        private System.Windows.Forms.TextBox tbReleaseDescriptionValue;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.TextBox tbReleaseVersionBuildValue;
        private System.Windows.Forms.TextBox tbReleaseVersionMinorValue;
    }
}
