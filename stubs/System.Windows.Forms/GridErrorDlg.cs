// Stand-in for System.Windows.Forms.PropertyGridInternal.GridErrorDlg, the .NET Framework's own
// (non-public) grid error dialog that GeoDepl's windows open through reflection to report a time
// error. Mono's System.Windows.Forms has no such class, so this one is looked up in its place: a
// dialog with the same constructor and Message/Details properties, showing the message, the
// details (where the error is) and OK / Annuler.
using System.Drawing;

namespace System.Windows.Forms.PropertyGridInternal
{
    public class GridErrorDlg : Form
    {
        private readonly Label lblMessage = new Label { Location = new Point(12, 12), Size = new Size(420, 48) };
        private readonly TextBox txtDetails = new TextBox { Location = new Point(12, 66), Size = new Size(420, 90), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public GridErrorDlg(PropertyGrid owner)
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(276, 166) };
            Button annuler = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Location = new Point(357, 166) };
            ClientSize = new Size(444, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Controls.AddRange(new Control[] { lblMessage, txtDetails, ok, annuler });
            AcceptButton = ok;
            CancelButton = annuler;
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public string Details
        {
            get { return txtDetails.Text; }
            set { txtDetails.Text = value; }
        }
    }
}
