/*
 * Runs the create-or-edit dialog for one task. The constructor calls InitializeComponent to build
 * the controls, then switches to a fixed dialog border, replaces the bracketed placeholder texts
 * with localized strings and adds the two type entries. Given a source task, it also copies that
 * task's fields into the boxes. btOk_Click is the only route to an OK result: it refuses an empty
 * name and turns line breaks back to "\n" before closing. TaskName, TaskType and the description
 * properties read the controls directly, so they return whatever the boxes hold at that moment.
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
    /// Dialog that creates or edits a single task; the caller reads the name, type and both texts
    /// after ShowDialog returns OK.
    /// </summary>
    public partial class TaskEditForm : Form
    {
        /// <summary>
        /// InitializeComponent does not assign this container, so it stays null and the null check
        /// in Dispose skips it.
        /// </summary>
        IContainer components;
        private Button btCancel;
        private Button btOk;
        private TextBox tbTaskNameValue;
        private Label lbTaskNameTitle;
        private Label lbTaskTypeTitle;
        private ComboBox cmbTaskTypeValue;
        private Label lbTaskDescriptionTitle;
        private TextBox tbTaskDescriptionValue;
        private TextBox tbTaskChangeLogDescriptionValue;
        private Label lbTaskChangeLogDescriptionTitle;

        /// <summary>
        /// Builds the dialog: a null source creates a new task, otherwise source is edited.
        /// </summary>
        /// <param name="source"></param>
        public TaskEditForm(Task source)
        {
            // Must come first, because it creates every control; each line below would throw a
            // NullReferenceException on a field that is still null.
            InitializeComponent();

            // Char limit
            this.tbTaskChangeLogDescriptionValue.MaxLength = 250;

            // Font settings
            this.lbTaskTypeTitle.Font = new Font(Program.PrivateFonts.Families[0], 9f, FontStyle.Regular);

            // Controls settings
            this.ControlBox = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // Replaces the FixedSingle border set in InitializeComponent. With ControlBox off
            // there is no close button in the title bar, so the dialog ends through OK, Cancel or
            // Escape, which CancelButton maps to btCancel.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            // These replace the bracketed placeholders, such as "[ TaskName_Title ]", that
            // InitializeComponent gives each label.
            lbTaskNameTitle.Text = Program.resourceManager.GetString("TaskEditForm.TaskNameTitle");
            lbTaskDescriptionTitle.Text = Program.resourceManager.GetString("TaskEditForm.TaskDescriptionTitle");
            lbTaskChangeLogDescriptionTitle.Text = Program.resourceManager.GetString("TaskEditForm.TaskChangeLogDescriptionTitle");
            lbTaskTypeTitle.Text = Program.resourceManager.GetString("TaskEditForm.TaskTypeTitle");

            // Item order matters: index 0 is New and index 1 is Fix, matching the TaskType
            // property.
            cmbTaskTypeValue.Items.Add(Program.resourceManager.GetString("Task.Type.Adding"));
            cmbTaskTypeValue.Items.Add(Program.resourceManager.GetString("Task.Type.Fix"));

            btCancel.Text = Program.resourceManager.GetString("Button.Cancel");
            btOk.Text = Program.resourceManager.GetString("Button.OK");

            if (source != null)
            {
                this.Text = Program.resourceManager.GetString("TaskEditForm.Title.Edit");

                tbTaskNameValue.Text = source.Title;
                // Stored text uses bare "\n"; the multiline TextBox needs "\r\n" to break lines,
                // so "a\nb" is shown as "a\r\nb".
                tbTaskDescriptionValue.Text = source.Description.Replace("\n", "\r\n");
                tbTaskChangeLogDescriptionValue.Text = source.ChangeLogDescription.Replace("\n","\r\n");

                // Any type other than New selects index 1, the Fix entry.
                if (source.Type == TaskType.New)
                {
                    cmbTaskTypeValue.SelectedIndex = 0;
                }
                else
                {
                    cmbTaskTypeValue.SelectedIndex = 1;
                }
            }
            else
            {
                this.Text = Program.resourceManager.GetString("TaskEditForm.Title.Create");
                // A new task starts as New so the TaskType property never reads index -1.
                cmbTaskTypeValue.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Ok has no DialogResult of its own, so the dialog only closes when this handler sets one;
        /// an empty name keeps it open.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            // Only an exactly empty name is refused; a name made of spaces passes.
            if (string.Equals(tbTaskNameValue.Text, string.Empty))
            {
                MessageBox.Show(Program.resourceManager.GetString("TaskEditForm.Errors.TaskNameEmpty"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Line breaks return to "\n" before closing, so the properties hand back text in
                // stored form.
                tbTaskDescriptionValue.Text = tbTaskDescriptionValue.Text.Replace("\r\n", "\n");
                tbTaskChangeLogDescriptionValue.Text = tbTaskChangeLogDescriptionValue.Text.Replace("\r\n", "\n");
                // Setting DialogResult on a modal form ends ShowDialog with OK. It comes last, so
                // the caller only ever sees the converted text.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// base.Dispose also disposes the controls in the Controls collection; components is the
        /// only extra resource released here.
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
        /// Places every control in pixels written in hex, for example a client area of 0x154 by
        /// 0x255, which is 340 by 597, with both buttons at y 0x234 = 564. Tab order runs name 1,
        /// type 2, description 3, Cancel 4, OK 5, then the change log box at 0x11 = 17. Through
        /// AcceptButton, Enter presses OK, except inside the two AcceptsReturn boxes, where it adds
        /// a line.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TaskEditForm));
            this.btCancel = new Button();
            this.btOk = new Button();
            this.tbTaskNameValue = new TextBox();
            this.lbTaskNameTitle = new Label();
            this.lbTaskTypeTitle = new Label();
            this.cmbTaskTypeValue = new ComboBox();
            this.lbTaskDescriptionTitle = new Label();
            this.tbTaskDescriptionValue = new TextBox();
            this.tbTaskChangeLogDescriptionValue = new TextBox();
            this.lbTaskChangeLogDescriptionTitle = new Label();
            base.SuspendLayout();
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(0xc0, 0x234);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x3f, 0x16);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "[ Cancel ]";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btOk.Location = new Point(0x105, 0x234);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(0x3f, 0x16);
            this.btOk.TabIndex = 5;
            this.btOk.Text = "[ Ok ]";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.tbTaskNameValue.Location = new Point(15, 0x19);
            this.tbTaskNameValue.Name = "tbTaskNameValue";
            this.tbTaskNameValue.Size = new Size(0x135, 0x15);
            this.tbTaskNameValue.TabIndex = 1;
            this.lbTaskNameTitle.AutoSize = true;
            this.lbTaskNameTitle.Location = new Point(12, 9);
            this.lbTaskNameTitle.Name = "lbTaskNameTitle";
            this.lbTaskNameTitle.Size = new Size(0x60, 13);
            this.lbTaskNameTitle.TabIndex = 10;
            this.lbTaskNameTitle.Text = "[ TaskName_Title ]";
            this.lbTaskTypeTitle.AutoSize = true;
            this.lbTaskTypeTitle.Location = new Point(12, 0x3a);
            this.lbTaskTypeTitle.Name = "lbTaskTypeTitle";
            this.lbTaskTypeTitle.Size = new Size(0x47, 13);
            this.lbTaskTypeTitle.TabIndex = 14;
            this.lbTaskTypeTitle.Text = "[ Type_Title ]";
            this.cmbTaskTypeValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTaskTypeValue.FormattingEnabled = true;
            this.cmbTaskTypeValue.Location = new Point(15, 0x4a);
            this.cmbTaskTypeValue.Name = "cmbTaskTypeValue";
            this.cmbTaskTypeValue.Size = new Size(0xac, 0x15);
            this.cmbTaskTypeValue.TabIndex = 2;
            this.lbTaskDescriptionTitle.AutoSize = true;
            this.lbTaskDescriptionTitle.Location = new Point(12, 0x74);
            this.lbTaskDescriptionTitle.Name = "lbTaskDescriptionTitle";
            this.lbTaskDescriptionTitle.Size = new Size(100, 13);
            this.lbTaskDescriptionTitle.TabIndex = 0x10;
            this.lbTaskDescriptionTitle.Text = "[ Description_Title ]";
            this.tbTaskDescriptionValue.AcceptsReturn = true;
            this.tbTaskDescriptionValue.Font = new Font("Lucida Console", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tbTaskDescriptionValue.Location = new Point(15, 0x84);
            this.tbTaskDescriptionValue.Multiline = true;
            this.tbTaskDescriptionValue.Name = "tbTaskDescriptionValue";
            this.tbTaskDescriptionValue.Size = new Size(0x135, 0xc9);
            this.tbTaskDescriptionValue.TabIndex = 3;
            this.tbTaskChangeLogDescriptionValue.AcceptsReturn = true;
            this.tbTaskChangeLogDescriptionValue.Font = new Font("Lucida Console", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tbTaskChangeLogDescriptionValue.Location = new Point(15, 0x165);
            this.tbTaskChangeLogDescriptionValue.Multiline = true;
            this.tbTaskChangeLogDescriptionValue.Name = "tbTaskChangeLogDescriptionValue";
            this.tbTaskChangeLogDescriptionValue.Size = new Size(0x135, 0xc9);
            this.tbTaskChangeLogDescriptionValue.TabIndex = 0x11;
            this.lbTaskChangeLogDescriptionTitle.AutoSize = true;
            this.lbTaskChangeLogDescriptionTitle.Location = new Point(12, 0x155);
            this.lbTaskChangeLogDescriptionTitle.Name = "lbTaskChangeLogDescriptionTitle";
            this.lbTaskChangeLogDescriptionTitle.Size = new Size(0xb0, 13);
            this.lbTaskChangeLogDescriptionTitle.TabIndex = 0x12;
            this.lbTaskChangeLogDescriptionTitle.Text = "[ TaskChangeLogDescription_Title ]";
            base.AcceptButton = this.btOk;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btCancel;
            base.ClientSize = new Size(0x154, 0x255);
            base.Controls.Add(this.tbTaskChangeLogDescriptionValue);
            base.Controls.Add(this.lbTaskChangeLogDescriptionTitle);
            base.Controls.Add(this.tbTaskDescriptionValue);
            base.Controls.Add(this.lbTaskDescriptionTitle);
            base.Controls.Add(this.cmbTaskTypeValue);
            base.Controls.Add(this.lbTaskTypeTitle);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btOk);
            base.Controls.Add(this.tbTaskNameValue);
            base.Controls.Add(this.lbTaskNameTitle);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = ((Icon)resources.GetObject("$this.Icon"));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TaskEditForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "[ TaskEditForm_Title ]";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
