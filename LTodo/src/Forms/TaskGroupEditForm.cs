/*
 * Runs the create-or-edit dialog for a task group that has a name and two descriptions. The
 * constructor builds the controls through InitializeComponent, then switches to a fixed dialog
 * border and localizes the labels and buttons. When given a source group, it copies that group's
 * fields into the boxes with line breaks widened to "\r\n". btOk_Click refuses an empty name,
 * narrows line breaks back to "\n" and only then sets DialogResult to OK. The three properties
 * read the text boxes live, so what they return depends on whether OK ran.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using LTodo.Core;
using LTodo.Forms;

namespace LTodo.Forms
{
    /// <summary>
    /// Dialog that creates or edits a task group; the caller reads the three text properties after
    /// ShowDialog returns OK.
    /// </summary>
    public partial class TaskGroupEditForm : Form
    {
        /// <summary>
        /// InitializeComponent leaves this container null, so the null check in Dispose skips it.
        /// </summary>
        IContainer components;
        private Label lbTaskGroupNameTitle;
        /// <summary>
        /// The only box that btOk_Click checks; both description boxes may be left empty.
        /// </summary>
        private TextBox tbTaskGroupNameValue;
        private Button btCancel;
        private Button btOk;
        private Label lbTaskGroupInternalDescriptionTitle;
        private TextBox tbTaskGroupInternalDescriptionValue;
        private TextBox tbTaskGroupChangeLogDescriptionValue;
        private Label lbTaskGroupChangeLogDescriptionTitle;

        /// <summary>
        /// base.Dispose also disposes every control added to Controls in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls in hex pixels: the client area is 0x14c by 490, that is 332 by
        /// 490, with both buttons at y 0x1c7 = 455. Tab order goes name 1, internal description 2,
        /// change log 3, Cancel 4, then OK at 14. Through AcceptButton, Enter presses OK, except
        /// inside the two AcceptsReturn boxes, and btCancel closes the dialog with its DialogResult
        /// of Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TaskGroupEditForm));
            this.lbTaskGroupNameTitle = new Label();
            this.tbTaskGroupNameValue = new TextBox();
            this.btCancel = new Button();
            this.btOk = new Button();
            this.lbTaskGroupInternalDescriptionTitle = new Label();
            this.tbTaskGroupInternalDescriptionValue = new TextBox();
            this.tbTaskGroupChangeLogDescriptionValue = new TextBox();
            this.lbTaskGroupChangeLogDescriptionTitle = new Label();
            base.SuspendLayout();
            this.lbTaskGroupNameTitle.AutoSize = true;
            this.lbTaskGroupNameTitle.Location = new Point(10, 9);
            this.lbTaskGroupNameTitle.Name = "lbTaskGroupNameTitle";
            this.lbTaskGroupNameTitle.Size = new Size(0x7d, 13);
            this.lbTaskGroupNameTitle.TabIndex = 0;
            this.lbTaskGroupNameTitle.Text = "[ TaskGroupName_Title ]";
            this.tbTaskGroupNameValue.Location = new Point(13, 0x19);
            this.tbTaskGroupNameValue.Name = "tbTaskGroupNameValue";
            this.tbTaskGroupNameValue.Size = new Size(0x135, 0x15);
            this.tbTaskGroupNameValue.TabIndex = 1;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(0xbd, 0x1c7);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x3f, 0x16);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "[ Cancel ]";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btOk.Location = new Point(0x102, 0x1c7);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(0x3f, 0x16);
            this.btOk.TabIndex = 14;
            this.btOk.Text = "[ Ok ]";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.lbTaskGroupInternalDescriptionTitle.AutoSize = true;
            this.lbTaskGroupInternalDescriptionTitle.Location = new Point(10, 0x3d);
            this.lbTaskGroupInternalDescriptionTitle.Name = "lbTaskGroupInternalDescriptionTitle";
            this.lbTaskGroupInternalDescriptionTitle.Size = new Size(0xbd, 13);
            this.lbTaskGroupInternalDescriptionTitle.TabIndex = 0x10;
            this.lbTaskGroupInternalDescriptionTitle.Text = "[ TaskGroupInternalDescription_Title ]";
            this.tbTaskGroupInternalDescriptionValue.AcceptsReturn = true;
            this.tbTaskGroupInternalDescriptionValue.Font = new Font("Lucida Console", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tbTaskGroupInternalDescriptionValue.Location = new Point(12, 0x4d);
            this.tbTaskGroupInternalDescriptionValue.Multiline = true;
            this.tbTaskGroupInternalDescriptionValue.Name = "tbTaskGroupInternalDescriptionValue";
            this.tbTaskGroupInternalDescriptionValue.Size = new Size(0x135, 0xab);
            this.tbTaskGroupInternalDescriptionValue.TabIndex = 2;
            this.tbTaskGroupChangeLogDescriptionValue.AcceptsReturn = true;
            this.tbTaskGroupChangeLogDescriptionValue.Font = new Font("Lucida Console", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tbTaskGroupChangeLogDescriptionValue.Location = new Point(12, 0x116);
            this.tbTaskGroupChangeLogDescriptionValue.Multiline = true;
            this.tbTaskGroupChangeLogDescriptionValue.Name = "tbTaskGroupChangeLogDescriptionValue";
            this.tbTaskGroupChangeLogDescriptionValue.Size = new Size(0x135, 0xab);
            this.tbTaskGroupChangeLogDescriptionValue.TabIndex = 3;
            this.lbTaskGroupChangeLogDescriptionTitle.AutoSize = true;
            this.lbTaskGroupChangeLogDescriptionTitle.Location = new Point(12, 0x106);
            this.lbTaskGroupChangeLogDescriptionTitle.Name = "lbTaskGroupChangeLogDescriptionTitle";
            this.lbTaskGroupChangeLogDescriptionTitle.Size = new Size(0xcd, 13);
            this.lbTaskGroupChangeLogDescriptionTitle.TabIndex = 0x12;
            this.lbTaskGroupChangeLogDescriptionTitle.Text = "[ TaskGroupChangeLogDescription_Title ]";
            base.AcceptButton = this.btOk;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btCancel;
            base.ClientSize = new Size(0x14c, 490);
            base.Controls.Add(this.tbTaskGroupChangeLogDescriptionValue);
            base.Controls.Add(this.lbTaskGroupChangeLogDescriptionTitle);
            base.Controls.Add(this.tbTaskGroupInternalDescriptionValue);
            base.Controls.Add(this.lbTaskGroupInternalDescriptionTitle);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btOk);
            base.Controls.Add(this.tbTaskGroupNameValue);
            base.Controls.Add(this.lbTaskGroupNameTitle);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = ((Icon)resources.GetObject("$this.Icon"));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TaskGroupEditForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "[ TaskGroupEditForm_Title ]";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #region Properties
        /// <summary>
        /// Returned exactly as typed, without trimming, so a name of spaces reaches the caller
        /// unchanged.
        /// </summary>
        public string TaskGroupTitle
        {
            get
            {
                return this.tbTaskGroupNameValue.Text;
            }
        }
        /// <summary>
        /// After Cancel on an edited group, this still returns the "\r\n" form set by the
        /// constructor, since only btOk_Click converts the text back.
        /// </summary>
        public string TaskGroupInternalDescription
        {
            get
            {
                return this.tbTaskGroupInternalDescriptionValue.Text;
            }
        }
        public string TaskGroupChangeLogDescription
        {
            get
            {
                return this.tbTaskGroupChangeLogDescriptionValue.Text;
            }
        }
        #endregion

        /// <summary>
        /// Builds the dialog: a null source creates a new task group, otherwise source is edited.
        /// </summary>
        /// <param name="source"></param>
        public TaskGroupEditForm(TaskGroup source)
        {
            // Must run before anything below, which sets properties on the controls it creates.
            InitializeComponent();

            // Char limit
            this.tbTaskGroupChangeLogDescriptionValue.MaxLength = 250;

            // Controls settings
            this.ControlBox = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // Replaces the FixedSingle border from InitializeComponent. With ControlBox off, the
            // dialog closes only through OK, Cancel or Escape.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            // These replace the bracketed placeholders from InitializeComponent; the window title
            // is set separately in the branch below.
            lbTaskGroupNameTitle.Text = Program.resourceManager.GetString("TaskGroupEditForm.TaskGroupNameTitle");
            lbTaskGroupInternalDescriptionTitle.Text = Program.resourceManager.GetString("TaskGroupEditForm.InternalDescriptionTitle");
            lbTaskGroupChangeLogDescriptionTitle.Text = Program.resourceManager.GetString("TaskGroupEditForm.ChangeLogDescriptionTitle");

            btCancel.Text = Program.resourceManager.GetString("Button.Cancel");
            btOk.Text = Program.resourceManager.GetString("Button.OK");

            // A null source means a new group, so the boxes stay empty and only the create title
            // is set.
            if (source != null)
            {
                this.Text = Program.resourceManager.GetString("TaskGroupEditForm.Title.Edit");

                tbTaskGroupNameValue.Text = source.Title;
                // Stored text uses bare "\n" line breaks; the multiline TextBox needs "\r\n" to
                // show them as separate lines, so "a\nb" becomes "a\r\nb".
                tbTaskGroupInternalDescriptionValue.Text = source.Description.Replace("\n", "\r\n");
                tbTaskGroupChangeLogDescriptionValue.Text = source.ChangeLogDescription.Replace("\n", "\r\n");
            }
            else
            {
                this.Text = Program.resourceManager.GetString("TaskGroupEditForm.Title.Create");
            }
        }

        /// <summary>
        /// Ok has no DialogResult of its own, so the dialog stays open until this handler sets one;
        /// an empty name keeps it open.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            // Only an exactly empty name is refused; a name of spaces passes.
            if (string.Equals(tbTaskGroupNameValue.Text, string.Empty))
            {
                // Hand shows the error icon. No DialogResult is set, so after the message the form
                // stays open with the typed text intact.
                MessageBox.Show(Program.resourceManager.GetString("TaskGroupEditForm.Errors.TaskGroupNameEmpty"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Line breaks go back to "\n" before closing so the properties hand out text in
                // stored form; this must run before DialogResult is set, since the caller reads
                // the boxes afterwards.
                tbTaskGroupInternalDescriptionValue.Text = tbTaskGroupInternalDescriptionValue.Text.Replace("\r\n", "\n");
                tbTaskGroupChangeLogDescriptionValue.Text = tbTaskGroupChangeLogDescriptionValue.Text.Replace("\r\n", "\n");
                // Setting the result on the modal form closes it and makes ShowDialog return OK.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
