/*
 * Builds the Create PTAGIS File dialog: a site code box, a list of sequence characters, a zip
 * check box and a label that shows the file name they make. Editing the site code or picking
 * another character calls DoShowFileName, so the label always joins the current site code, the
 * suffix passed in and the chosen character. After OK the caller reads APTAGISSiteID,
 * APTAGISLetter and F_ZipArchive.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BioLogViewer
{
    /// <summary>
    /// Confirms the PTAGIS file to create: the site code, the file's sequence character and
    /// whether to zip it. It shows the file name those give.
    /// </summary>
    public class FPTAGIS : Form
    {
        private string YearDaySuffix;
        private TextBox textBoxSiteID = new TextBox();
        private ComboBox comboBoxLetter = new ComboBox();
        private CheckBox checkBoxZip = new CheckBox();
        private Label labelFileName = new Label();

        /// <param name="AYearDaySuffix">The name's part after the site code, up to the sequence
        /// character, such as "24036.00".</param>
        public FPTAGIS(string AYearDaySuffix, string ASiteID)
        {
            // The suffix must be stored before the DoShowFileName call at the end of the
            // constructor, because the label text is built from it.
            YearDaySuffix = AYearDaySuffix;

            Label labelSiteID = new Label();
            labelSiteID.Location = new Point(12, 15);
            labelSiteID.Size = new Size(110, 20);
            labelSiteID.Text = "PTAGIS Site Code:";
            // Upper casing turns typed letters into capitals, so typing "abc" leaves "ABC" in Text
            // and in the file name.
            textBoxSiteID.CharacterCasing = CharacterCasing.Upper;
            textBoxSiteID.Location = new Point(128, 12);
            textBoxSiteID.Size = new Size(80, 20);
            textBoxSiteID.Text = ASiteID;
            // The handler is attached after Text is set, so the starting site code does not call
            // DoShowFileName; the call at the end of the constructor fills the label instead.
            textBoxSiteID.TextChanged += (sender, e) => DoShowFileName();

            Label labelLetter = new Label();
            labelLetter.Location = new Point(12, 41);
            labelLetter.Size = new Size(110, 20);
            labelLetter.Text = "File Sequence:";
            comboBoxLetter.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxLetter.Location = new Point(128, 38);
            comboBoxLetter.Size = new Size(80, 20);
            // The list holds 35 characters, 1 to 9 and then A to Z, each boxed as a char object so
            // that APTAGISLetter can unbox SelectedItem back to a char.
            comboBoxLetter.Items.AddRange("123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray().Select(x => (object)x).ToArray());
            // Index 0 selects the character 1. It is chosen before the handler below is attached,
            // so no redraw runs yet and SelectedItem has a value from the start.
            comboBoxLetter.SelectedIndex = 0;
            comboBoxLetter.SelectedIndexChanged += (sender, e) => DoShowFileName();

            checkBoxZip.Location = new Point(12, 66);
            checkBoxZip.Size = new Size(296, 20);
            checkBoxZip.Text = "Pack the file into a .zip archive";

            labelFileName.Location = new Point(12, 92);
            labelFileName.Size = new Size(296, 20);

            Button buttonOK = new Button();
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(152, 120);
            buttonOK.Text = "OK";

            Button buttonCancel = new Button();
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(233, 120);
            buttonCancel.Text = "Cancel";

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(320, 155);
            Controls.AddRange(new Control[] { labelSiteID, textBoxSiteID, labelLetter, comboBoxLetter, checkBoxZip, labelFileName, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Create PTAGIS File";
            DoShowFileName();
        }

        private void DoShowFileName()
        {
            // With site code ABC, suffix S and character 2, the label reads "File Name: ABCS2";
            // the three parts are joined with nothing between them.
            labelFileName.Text = "File Name: " + APTAGISSiteID + YearDaySuffix + APTAGISLetter;
        }

        public string APTAGISSiteID
        {
            get { return textBoxSiteID.Text; }
        }

        public char APTAGISLetter
        {
            // SelectedItem is one of the boxed chars added to the list, so unboxing it to char
            // matches the type it was stored as.
            get { return (char)comboBoxLetter.SelectedItem; }
        }

        public bool F_ZipArchive
        {
            // Checked is read at call time, so it gives the box as the user left it.
            get { return checkBoxZip.Checked; }
        }
    }
}
