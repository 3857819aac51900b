using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AlsaTec.Tests
{
    /// <summary>
    /// Answers the modal dialogs that the code under test opens: while it is alive, every new
    /// dialog is closed with the next queued answer (OK once the queue is empty), and its caption
    /// and text are recorded.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Queue<DialogResult> answers;
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly System.Threading.Timer timer;
        public List<string> Shown { get; } = new List<string>();

        /// <summary>Forms that stay open and are never answered (the main window and the like).</summary>
        public static Func<Form, bool> Ignore = f => f.GetType().Namespace?.StartsWith("AlsaTec.Forms.General") == true && f.GetType().Name == "main_frmMain";

        public Dialogs(params DialogResult[] answers)
        {
            this.answers = new Queue<DialogResult>(answers);
            timer = new System.Threading.Timer(_ => Poll(), null, 100, 100);
        }

        private void Poll()
        {
            Form[] open;
            try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch { return; }
            foreach (var form in open)
            {
                if (!form.Modal || seen.Contains(form) || Ignore(form)) continue;
                lock (seen) seen.Add(form);
                DialogResult answer;
                lock (answers) answer = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                try
                {
                    form.BeginInvoke((Action)(() =>
                    {
                        lock (Shown) Shown.Add(form.Text + ": " + TextOf(form));
                        form.DialogResult = answer;
                        form.Close();
                    }));
                }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>A message box's message, or the dialog's own text.</summary>
        private static string TextOf(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field?.GetValue(form) as string ?? "";
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
