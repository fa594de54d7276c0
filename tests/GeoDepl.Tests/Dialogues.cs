using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GeoDepl.Tests
{
    // Answers, in order, the modal dialogs that a job opens (as a user would) and keeps the texts
    // of the message boxes shown. A dialog with no answer left is closed with Cancel.
    public sealed class Dialogues : IDisposable
    {
        private readonly Queue<Action<Form>> reponses;
        private readonly HashSet<Form> vus = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();

        public Dialogues(params Action<Form>[] reponses)
        {
            this.reponses = new Queue<Action<Form>>(reponses);
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal && o.Visible && !vus.Contains(o));
            if (f == null)
                return;
            vus.Add(f);
            if (f.GetType().Name == "MessageBoxForm")
                Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
            Action<Form> reponse = reponses.Count > 0 ? reponses.Dequeue() : Bouton(DialogResult.Cancel);
            f.BeginInvoke(reponse, f);
        }

        // Clicks the dialog's button that gives this result, or closes the dialog with it. A message
        // box is closed with it: Mono's buttons don't carry their results (in Yes/No/Cancel, No has Cancel).
        public static Action<Form> Bouton(DialogResult resultat)
        {
            return f =>
            {
                Button b = f.GetType().Name == "MessageBoxForm" ? null : Tous(f).OfType<Button>().FirstOrDefault(c => c.DialogResult == resultat);
                if (b != null)
                    b.PerformClick();
                else
                    f.DialogResult = resultat;
            };
        }

        public static IEnumerable<Control> Tous(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control enfant in Tous(c))
                    yield return enfant;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
