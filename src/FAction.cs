using System.Drawing;
using System.Windows.Forms;

namespace BioLogViewer
{
    /// <summary>
    /// Shows the progress of a long action, such as an export. The user may close it while the
    /// action goes on.
    /// </summary>
    public class FAction : Form
    {
        private Label labelAction = new Label();
        private ProgressBar progressBarAction = new ProgressBar();

        /// <param name="F_Marquee">True when the action cannot tell how far it is, so the bar only
        /// moves; false when UpdateAction gives the percent done.</param>
        public FAction(bool F_Marquee)
        {
            labelAction.Location = new Point(12, 12);
            labelAction.Size = new Size(296, 20);
            progressBarAction.Location = new Point(12, 36);
            progressBarAction.Size = new Size(296, 20);
            progressBarAction.Style = F_Marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;

            ClientSize = new Size(320, 68);
            Controls.AddRange(new Control[] { labelAction, progressBarAction });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Shows the step, such as "Exporting... ", and its percent done.
        /// </summary>
        public void UpdateAction(string APrefix, int APercent)
        {
            labelAction.Text = APrefix + APercent.ToString() + "%";
            if (progressBarAction.Style != ProgressBarStyle.Marquee)
                progressBarAction.Value = APercent;
            Update();
        }
    }
}
