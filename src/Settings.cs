using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;

namespace BioLogViewer
{
#region tSettings

    /// <summary>
    /// The serialized root element of the settings file; it has no members yet.
    /// </summary>
    public class tSettings
    {
        public tSettings()
        {
        }
    }

#endregion

#region tSettingsClass

    class tSettingsClass
    {
        public tSettings ApplicationSettings;

        public tSettingsClass()
        {
            ApplicationSettings = new tSettings();
        }

        private string Settings_GetDataPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Velnoria" + Path.DirectorySeparatorChar + typeof(Program).Assembly.GetName().Name + Path.DirectorySeparatorChar + "Settings";
        }

        public void DoLoad()
        {
            try
            {
                // Defaults are set first, so every path that does not deserialize leaves defaults
                // in place.
                ApplicationSettings = new tSettings();

                string ASettingsFileName;
            // settings
                {
                    string b = Settings_GetDataPath();
                    ASettingsFileName = b + Path.DirectorySeparatorChar + "settings_001.xml";
                    // The default namespace is the assembly name and must match the one DoStore
                    // writes, or CanDeserialize rejects the file.
                    XmlSerializer x = new XmlSerializer(typeof(tSettings), typeof(Program).Assembly.GetName().Name);
                    DirectoryInfo di = new DirectoryInfo(b);
                    // If the folder or the file is missing, the defaults are kept and nothing is
                    // created here.
                    if (di.Exists)
                    {
                        if (File.Exists(ASettingsFileName))
                        {
                            FileStream fs = new FileStream(ASettingsFileName, FileMode.OpenOrCreate);
                            XmlReader rx = XmlReader.Create(fs);
                            try
                            {
                                // CanDeserialize checks that the root element matches; a file with
                                // any other root keeps the defaults.
                                if (x.CanDeserialize(rx))
                                {
                                    ApplicationSettings = (tSettings)x.Deserialize(rx);
                                }
                            }
                            catch
                            {
                                ApplicationSettings = new tSettings();
                            }
                            finally
                            {
                                // The reader is closed before the stream it reads from.
                                rx.Close();
                                fs.Close();
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure outside the inner block, such as the file being locked, also falls
                // back to defaults.
                ApplicationSettings = new tSettings();
            }
        }

        public void DoStore()
        {
            try
            {
                string ASettingsFileName;
            // settings
                {
                    string b = Settings_GetDataPath();
                    ASettingsFileName = b + Path.DirectorySeparatorChar + "settings_001.xml";
                    XmlSerializer x = new XmlSerializer(typeof(tSettings), typeof(Program).Assembly.GetName().Name);
                    DirectoryInfo di = new DirectoryInfo(b);
                    if (!di.Exists)
                    {
                        di.Create();
                    }
                    // FileMode.Create truncates an existing file before it is written.
                    FileStream fs = new FileStream(ASettingsFileName, FileMode.Create);
                    XmlWriterSettings xxx = new XmlWriterSettings();
                    XmlWriter xx = XmlWriter.Create(fs, xxx);
                    // Serialization errors are ignored, so saving never reports a failure to the
                    // caller.
                    try
                    {
                        x.Serialize(xx, ApplicationSettings);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        xx.Close();
                        fs.Close();
                    }
                }
            }
            catch
            {
            }
        }
    }

#endregion
}
