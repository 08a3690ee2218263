using System;
using System.Text;
using System.IO;

namespace BasePlugins
{
	/// <summary>
	/// Cette classe permet générer un ChangeLog au format texte.
	/// </summary>
	public class TextChangeLogGenerator : LTodo.Core.IChangeLogPlugin
	{
		/// <summary>The list of all plugin parameters</summary>
		private LTodo.Core.PluginParameter[] parameters;
		private PathConfigurationForm configurationForm;

		/// <summary>Gets the name of the plugin.</summary>
		public override string Name { get { return "Text ChangeLog Generator"; } }
		/// <summary>Gets the description of the plugin.</summary>
		public override string Description { get { return "Générateur de ChangeLog Format Texte (.txt)"; } }
		/// <summary>Gets the version of the plugin.</summary>
		public override Version Version { get { return new Version(1, 0, 0); } }
		/// <summary>Gets or Sets the list of all plugin parameters</summary>
		public override LTodo.Core.PluginParameter[] Parameters { get { return parameters; } set { parameters = value; } }

		/// <summary>
		/// Generate a ChangeLog from the given parameters.
		/// </summary>
		/// <param name="source">The release the ChangeLog is made of</param>
		/// <param name="projectName">The name of the project</param>
		public override void GenerateChangeLog(LTodo.Core.ProjectRelease source, string projectName)
		{
			// Checks the given path
			if (!Directory.Exists(parameters[0].Content)) throw new Exception("Dossier introuvable.");

			StringBuilder sb = new StringBuilder();
			sb.AppendLine("Projet " + projectName + " version " + source.VersionString);
			sb.AppendLine("-------------");

			int fg, ft;
			// Writes all the task groups
			for (fg = 0; fg < source.TaskGroups.Length; fg++)
			{
				// Only completed groups are written. An empty group description only drops the
				// header line; the group's tasks are still listed.
				if (source.TaskGroups[fg].State == LTodo.Core.TodoState.Done)
				{
					// Writes the feature group name
					if (!String.Equals(string.Empty, source.TaskGroups[fg].ChangeLogDescription)) sb.AppendLine(" * " + source.TaskGroups[fg].ChangeLogDescription);

					// Writes all the tasks of the feature group
					if (source.TaskGroups[fg].Tasks != null) for (ft = 0; ft < source.TaskGroups[fg].Tasks.Length; ft++)
					{
						// Tasks whose description is null or empty are left out.
						if (!String.IsNullOrEmpty(source.TaskGroups[fg].Tasks[ft].ChangeLogDescription)) sb.AppendLine("- " + source.TaskGroups[fg].Tasks[ft].ChangeLogDescription);
					}

					// Writes an blank line after the group and the tasks are written
					sb.AppendLine();
				}
			}

			// Writes to the file
			using (TextWriter tw = File.CreateText(parameters[0].Content + "\\ChangeLog_" + projectName + "_" + source.VersionString + ".txt"))
			{
				tw.Write(sb.ToString());
				tw.Flush();
				tw.Close();
			}
		}

		/// <summary>
		/// Lauches the setting of plugin paramters by displaying an information form.
		/// </summary>
		public override void ShowConfigurationForm()
		{
			// Creates a new configuration form
			configurationForm = new PathConfigurationForm();
			// Slot 0 of parameters must already hold the output path, either from
			// ReloadDefaultParameters or from the Parameters setter. The dialog opens showing that
			// path.
			configurationForm.Text = "Paramètres du plugin " + Name;
			configurationForm.OutputPath = parameters[0].Content;

			// Displays the form and gets the result, updating the parameter to save its new value
			if (configurationForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				parameters[0].Content = configurationForm.OutputPath;

			// ShowDialog does not dispose the form when it closes, so it is released here whether
			// or not the user confirmed.
			configurationForm.Dispose();
			configurationForm = null;
		}

		/// <summary>
		/// Resets the parameters to their default values.
		/// </summary>
		public override void ReloadDefaultParameters()
		{
			// Only one parameter, "output_path", is kept. The other methods read it at index 0.
			// Its default is the user's Personal (Documents) folder.
			parameters = new LTodo.Core.PluginParameter[] {
				new LTodo.Core.PluginParameter("output_path", System.Environment.GetFolderPath(Environment.SpecialFolder.Personal))
			};
		}

		public override void Dispose()
		{
		}
	}
}
