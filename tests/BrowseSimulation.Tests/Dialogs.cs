/*
 * Test helper that answers the modal windows an action opens. A timer, which the modal loop keeps
 * running, hands each answer in turn to the newest visible window once that window is of the
 * answer's type and not the one answered last; the texts of the message boxes it answers are recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BrowseSimulation.Tests
{
    internal class Dialogs
    {
        private readonly Queue<KeyValuePair<string, Action<Form>>> answers = new Queue<KeyValuePair<string, Action<Form>>>();

        private Form lastAnswered;

        public List<string> Messages { get; } = new List<string>();

        public Dialogs Answer(string formType, Action<Form> answer)
        {
            answers.Enqueue(new KeyValuePair<string, Action<Form>>(formType, answer));
            return this;
        }

        public Dialogs Message(DialogResult button)
        {
            return Answer("MessageBoxForm", form => form.Controls.OfType<Button>().First(b => b.Text == button.ToString()).PerformClick());
        }

        public Dialogs Run(Action action)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    // A window just answered may still be showing while it closes.
                    if (answers.Count == 0 || form == null || form == lastAnswered || form.GetType().Name != answers.Peek().Key)
                        return;
                    lastAnswered = form;
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                        Messages.Add((string)text.GetValue(form));
                    // Mono fires no tick while one runs, so the answer runs after the tick, letting
                    // a window that the answer opens be answered too.
                    form.BeginInvoke(answers.Dequeue().Value, form);
                };
                timer.Start();
                action();
            }
            Assert.Empty(answers);
            return this;
        }

        public static void Fill(Control form, string name, object value)
        {
            var control = form.Controls.Find(name, true).Single();
            if (control is NumericUpDown)
                ((NumericUpDown)control).Value = Convert.ToDecimal(value);
            else
                control.Text = (string)value;
        }

        public static void Click(Control parent, string name)
        {
            ((Button)parent.Controls.Find(name, true).Single()).PerformClick();
        }
    }
}
