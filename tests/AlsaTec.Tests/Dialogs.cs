using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AlsaTec.Tests
{
    /// <summary>
    /// Answers the modal dialogs that the code under test opens: while it is alive, every new
    /// dialog gets the next queued answer (OK once the queue is empty) and its caption and text
    /// are recorded. An answer is a DialogResult, or an Action&lt;Form&gt; that fills the dialog
    /// and closes it itself (see ChooseFile, ChooseFolder).
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Queue<object> answers;
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Dictionary<Form, object> given = new Dictionary<Form, object>();
        private readonly System.Threading.Timer timer;
        public List<string> Shown { get; } = new List<string>();

        public Dialogs(params object[] answers)
        {
            this.answers = new Queue<object>(answers);
            timer = new System.Threading.Timer(_ => Poll(), null, 100, 100);
        }

        private void Poll()
        {
            Form[] open;
            try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch { return; }
            foreach (var form in open)
            {
                object answer;
                lock (seen)
                {
                    if (!form.Modal || !form.Visible || seen.Contains(form)) continue;
                    seen.Add(form);
                    if (!given.TryGetValue(form, out answer))
                        lock (answers) given[form] = answer = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                }
                try
                {
                    form.BeginInvoke((Action)(() =>
                    {
                        lock (Shown) Shown.Add(form.Text + ": " + TextOf(form));
                        if (answer is Action<Form> fill)
                        {
                            try { fill(form); return; }
                            catch (Exception e) { lock (Shown) Shown.Add("could not answer: " + e.Message); }
                            answer = DialogResult.Cancel;
                        }
                        form.DialogResult = (DialogResult)answer;
                        form.Close();
                    }));
                }
                catch (InvalidOperationException) { lock (seen) seen.Remove(form); } // no handle yet: again next time
            }
        }

        /// <summary>A message box's message, or the dialog's own text.</summary>
        private static string TextOf(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field?.GetValue(form) as string ?? "";
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in All(c)) yield return child;
            }
        }

        /// <summary>Answers an open or save file dialog with the given path.</summary>
        public static Action<Form> ChooseFile(string path) => form =>
        {
            All(form).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = path;
            All(form).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        };

        /// <summary>Answers a folder browser with the given folder.</summary>
        public static Action<Form> ChooseFolder(string path) => form =>
        {
            var owner = (FolderBrowserDialog)form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            owner.SelectedPath = path;
            form.DialogResult = DialogResult.OK;
            form.Close();
        };

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
