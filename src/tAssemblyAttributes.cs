/*
 * Reads two of the program's assembly attributes by reflection each time a property is read.
 */
using System.Reflection;

namespace BioLogViewer
{
    /// <summary>
    /// The program's own assembly attributes, as the project file sets them.
    /// </summary>
    static class tAssemblyAttributes
    {
        public static string AssemblyDescription
        {
            get
            {
                object[] attributes = typeof(Program).Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // Empty when the project sets no description; with several, the first one returned
                // is used.
                return attributes.Length > 0 ? ((AssemblyDescriptionAttribute)attributes[0]).Description : string.Empty;
            }
        }

        public static string AssemblyVersion
        {
            get { return typeof(Program).Assembly.GetName().Version.ToString(); }
        }
    }
}
