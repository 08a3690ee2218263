/*
 * Shows a dialog listing change-log plugins in an owner-drawn list box. Each item is drawn as a
 * bold name with a smaller grey description below it, and a selected item gets a gradient fill and
 * a thin border. The brushes, pen and fonts are built once, in field initializers and the
 * constructor, and every DrawItem call reuses them. OK starts disabled and is enabled by the first
 * selection, while Escape cancels the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using LTodo.Core;

namespace LTodo.Forms {
    public partial class PluginsAssociationForm : Form {

        /// <summary>
        /// Brushes, pen and fonts are created once per form and reused on every DrawItem call
        /// rather than allocated per item; Dispose releases them.
        /// </summary>
        private LinearGradientBrush selectedItemBackgroundBrush;
        private SolidBrush selectedItemBorderBrush;
        private SolidBrush defaultBackgroundBrush;

        private SolidBrush pluginNameBrush = new SolidBrush(Color.FromArgb(40, 40, 40));
        private SolidBrush pluginInformationsBrush = new SolidBrush(Color.Gray);

        private Pen selectedItemBorderPen;

        private Font pluginNameFont = new Font("Segoe UI", 9f, FontStyle.Bold);
        private Font pluginInformationsFont = new Font("Segoe UI", 8f, FontStyle.Regular);

        public PluginsAssociationForm() {
            InitializeComponent();

            // Localisation.
            this.Text = Program.resourceManager.GetString("PluginsAssociationForm.Title");
            btCancel.Text = Program.resourceManager.GetString("Button.Cancel");
            btOk.Text = Program.resourceManager.GetString("Button.OK");

            LoadPluginsList();
            // With OK disabled, the dialog cannot be confirmed before a plugin is chosen.
            btOk.Enabled = false;

            // The gradient runs from top to bottom over one item height, from a light blue to a
            // slightly deeper blue.
            selectedItemBackgroundBrush = new LinearGradientBrush(
                new Point(0, 0), new Point(0, lsbChangeLogPluginsList.ItemHeight), Color.FromArgb(217, 238, 248), Color.FromArgb(190, 225, 245));
            selectedItemBorderBrush = new SolidBrush(Color.FromArgb(198, 220, 233));
            selectedItemBorderPen = new Pen(selectedItemBorderBrush);
            defaultBackgroundBrush = new SolidBrush(Color.White);
        }

        private void lsbChangeLogPluginsList_DrawItem(object sender, DrawItemEventArgs e) {
            // DrawItem can be raised with index -1, for example when there is no item to draw, and
            // then nothing is painted.
            if (e.Index < 0) return;
            // Every list entry is expected to be an IChangeLogPlugin, and the cast throws for
            // anything else.
            IChangeLogPlugin plugin = (IChangeLogPlugin)lsbChangeLogPluginsList.Items[e.Index];

            if ((e.State & DrawItemState.Selected) != 0) {
                e.Graphics.FillRectangle(selectedItemBackgroundBrush, e.Bounds);
                // Width and height are reduced by one because DrawRectangle's outline extends one
                // pixel past the given size, which would clip the right and bottom edges.
                e.Graphics.DrawRectangle(selectedItemBorderPen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            } else {
                e.Graphics.FillRectangle(defaultBackgroundBrush, e.Bounds);
            }

            // The name is drawn 3 pixels below the item top and the description 18 pixels below
            // it, so the item height must leave room for both lines.
            e.Graphics.DrawString(plugin.Name, pluginNameFont, pluginNameBrush, e.Bounds.X, e.Bounds.Y + 3);
            e.Graphics.DrawString(plugin.Description, pluginInformationsFont, pluginInformationsBrush, e.Bounds.X, e.Bounds.Y + 18);
        }

        private void PluginsAssociationForm_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) DialogResult = DialogResult.Cancel;
        }

        private void lsbChangeLogPluginsList_SelectedIndexChanged(object sender, EventArgs e) {
            // Once enabled, OK stays enabled, because this handler never disables it.
            if (lsbChangeLogPluginsList.SelectedIndex != -1) { // Enable the OK button when a plugin is selected.
                btOk.Enabled = true;
            }
        }
    }
}
