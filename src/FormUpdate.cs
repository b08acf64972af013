/*
 * Builds a fixed dialog that says the running version cannot check for updates. Its text uses the
 * assembly description and version, and its one OK button closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BioLogViewer
{
    /// <summary>
    /// Shown by Check For Updates when the program was not installed from the network, so no
    /// update can be looked up.
    /// </summary>
    public class FormUpdate : Form
    {
        public FormUpdate()
        {
            Label labelUpdate = new Label();
            labelUpdate.Location = new Point(12, 12);
            labelUpdate.Size = new Size(296, 48);
            // The label text is set once when the form is built and is not refreshed while the
            // dialog is open.
            labelUpdate.Text = tAssemblyAttributes.AssemblyDescription + " v." + tAssemblyAttributes.AssemblyVersion +
                " is a standalone version.\r\nIt cannot check for updates; install a newer version to update it.";

            Button buttonOK = new Button();
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(233, 68);
            buttonOK.Text = "OK";

            AcceptButton = buttonOK;
            // OK also serves as the cancel button, so Esc closes the dialog with DialogResult.OK
            // as well.
            CancelButton = buttonOK;
            ClientSize = new Size(320, 103);
            Controls.AddRange(new Control[] { labelUpdate, buttonOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Check For Updates";
        }
    }
}
