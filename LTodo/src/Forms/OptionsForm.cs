/*
 * Settings dialog that loads the current options from Program.configuration and fills its labels
 * with localized text from Program.resourceManager, then lets the user edit them. The caller reads
 * the edited values through the read-only properties after the dialog closes. The OK and Cancel
 * buttons only set DialogResult, and this form writes nothing back to the configuration. Each of
 * the four colour panels stores its chosen colour in its own BackColor, which one shared click
 * handler changes through the ColorDialog. The auto-save checkbox switches the interval controls
 * on and off, both at load time and when it changes.
 */
#region Usings

using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Drawing;

#endregion//Usings

namespace LTodo.Forms
{
    /// <summary>
    /// A class providing a dialog allowing the user to customize some parts
    /// of LTodo's behavior
    /// </summary>
    public partial class OptionsForm : Form
    {
        #region Designer content
        private GroupBox grpLanguageSelection;
        private ComboBox cmbLanguage;
        private GroupBox grpFileAssociationManagement;
        private Button btAssociatePLTFiles;
        private Button btRemoveFilesAssociations;
        private Button btCancel;
        private Button btOk;
        private CheckBox cbMinimizeInTray;
        private TabControl tabOptionsTabs;
        private TabPage tabParameters;
        private TabPage tabInterface;
        /// <summary>
        /// Two columns and four 25-pixel rows: the labels sit in column 0 and the colour panels in
        /// column 1, in the row order default, active, done, aborted.
        /// </summary>
        private TableLayoutPanel tblColorTable;
        private Label lbDefaultTaskColor;
        private Label lbActiveTaskColor;
        private Label lbDoneTaskColor;
        private Label lbAbortedTaskColor;
        /// <summary>
        /// These panels act as the storage for the chosen colours, and the colour properties read
        /// their BackColor directly.
        /// </summary>
        private Panel pnAbortedTaskColor;
        private Panel pnDoneTaskColor;
        private Panel pnDefaultTaskColor;
        private Panel pnActiveTaskColor;
        private ColorDialog dlgColorPicker;
        private CheckBox cbLoadLastProjectOnLaunch;
        private Label lbSaveIntervalUnit;
        /// <summary>
        /// Limited to 1–180 by InitializeComponent; AutoSaveInterval reads it as whole minutes.
        /// </summary>
        private NumericUpDown numAutoSaveInterval;
        private Label lbSaveIntervalTitle;
        private CheckBox cbAutoSaveEnabled;

