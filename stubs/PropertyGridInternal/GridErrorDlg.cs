// Stand-in for the error dialog of the .NET Framework property grid
// (System.Windows.Forms.PropertyGridInternal.GridErrorDlg, internal to its System.Windows.Forms),
// which GeoDepl opens by reflection to report time errors; Mono's System.Windows.Forms has none.
// It shows the message, the details below it, and an OK button.
namespace System.Windows.Forms.PropertyGridInternal
{
    using System.Drawing;

    public class GridErrorDlg : Form
    {
        private readonly Label lblMessage = new Label();
        private readonly TextBox txtDetails = new TextBox();

        public GridErrorDlg(PropertyGrid owner)
        {
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            lblMessage.SetBounds(12, 12, 376, 48);
            txtDetails.SetBounds(12, 66, 376, 110);
            txtDetails.Multiline = true;
            txtDetails.ReadOnly = true;
            txtDetails.ScrollBars = ScrollBars.Vertical;
            btnOk.SetBounds(313, 186, 75, 23);
            ClientSize = new Size(400, 220);
            Controls.AddRange(new Control[] { lblMessage, txtDetails, btnOk });
            AcceptButton = btnOk;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            if (owner != null)
            {
                Font = owner.Font;
            }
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
