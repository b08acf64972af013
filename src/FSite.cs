/*
 * Builds a modal dialog with two text boxes, Site ID and Site Name. The caller can preset both
 * through ASiteID and ASiteName and read them back after the dialog closes. The form does no
 * checking, so empty text or spaces come back exactly as typed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BioLogViewer
{
    /// <summary>
    /// Adds or edits a site: its ID and its name.
    /// </summary>
    public class FSite : Form
    {
        private TextBox textBoxSiteID = new TextBox();
        private TextBox textBoxSiteName = new TextBox();

        public FSite()
        {
            Label labelSiteID = new Label();
            labelSiteID.Location = new Point(12, 15);
            labelSiteID.Size = new Size(70, 20);
            labelSiteID.Text = "Site ID:";
            textBoxSiteID.Location = new Point(88, 12);
            textBoxSiteID.Size = new Size(220, 20);

            Label labelSiteName = new Label();
            labelSiteName.Location = new Point(12, 41);
            labelSiteName.Size = new Size(70, 20);
            labelSiteName.Text = "Site Name:";
            textBoxSiteName.Location = new Point(88, 38);
            textBoxSiteName.Size = new Size(220, 20);

            Button buttonOK = new Button();
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(152, 72);
            buttonOK.Text = "OK";

            Button buttonCancel = new Button();
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(233, 72);
            buttonCancel.Text = "Cancel";

            AcceptButton = buttonOK;
            // AcceptButton lets Enter close the dialog with OK even while a text box has focus,
            // and CancelButton lets Esc close it with Cancel.
            CancelButton = buttonCancel;
            ClientSize = new Size(320, 107);
            Controls.AddRange(new Control[] { labelSiteID, textBoxSiteID, labelSiteName, textBoxSiteName, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Site";
        }

        public string ASiteID
        {
            get { return textBoxSiteID.Text; }
            // The setter writes straight into the box, so a value set while the dialog is open
            // replaces what the user sees and has typed.
            set { textBoxSiteID.Text = value; }
        }

        public string ASiteName
        {
            get { return textBoxSiteName.Text; }
            // The getter returns the box's text as it is, with no trimming.
            set { textBoxSiteName.Text = value; }
        }
    }
}
