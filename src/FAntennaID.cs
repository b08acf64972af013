/*
 * Builds a small modal dialog with a hex spin box limited to 0 to 255. The caller reads AntennaID
 * after the dialog closes and uses the DialogResult from OK or Cancel to decide whether to apply
 * it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BioLogViewer
{
    /// <summary>
    /// Asks for the antenna ID to set on the selected records, in hex as the grids show it.
    /// </summary>
    public class FAntennaID : Form
    {
        private NumericUpDown numericUpDownAntennaID = new NumericUpDown();

        public FAntennaID()
        {
            Label labelAntennaID = new Label();
            labelAntennaID.Location = new Point(12, 15);
            labelAntennaID.Size = new Size(110, 20);
            labelAntennaID.Text = "Antenna ID (hex):";
            // Hexadecimal changes only how the value is shown and typed. Value stays an ordinary
            // number, so typing 1F gives a Value of 31.
            numericUpDownAntennaID.Hexadecimal = true;
            numericUpDownAntennaID.Minimum = 0;
            // The range 0 to 255 is the full range of a byte, so the cast in AntennaID cannot
            // overflow.
            numericUpDownAntennaID.Maximum = 255;
            numericUpDownAntennaID.Location = new Point(128, 12);
            numericUpDownAntennaID.Size = new Size(60, 20);

            Button buttonOK = new Button();
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(32, 46);
            buttonOK.Text = "OK";

            Button buttonCancel = new Button();
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(113, 46);
            buttonCancel.Text = "Cancel";

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(200, 81);
            Controls.AddRange(new Control[] { labelAntennaID, numericUpDownAntennaID, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Antenna ID";
        }

        public byte AntennaID
        {
            // The getter reads the spin box each time it is called, so it returns the value the
            // box holds at that moment. With DecimalPlaces left at 0, that value is a whole
            // number.
            get { return (byte)numericUpDownAntennaID.Value; }
        }
    }
}
