namespace BasePlugins
{
	partial class PathConfigurationForm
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.lbOutputPathTitle = new System.Windows.Forms.Label();
			this.tbOutputPathValue = new System.Windows.Forms.TextBox();
			this.btBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(399, 60);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(80, 26);
			this.btOK.TabIndex = 0;
			this.btOK.Text = "Valider";
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(313, 60);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(80, 26);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Annuler";
			this.btCancel.UseVisualStyleBackColor = true;
			// 
			// lbOutputPathTitle
			// 
			this.lbOutputPathTitle.AutoSize = true;
			this.lbOutputPathTitle.Location = new System.Drawing.Point(12, 9);
			this.lbOutputPathTitle.Name = "lbOutputPathTitle";
			this.lbOutputPathTitle.Size = new System.Drawing.Size(200, 13);
			this.lbOutputPathTitle.TabIndex = 2;
			this.lbOutputPathTitle.Text = "Chemin d'enregistrement des ChangeLog";
			// 
			// tbOutputPathValue
			// 
			this.tbOutputPathValue.Location = new System.Drawing.Point(15, 25);
			this.tbOutputPathValue.Name = "tbOutputPathValue";
			this.tbOutputPathValue.Size = new System.Drawing.Size(373, 20);
			this.tbOutputPathValue.TabIndex = 3;
			// 
			// btBrowse
			// 
			this.btBrowse.Location = new System.Drawing.Point(394, 25);
			this.btBrowse.Name = "btBrowse";
			this.btBrowse.Size = new System.Drawing.Size(85, 20);
			this.btBrowse.TabIndex = 4;
			this.btBrowse.Text = "Parcourir...";
			this.btBrowse.UseVisualStyleBackColor = true;
			this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
			// 
			// PathConfigurationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 97);
			this.Controls.Add(this.btBrowse);
			this.Controls.Add(this.tbOutputPathValue);
			this.Controls.Add(this.lbOutputPathTitle);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PathConfigurationForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label lbOutputPathTitle;
		private System.Windows.Forms.TextBox tbOutputPathValue;
		private System.Windows.Forms.Button btBrowse;
	}
}
