using System.Drawing;

namespace BioLogViewer.Properties
{
    /// <summary>
    /// The program's images. The art is missing, so each image is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap page_add
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
