using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LTodo.Tests
{
    /// <summary>
    /// Sets Program up as Main does, with LTodo.exe, segoeui.ttf and plugins/ in the test folder,
    /// and closes the message boxes a dialog shows.
    /// </summary>
    internal static class TestProgram
    {
        private static bool started;

        internal static void Start()
        {
            if (started)
                return;
            started = true;

            typeof(Program).GetField("appPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.GetDirectoryName(typeof(Program).Assembly.Location));
            Program.LoadPrivateFonts();
            Program.LoadPlugins();
            File.Delete(Path.Combine(Program.AppPath, "configuration.xml"));
            Program.configuration = ProgramConfiguration.Load();
            Program.ChangeUICulture("en-US");
            typeof(Program).GetField("form", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new LTodo.Forms.MainForm());
        }

        /// <summary>
        /// Runs the action on a second main window, which stops listening to Program afterwards.
        /// </summary>
        internal static void WithMainForm(Action<LTodo.Forms.MainForm> action)
        {
            FieldInfo projectLoaded = typeof(Program).GetField("ProjectLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            object handlers = projectLoaded.GetValue(null);
            try
            {
                using (LTodo.Forms.MainForm form = new LTodo.Forms.MainForm())
                    action(form);
            }
            finally
            {
                projectLoaded.SetValue(null, handlers);
            }
        }

        internal static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "ltodo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Runs the action and closes each message box it opens, returning their texts; with an
        /// answer the boxes give it, and fill handles any other dialog the action shows.
        /// </summary>
        internal static List<string> CloseMessageBoxes(Action action, DialogResult answer = DialogResult.None, Action<Form> fill = null)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            if (answer == DialogResult.None)
                                form.Close();
                            else
                                form.DialogResult = answer;
                        }
                        else if (fill != null && form.Modal)
                            fill(form);
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Calls a private method of an object, or a static one of a type, as its event or caller
        /// would.
        /// </summary>
        internal static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            try
            {
                return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        internal static FieldInfo Field(Type type, string name)
        {
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
        }
    }
}