        # region Windows.Forms Designer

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
            // Only the designer container is disposed here. The Font objects made in the
            // constructor are not added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.grpLanguageSelection = new System.Windows.Forms.GroupBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.grpFileAssociationManagement = new System.Windows.Forms.GroupBox();
            this.btRemoveFilesAssociations = new System.Windows.Forms.Button();
            this.btAssociatePLTFiles = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.cbMinimizeInTray = new System.Windows.Forms.CheckBox();
            this.tabOptionsTabs = new System.Windows.Forms.TabControl();
            this.tabParameters = new System.Windows.Forms.TabPage();
            this.cbLoadLastProjectOnLaunch = new System.Windows.Forms.CheckBox();
            this.tabInterface = new System.Windows.Forms.TabPage();
            this.tblColorTable = new System.Windows.Forms.TableLayoutPanel();
            this.pnAbortedTaskColor = new System.Windows.Forms.Panel();
            this.pnDoneTaskColor = new System.Windows.Forms.Panel();
            this.lbDefaultTaskColor = new System.Windows.Forms.Label();
            this.lbActiveTaskColor = new System.Windows.Forms.Label();
            this.lbDoneTaskColor = new System.Windows.Forms.Label();
            this.lbAbortedTaskColor = new System.Windows.Forms.Label();
            this.pnDefaultTaskColor = new System.Windows.Forms.Panel();
            this.pnActiveTaskColor = new System.Windows.Forms.Panel();
            this.dlgColorPicker = new System.Windows.Forms.ColorDialog();
            this.lbSaveIntervalUnit = new System.Windows.Forms.Label();
            this.numAutoSaveInterval = new System.Windows.Forms.NumericUpDown();
            this.lbSaveIntervalTitle = new System.Windows.Forms.Label();
            this.cbAutoSaveEnabled = new System.Windows.Forms.CheckBox();
            this.grpLanguageSelection.SuspendLayout();
            this.grpFileAssociationManagement.SuspendLayout();
            this.tabOptionsTabs.SuspendLayout();
            this.tabParameters.SuspendLayout();
            this.tabInterface.SuspendLayout();
            this.tblColorTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoSaveInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // grpLanguageSelection
            // 
            this.grpLanguageSelection.Controls.Add(this.cmbLanguage);
            this.grpLanguageSelection.Location = new System.Drawing.Point(6, 124);
            this.grpLanguageSelection.Name = "grpLanguageSelection";
            this.grpLanguageSelection.Size = new System.Drawing.Size(368, 66);
            this.grpLanguageSelection.TabIndex = 0;
            this.grpLanguageSelection.TabStop = false;
            this.grpLanguageSelection.Text = "[ LanguageSelection_Title ]";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            ""});
            this.cmbLanguage.Location = new System.Drawing.Point(29, 28);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(308, 21);
            this.cmbLanguage.TabIndex = 0;
            // 
            // grpFileAssociationManagement
            // 
            this.grpFileAssociationManagement.Controls.Add(this.btRemoveFilesAssociations);
            this.grpFileAssociationManagement.Controls.Add(this.btAssociatePLTFiles);
            this.grpFileAssociationManagement.Location = new System.Drawing.Point(6, 196);
            this.grpFileAssociationManagement.Name = "grpFileAssociationManagement";
            this.grpFileAssociationManagement.Size = new System.Drawing.Size(368, 104);
            this.grpFileAssociationManagement.TabIndex = 1;
            this.grpFileAssociationManagement.TabStop = false;
            this.grpFileAssociationManagement.Text = "[ FileAssociationManagement_Title ]";
            // 
            // btRemoveFilesAssociations
            // 
            this.btRemoveFilesAssociations.Location = new System.Drawing.Point(29, 61);
            this.btRemoveFilesAssociations.Name = "btRemoveFilesAssociations";
            this.btRemoveFilesAssociations.Size = new System.Drawing.Size(308, 26);
            this.btRemoveFilesAssociations.TabIndex = 1;
            this.btRemoveFilesAssociations.Text = "[ RemovePltFilesAssociation ]";
            this.btRemoveFilesAssociations.UseVisualStyleBackColor = true;
            this.btRemoveFilesAssociations.Click += new System.EventHandler(this.btRemoveFilesAssociations_Click);
            // 
            // btAssociatePLTFiles
            // 
            this.btAssociatePLTFiles.Location = new System.Drawing.Point(29, 29);
            this.btAssociatePLTFiles.Name = "btAssociatePLTFiles";
            this.btAssociatePLTFiles.Size = new System.Drawing.Size(308, 26);
            this.btAssociatePLTFiles.TabIndex = 0;
            this.btAssociatePLTFiles.Text = "[ AssociatePltFiles ]";
            this.btAssociatePLTFiles.UseVisualStyleBackColor = true;
            this.btAssociatePLTFiles.Click += new System.EventHandler(this.btAssociatePLTFiles_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(268, 350);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(63, 22);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "[ Cancel ]";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(337, 350);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(63, 22);
            this.btOk.TabIndex = 16;
            this.btOk.Text = "[ Ok ]";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // cbMinimizeInTray
            // 
            this.cbMinimizeInTray.AutoSize = true;
            this.cbMinimizeInTray.Location = new System.Drawing.Point(6, 16);
            this.cbMinimizeInTray.Name = "cbMinimizeInTray";
            this.cbMinimizeInTray.Size = new System.Drawing.Size(120, 17);
            this.cbMinimizeInTray.TabIndex = 17;
            this.cbMinimizeInTray.Text = "[ cbMinimizeInTray ]";
            this.cbMinimizeInTray.UseVisualStyleBackColor = true;
            // 
            // tabOptionsTabs
            // 
            this.tabOptionsTabs.Controls.Add(this.tabParameters);
            this.tabOptionsTabs.Controls.Add(this.tabInterface);
            this.tabOptionsTabs.Location = new System.Drawing.Point(12, 12);
            this.tabOptionsTabs.Name = "tabOptionsTabs";
            this.tabOptionsTabs.SelectedIndex = 0;
            this.tabOptionsTabs.Size = new System.Drawing.Size(388, 332);
            this.tabOptionsTabs.TabIndex = 18;
            // 
            // tabParameters
            // 
            this.tabParameters.Controls.Add(this.lbSaveIntervalUnit);
            this.tabParameters.Controls.Add(this.numAutoSaveInterval);
            this.tabParameters.Controls.Add(this.lbSaveIntervalTitle);
            this.tabParameters.Controls.Add(this.cbAutoSaveEnabled);
            this.tabParameters.Controls.Add(this.cbLoadLastProjectOnLaunch);
            this.tabParameters.Controls.Add(this.cbMinimizeInTray);
            this.tabParameters.Controls.Add(this.grpLanguageSelection);
            this.tabParameters.Controls.Add(this.grpFileAssociationManagement);
            this.tabParameters.Location = new System.Drawing.Point(4, 22);
            this.tabParameters.Name = "tabParameters";
            this.tabParameters.Padding = new System.Windows.Forms.Padding(3);
            this.tabParameters.Size = new System.Drawing.Size(380, 306);
            this.tabParameters.TabIndex = 0;
            this.tabParameters.Text = "[ tabParameters ]";
            this.tabParameters.UseVisualStyleBackColor = true;
            // 
            // cbLoadLastProjectOnLaunch
            // 
            this.cbLoadLastProjectOnLaunch.AutoSize = true;
            this.cbLoadLastProjectOnLaunch.Location = new System.Drawing.Point(6, 39);
            this.cbLoadLastProjectOnLaunch.Name = "cbLoadLastProjectOnLaunch";
            this.cbLoadLastProjectOnLaunch.Size = new System.Drawing.Size(177, 17);
            this.cbLoadLastProjectOnLaunch.TabIndex = 18;
            this.cbLoadLastProjectOnLaunch.Text = "[ cbLoadLastProjectOnLaunch ]";
            this.cbLoadLastProjectOnLaunch.UseVisualStyleBackColor = true;
            // 
            // tabInterface
            // 
            this.tabInterface.Controls.Add(this.tblColorTable);
            this.tabInterface.Location = new System.Drawing.Point(4, 22);
            this.tabInterface.Name = "tabInterface";
            this.tabInterface.Padding = new System.Windows.Forms.Padding(3);
            this.tabInterface.Size = new System.Drawing.Size(380, 306);
            this.tabInterface.TabIndex = 1;
            this.tabInterface.Text = "[ tabInterface ]";
            this.tabInterface.UseVisualStyleBackColor = true;
            // 
            // tblColorTable
            // 
            this.tblColorTable.ColumnCount = 2;
            this.tblColorTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 84.80663F));
            this.tblColorTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.19337F));
            this.tblColorTable.Controls.Add(this.pnAbortedTaskColor, 1, 3);
            this.tblColorTable.Controls.Add(this.pnDoneTaskColor, 1, 2);
            this.tblColorTable.Controls.Add(this.lbDefaultTaskColor, 0, 0);
            this.tblColorTable.Controls.Add(this.lbActiveTaskColor, 0, 1);
            this.tblColorTable.Controls.Add(this.lbDoneTaskColor, 0, 2);
            this.tblColorTable.Controls.Add(this.lbAbortedTaskColor, 0, 3);
            this.tblColorTable.Controls.Add(this.pnDefaultTaskColor, 1, 0);
            this.tblColorTable.Controls.Add(this.pnActiveTaskColor, 1, 1);
            this.tblColorTable.Location = new System.Drawing.Point(6, 6);
            this.tblColorTable.Name = "tblColorTable";
            this.tblColorTable.RowCount = 4;
            this.tblColorTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblColorTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblColorTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblColorTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblColorTable.Size = new System.Drawing.Size(362, 100);
            this.tblColorTable.TabIndex = 0;
            // 
            // pnAbortedTaskColor
            // 
            this.pnAbortedTaskColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnAbortedTaskColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAbortedTaskColor.Location = new System.Drawing.Point(310, 78);
            this.pnAbortedTaskColor.Name = "pnAbortedTaskColor";
            this.pnAbortedTaskColor.Size = new System.Drawing.Size(49, 19);
            this.pnAbortedTaskColor.TabIndex = 7;
            this.pnAbortedTaskColor.Click += new System.EventHandler(this.colorPanel_Click);
            // 
            // pnDoneTaskColor
            // 
            this.pnDoneTaskColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnDoneTaskColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDoneTaskColor.Location = new System.Drawing.Point(310, 53);
            this.pnDoneTaskColor.Name = "pnDoneTaskColor";
            this.pnDoneTaskColor.Size = new System.Drawing.Size(49, 19);
            this.pnDoneTaskColor.TabIndex = 6;
            this.pnDoneTaskColor.Paint += new System.Windows.Forms.PaintEventHandler(this.pnDoneStateColor_Paint);
            this.pnDoneTaskColor.Click += new System.EventHandler(this.colorPanel_Click);
            // 
            // lbDefaultTaskColor
            // 
            this.lbDefaultTaskColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDefaultTaskColor.Location = new System.Drawing.Point(3, 0);
            this.lbDefaultTaskColor.Name = "lbDefaultTaskColor";
            this.lbDefaultTaskColor.Size = new System.Drawing.Size(301, 25);
            this.lbDefaultTaskColor.TabIndex = 0;
            this.lbDefaultTaskColor.Text = "[ lbDefaultTaskColor ]";
            this.lbDefaultTaskColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbActiveTaskColor
            // 
            this.lbActiveTaskColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbActiveTaskColor.Location = new System.Drawing.Point(3, 25);
            this.lbActiveTaskColor.Name = "lbActiveTaskColor";
            this.lbActiveTaskColor.Size = new System.Drawing.Size(301, 25);
            this.lbActiveTaskColor.TabIndex = 1;
            this.lbActiveTaskColor.Text = "[ lbActiveTaskColor ]";
            this.lbActiveTaskColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDoneTaskColor
            // 
            this.lbDoneTaskColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDoneTaskColor.Location = new System.Drawing.Point(3, 50);
            this.lbDoneTaskColor.Name = "lbDoneTaskColor";
            this.lbDoneTaskColor.Size = new System.Drawing.Size(301, 25);
            this.lbDoneTaskColor.TabIndex = 2;
            this.lbDoneTaskColor.Text = "[ lbDoneTaskColor ]";
            this.lbDoneTaskColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAbortedTaskColor
            // 
            this.lbAbortedTaskColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAbortedTaskColor.Location = new System.Drawing.Point(3, 75);
            this.lbAbortedTaskColor.Name = "lbAbortedTaskColor";
            this.lbAbortedTaskColor.Size = new System.Drawing.Size(301, 25);
            this.lbAbortedTaskColor.TabIndex = 3;
            this.lbAbortedTaskColor.Text = "[ lbAbortedTaskColor ]";
            this.lbAbortedTaskColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnDefaultTaskColor
            // 
            this.pnDefaultTaskColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnDefaultTaskColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDefaultTaskColor.Location = new System.Drawing.Point(310, 3);
            this.pnDefaultTaskColor.Name = "pnDefaultTaskColor";
            this.pnDefaultTaskColor.Size = new System.Drawing.Size(49, 19);
            this.pnDefaultTaskColor.TabIndex = 4;
            this.pnDefaultTaskColor.Click += new System.EventHandler(this.colorPanel_Click);
            // 
            // pnActiveTaskColor
            // 
            this.pnActiveTaskColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnActiveTaskColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnActiveTaskColor.Location = new System.Drawing.Point(310, 28);
            this.pnActiveTaskColor.Name = "pnActiveTaskColor";
            this.pnActiveTaskColor.Size = new System.Drawing.Size(49, 19);
            this.pnActiveTaskColor.TabIndex = 5;
            this.pnActiveTaskColor.Click += new System.EventHandler(this.colorPanel_Click);
            // 
            // lbSaveIntervalUnit
            // 
            this.lbSaveIntervalUnit.AutoSize = true;
            this.lbSaveIntervalUnit.Location = new System.Drawing.Point(180, 91);
            this.lbSaveIntervalUnit.Name = "lbSaveIntervalUnit";
            this.lbSaveIntervalUnit.Size = new System.Drawing.Size(106, 13);
            this.lbSaveIntervalUnit.TabIndex = 22;
            this.lbSaveIntervalUnit.Text = "[ lbSaveIntervalUnit ]";
            // 
            // numAutoSaveInterval
            // 
            this.numAutoSaveInterval.Location = new System.Drawing.Point(116, 89);
            this.numAutoSaveInterval.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numAutoSaveInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAutoSaveInterval.Name = "numAutoSaveInterval";
            this.numAutoSaveInterval.Size = new System.Drawing.Size(58, 20);
            this.numAutoSaveInterval.TabIndex = 21;
            this.numAutoSaveInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbSaveIntervalTitle
            // 
            this.lbSaveIntervalTitle.AutoSize = true;
            this.lbSaveIntervalTitle.Location = new System.Drawing.Point(3, 91);
            this.lbSaveIntervalTitle.Name = "lbSaveIntervalTitle";
            this.lbSaveIntervalTitle.Size = new System.Drawing.Size(107, 13);
            this.lbSaveIntervalTitle.TabIndex = 20;
            this.lbSaveIntervalTitle.Text = "[ lbSaveIntervalTitle ]";
            // 
            // cbAutoSaveEnabled
            // 
            this.cbAutoSaveEnabled.AutoSize = true;
            this.cbAutoSaveEnabled.Location = new System.Drawing.Point(6, 62);
            this.cbAutoSaveEnabled.Name = "cbAutoSaveEnabled";
            this.cbAutoSaveEnabled.Size = new System.Drawing.Size(136, 17);
            this.cbAutoSaveEnabled.TabIndex = 19;
            this.cbAutoSaveEnabled.Text = "[ cbAutoSaveEnabled ]";
            this.cbAutoSaveEnabled.UseVisualStyleBackColor = true;
            this.cbAutoSaveEnabled.CheckedChanged += new System.EventHandler(this.cbEnableAutoSave_CheckedChanged);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(412, 384);
            this.Controls.Add(this.tabOptionsTabs);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "[ OptionsForm_Title ]";
            this.grpLanguageSelection.ResumeLayout(false);
            this.grpFileAssociationManagement.ResumeLayout(false);
            this.tabOptionsTabs.ResumeLayout(false);
            this.tabParameters.ResumeLayout(false);
            this.tabParameters.PerformLayout();
            this.tabInterface.ResumeLayout(false);
            this.tblColorTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAutoSaveInterval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion//Designer content

        #region Properties

        /// <summary>
        /// The culture selected by the user
        /// </summary>
        public CultureInfo SelectedCulture
        {
            get
            {
                // The constructor fills the list only with the objects from GetLocalizedCultures,
                // so the cast works on any selected item. With no selection, SelectedItem is null
                // and this returns null.
                return (CultureInfo)cmbLanguage.SelectedItem;
            }
        }

        /// <summary>
        /// Should the window stay in tray when minimized
        /// </summary>
        public Boolean MinimizeInTray
        {
            get
            {
                return cbMinimizeInTray.Checked;
            }
        }

        /// <summary>
        /// Should the software load the last opened project on launch
        /// </summary>
        public Boolean LoadLastProjectOnLaunch
        {
            get
            {
                return cbLoadLastProjectOnLaunch.Checked;
            }
        }

        /// <summary>
        /// Should the software automatically save projects
        /// </summary>
        public Boolean AutoSaveEnabled
        {
            get
            {
                return cbAutoSaveEnabled.Checked;
            }
        }

        /// <summary>
        /// What is the interval in minutes between each auto save
        /// </summary>
        public int AutoSaveInterval
        {
            get
            {
                // The decimal is truncated to int. The 1–180 bounds keep it within int range.
                return (int)numAutoSaveInterval.Value;
            }
        }

        /// <summary>
        /// The background color of the tasks marked as aborted
        /// </summary>
        public Color AbortedTaskColor
        {
            get
            {
                // This is either the configured colour set in the constructor or the one the user
                // last confirmed in colorPanel_Click.
                return pnAbortedTaskColor.BackColor;
            }
        }

        /// <summary>
        /// The background color of the ongoing tasks
        /// </summary>
        public Color ActiveTaskColor
        {
            get
            {
                return pnActiveTaskColor.BackColor;
            }
        }

        /// <summary>
        /// The background color of the tasks marked as done
        /// </summary>
        public Color DoneTaskColor
        {
            get
            {
                return pnDoneTaskColor.BackColor;
            }
        }

        /// <summary>
        /// The background color of the tasks marked as neither done nor aborted
        /// </summary>
        public Color DefaultTaskColor
        {
            get
            {
                return pnDefaultTaskColor.BackColor;
            }
        }

        #endregion//Properties

        #region Constructor/Destructor

        /// <summary>
        /// Default constructor, builds the form and sets field content
        /// </summary>
        public OptionsForm()
        {
            // Must run first, because every following line sets properties on controls that this
            // call creates.
            InitializeComponent();

            // Replaces the bracketed placeholder texts set by the designer with localized strings.
            cbMinimizeInTray.Text = Program.resourceManager.GetString("OptionsForm.MinimizeInTray");
			cbLoadLastProjectOnLaunch.Text = Program.resourceManager.GetString("OptionsForm.LoadLastProjectOnLaunch");
            btAssociatePLTFiles.Text = Program.resourceManager.GetString("OptionsForm.AssociateExtensionsButton");
            btRemoveFilesAssociations.Text = Program.resourceManager.GetString("OptionsForm.RemoveExtensionsAssociationButton");
            this.Text = Program.resourceManager.GetString("OptionsForm.Title");
            grpLanguageSelection.Text = Program.resourceManager.GetString("OptionsForm.LanguagesGroupTitle");
            grpFileAssociationManagement.Text = Program.resourceManager.GetString("OptionsForm.FileAssociationManagementTitle");
            cbAutoSaveEnabled.Text = Program.resourceManager.GetString("OptionsForm.AutoSave.EnableAutoSave");
            lbSaveIntervalTitle.Text = Program.resourceManager.GetString("OptionsForm.AutoSave.IntervalTitle");
            lbSaveIntervalUnit.Text = Program.resourceManager.GetString("OptionsForm.AutoSave.IntervalUnit");
            btOk.Text = Program.resourceManager.GetString("Button.OK");
            btCancel.Text = Program.resourceManager.GetString("Button.Cancel");
            lbAbortedTaskColor.Text = Program.resourceManager.GetString("OptionsForm.Tabs.Interface.AbortedTaskColor");
            lbActiveTaskColor.Text = Program.resourceManager.GetString("OptionsForm.Tabs.Interface.ActiveTaskColor");
            lbDefaultTaskColor.Text = Program.resourceManager.GetString("OptionsForm.Tabs.Interface.DefaultTaskColor");
            lbDoneTaskColor.Text = Program.resourceManager.GetString("OptionsForm.Tabs.Interface.DoneTaskColor");
            tabParameters.Text = Program.resourceManager.GetString("OptionsForm.Tabs.Parameters");
            tabInterface.Text = Program.resourceManager.GetString("OptionsForm.Tabs.Interface");

            // The configuration stores colours as packed ARGB integers, and FromArgb unpacks them.
            // For example, -16777216 (0xFF000000) gives opaque black.
            pnAbortedTaskColor.BackColor = Color.FromArgb(Program.configuration.AbortedTaskColor);
            pnActiveTaskColor.BackColor = Color.FromArgb(Program.configuration.ActiveTaskColor);
            pnDefaultTaskColor.BackColor = Color.FromArgb(Program.configuration.DefaultTaskColor);
            pnDoneTaskColor.BackColor = Color.FromArgb(Program.configuration.DoneTaskColor);

            // Removes the single empty-string item the designer adds, so that only CultureInfo
            // objects remain for the SelectedCulture cast.
            cmbLanguage.Items.Clear();
            // Cultures are added in the order GetLocalizedCultures returns them.
            for (int i = 0; i < Program.GetLocalizedCultures().Length; ++i)
            {
                cmbLanguage.Items.Add(Program.GetLocalizedCultures()[i]);
            }
            // Preselects the culture the UI currently runs in. The combo box finds it among the
            // items using Equals.
            cmbLanguage.SelectedItem = System.Threading.Thread.CurrentThread.CurrentUICulture;
            cbMinimizeInTray.Checked = Program.configuration.ReduceInTray;
			cbLoadLastProjectOnLaunch.Checked = Program.configuration.LoadLastProjectOnLaunch;
            // Setting Checked raises CheckedChanged only when the value changes from the default
            // false. When auto-save is off, the handler never runs, so the lines below set the
            // enabled state themselves.
            cbAutoSaveEnabled.Checked = Program.configuration.AutoSaveEnabled;
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside 1–180, so the
            // stored interval must be in that range.
            numAutoSaveInterval.Value = Program.configuration.AutoSaveInterval;

            // This is the same logic as cbEnableAutoSave_CheckedChanged. It covers the case where
            // no CheckedChanged event was raised.
            lbSaveIntervalTitle.Enabled = cbAutoSaveEnabled.Checked;
            lbSaveIntervalUnit.Enabled = cbAutoSaveEnabled.Checked;
            numAutoSaveInterval.Enabled = cbAutoSaveEnabled.Checked;

            // Task color labels use the private font.
            this.lbDefaultTaskColor.Font = new Font(Program.PrivateFonts.Families[0], 9f, FontStyle.Regular);
            // Each label gets its own 9-point regular Font from the first family, so
            // Program.PrivateFonts must already hold at least one family when this form is built.
            this.lbDoneTaskColor.Font = new Font(Program.PrivateFonts.Families[0], 9f, FontStyle.Regular);
            this.lbAbortedTaskColor.Font = new Font(Program.PrivateFonts.Families[0], 9f, FontStyle.Regular);
            this.lbActiveTaskColor.Font = new Font(Program.PrivateFonts.Families[0], 9f, FontStyle.Regular);
        }

        #endregion//Constructor/Destructor

        #region Event handling

        /// <summary>
        /// Called when a click is raised on the button dedicated to the 
        /// association of the program's files
        /// </summary>
        private void btAssociatePLTFiles_Click(object sender, EventArgs e)
        {
            // The confirmation message appears after the call returns without throwing. The call's
            // result is not checked.
            Program.RestoreFileAssociation();
            MessageBox.Show(Program.resourceManager.GetString("OptionsForm.Messages.AssociationsRebuild"));
        }

        /// <summary>
        /// Called when a click is raised on the button dedicated to the 
        /// removal of the program's files associations
        /// </summary>
        private void btRemoveFilesAssociations_Click(object sender, EventArgs e)
        {
            // As with association, the removal message is shown whenever RemoveFileAssociation
            // returns without throwing.
            Program.RemoveFileAssociation();
            MessageBox.Show(Program.resourceManager.GetString("OptionsForm.Messages.AssociationsRemoved"));
        }

        /// <summary>
        /// Called when is raised a click on one of the colors panels: display
        /// a dialog allowing the user to select the desired color
        /// </summary>
        private void colorPanel_Click(object sender, EventArgs e)
        {
            // All four colour panels share this handler, and sender tells which one was clicked.
            // The dialog is first loaded with that panel's current colour.
            dlgColorPicker.Color = (sender as Panel).BackColor;
            DialogResult ret = dlgColorPicker.ShowDialog();
            // Only OK writes the picked colour back, and only to the clicked panel. On Cancel the
            // panel, and the matching colour property, stay unchanged.
            if (ret == DialogResult.OK)
            {
                (sender as Panel).BackColor = dlgColorPicker.Color;
            }
        }

        /// <summary>
        /// Called when is raised a redraw event on the color panel
        /// representing the done state
        /// </summary>
        private void pnDoneStateColor_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Callend when is raised an event regarding the enabling/disabling
        /// of the auto save
        /// </summary>
        private void cbEnableAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            // The interval label, unit and box are enabled only while auto-save is checked. A
            // disabled box keeps its value, and AutoSaveInterval still returns it.
            lbSaveIntervalTitle.Enabled = cbAutoSaveEnabled.Checked;
            lbSaveIntervalUnit.Enabled = cbAutoSaveEnabled.Checked;
            numAutoSaveInterval.Enabled = cbAutoSaveEnabled.Checked;
        }

        #endregion//Event handling
    }
}
