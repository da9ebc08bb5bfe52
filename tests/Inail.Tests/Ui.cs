using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share the one Windows Forms thread of the process; the tests that change the
// practice data file name it through an environment variable.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Inail.Tests
{
    /// <summary>Reaches the private controls and handlers of the plug-in's forms.</summary>
    internal static class Ui
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        public static void Call(object form, string handler, object sender = null, EventArgs e = null)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { sender, e });
        }

        /// <summary>
        /// Runs the action while a timer answers the modal dialogs it opens: message boxes are
        /// closed and their texts returned, any other dialog is handed to answer.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer = null)
        {
            List<string> messages = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        FieldInfo text = dialog.GetType().GetField("msgbox_text", Private);
                        if (text != null)
                        {
                            messages.Add((string)text.GetValue(dialog));
                            dialog.Close();
                        }
                        else if (answer != null)
                        {
                            answer(dialog);
                        }
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        /// <summary>Types the path into Mono's file dialog and confirms it.</summary>
        public static void ChooseFile(Form dialog, string path)
        {
            List<Control> controls = All(dialog).ToList();
            controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
