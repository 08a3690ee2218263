using System;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.IO;

namespace BasePlugins
{
	/// <summary>
	/// Cette classe permet générer un ChangeLog au format PDF (.PDF).
	/// </summary>
	public class PDFChangeLogGenerator : LTodo.Core.IChangeLogPlugin
	{
		/// <summary>The list of all plugin parameters</summary>
		private LTodo.Core.PluginParameter[] parameters;
		private PathConfigurationForm configurationForm;

		/// <summary>Gets the name of the plugin.</summary>
		public override string Name { get { return "PDF ChangeLog Generator"; } }
		/// <summary>Gets the description of the plugin.</summary>
		public override string Description { get { return "Générateur de ChangeLog Format PDF (.PDF)"; } }
		/// <summary>Gets the version of the plugin.</summary>
		public override Version Version { get { return new Version(1, 0, 0); } }
		/// <summary>Gets or Sets the list of all plugin parameters</summary>
		public override LTodo.Core.PluginParameter[] Parameters { get { return parameters; } set { parameters = value; } }

		/// <summary>
		/// Registers the DejaVu stand-in for the Windows fonts before the first XFont is made.
		/// </summary>
		static PDFChangeLogGenerator()
		{
			PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new DejaVuFontResolver();
		}

		/// <summary>
		/// Generate a ChangeLog from the given parameters.
		/// </summary>
		/// <param name="source">The release the ChangeLog is made of</param>
		/// <param name="projectName">The name of the project</param>
		public override void GenerateChangeLog(LTodo.Core.ProjectRelease source, string projectName)
		{
			// Checks the given path
			if (!Directory.Exists(parameters[0].Content)) throw new Exception("Dossier introuvable.");

			// Creates the document
			PdfDocument PDFDocument = new PdfDocument();
			// The whole change log is drawn on this single A4 page.
			PdfPage Page = PDFDocument.AddPage();
			Page.Size = PdfSharp.PageSize.A4;
			XGraphics gfx = XGraphics.FromPdfPage(Page);
			// Unicode encoding lets names and descriptions use characters outside the Windows ANSI
			// set.
			XPdfFontOptions fontOptions = new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Default);
			XFont titleFont = new XFont("Tahoma", 19, XFontStyleEx.Bold, fontOptions);
			XFont contentFont = new XFont("Lucida Console", 10, XFontStyleEx.Regular, fontOptions);
			PdfSharp.Drawing.Layout.XTextFormatter tf = new PdfSharp.Drawing.Layout.XTextFormatter(gfx);

			// Defines titleRectangle and contentRectangle
			string projectTitle = "Projet " + projectName + " - Release " + source.VersionString;
			// The title height is measured once and both rectangles are derived from it. On a
			// 595-point-wide A4 page with a measured height of 23, the title box spans x 15 to 580
			// and y 15 to 43. The content starts at x 25, y 53, is 545 wide and ends 25 points
			// above the page bottom.
			XSize labelAsXSize = gfx.MeasureString(projectTitle, titleFont);
			XRect titleRectangle = new XRect(15, 15, Page.Width - 30, labelAsXSize.Height + 5);
			XRect contentRectangle = new XRect(25, labelAsXSize.Height + 30, Page.Width - 50, Page.Height - labelAsXSize.Height - 55);
			// Generates title
			gfx.DrawRectangle(XBrushes.LightGray, titleRectangle);
			// The formatter keeps its last alignment, so it is set before each DrawString call.
			tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Center;
			tf.DrawString(projectTitle, titleFont, XBrushes.Black, titleRectangle);

			// Generates content
			StringBuilder sb = new StringBuilder();
			int fg, ft;
			// Here a group is chosen only by having a non-empty description, whatever its state. A
			// group without one is skipped together with all its tasks.
			for (fg = 0; fg < source.TaskGroups.Length; fg++) if (!String.IsNullOrEmpty(source.TaskGroups[fg].ChangeLogDescription))
			{
				// Writes the feature group name
				sb.AppendLine(" * " + source.TaskGroups[fg].ChangeLogDescription);

				// Writes all the tasks of the feature group
				if (source.TaskGroups[fg].Tasks != null) for (ft = 0; ft < source.TaskGroups[fg].Tasks.Length; ft++)
				{
					// Tasks with a null or empty description are left out.
					if (!String.IsNullOrEmpty(source.TaskGroups[fg].Tasks[ft].ChangeLogDescription)) sb.AppendLine("- " + source.TaskGroups[fg].Tasks[ft].ChangeLogDescription);
				}

				// Writes an blank line after the group and the tasks are written
				sb.AppendLine();
			}
			// The alignment goes back to Left for the body after the centred title.
			tf.Alignment = PdfSharp.Drawing.Layout.XParagraphAlignment.Left;
			tf.DrawString(sb.ToString(), contentFont, XBrushes.Black, contentRectangle);

			// Saves the file
			PDFDocument.Save(parameters[0].Content + "\\ChangeLog_" + projectName + "_" + source.VersionString + ".pdf");
		}

		/// <summary>
		/// Lauches the setting of plugin paramters by displaying an information form.
		/// </summary>
		public override void ShowConfigurationForm()
		{
			// Creates a new configuration form
			configurationForm = new PathConfigurationForm();
			// Slot 0 of parameters must already hold the output path before the dialog opens.
			configurationForm.Text = "Paramètres du plugin " + Name;
			configurationForm.OutputPath = parameters[0].Content;

			// Displays the form and gets the result, updating the parameter to save its new value
			if (configurationForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				parameters[0].Content = configurationForm.OutputPath;

			// ShowDialog does not dispose the form on close, so it is disposed here after either
			// result.
			configurationForm.Dispose();
			configurationForm = null;
		}

		/// <summary>
		/// Resets the parameters to their default values.
		/// </summary>
		public override void ReloadDefaultParameters()
		{
			// Only "output_path" is kept, read at index 0, and it defaults to the user's Personal
			// (Documents) folder.
			parameters = new LTodo.Core.PluginParameter[] {
				new LTodo.Core.PluginParameter("output_path", System.Environment.GetFolderPath(Environment.SpecialFolder.Personal))
			};
		}

		public override void Dispose()
		{
		}
	}
}
