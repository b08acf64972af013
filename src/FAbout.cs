/*
 * Builds the About dialog in code: one label with the assembly description and version on two
 * lines, and a single OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BioLogViewer
{
    /// <summary>
    /// Help > About: the program's description and version.
    /// </summary>
    public class FAbout : Form
    {
        public FAbout()
        {
            Label labelAbout = new Label();
            labelAbout.Location = new Point(12, 12);
            labelAbout.Size = new Size(296, 48);
            labelAbout.Text = tAssemblyAttributes.AssemblyDescription + "\r\nVersion " + tAssemblyAttributes.AssemblyVersion;

            Button buttonOK = new Button();
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(233, 68);
            buttonOK.Text = "OK";

            AcceptButton = buttonOK;
            // OK is both the accept and the cancel button, so Enter and Esc both close the dialog
            // with DialogResult.OK.
            CancelButton = buttonOK;
            ClientSize = new Size(320, 103);
            Controls.AddRange(new Control[] { labelAbout, buttonOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // CenterParent takes effect when the dialog is shown with ShowDialog and has an owner
            // to centre on.
            StartPosition = FormStartPosition.CenterParent;
            Text = "About " + tAssemblyAttributes.AssemblyDescription;
        }
    }
}
