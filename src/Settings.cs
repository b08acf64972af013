/*
 * Persists the application settings object as XML in a per-user application data folder, under a
 * subfolder named after the running assembly. DoLoad first replaces ApplicationSettings with a
 * fresh default instance. It then swaps in the deserialized one only if the settings file exists
 * and parses. DoStore writes the current instance back to the same path and creates the folder if
 * needed. Both methods build the same file name and serializer namespace, so a file written by
 * DoStore is what DoLoad expects to read. Failures are swallowed in both directions, leaving
 * defaults after a bad load and no error after a failed save.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;

namespace BioLogViewer
{
#region tSettings

    /// <summary>
    /// Root type handed to XmlSerializer by tSettingsClass; its parameterless constructor is used
    /// both by deserialization and by every default fallback in DoLoad.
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
        /// <summary>
        /// Non-null after construction and after every path through DoLoad; callers read it after
        /// DoLoad and change it before DoStore.
        /// </summary>
        public tSettings ApplicationSettings;

        public tSettingsClass()
        {
            ApplicationSettings = new tSettings();
        }

        private string Settings_GetDataPath()
        {
            // Builds ApplicationData, a fixed folder, the assembly name, then Settings; load and
            // store both call this, so renaming the assembly moves where settings live.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Velnoria" + Path.DirectorySeparatorChar + typeof(Program).Assembly.GetName().Name + Path.DirectorySeparatorChar + "Settings";
        }

        public void DoLoad()
        {
            try
            {
                // The reset comes first so that a missing folder, a missing file or any exception
                // leaves defaults rather than the previous values.
                ApplicationSettings = new tSettings();

                string ASettingsFileName;
            // settings
                {
                    string AFolder = Settings_GetDataPath();
                    ASettingsFileName = AFolder + Path.DirectorySeparatorChar + "settings_001.xml";
                    // The assembly name serves as the default XML namespace, and it must match the
                    // one used in DoStore or CanDeserialize rejects the file.
                    XmlSerializer ASerializer = new XmlSerializer(typeof(tSettings), typeof(Program).Assembly.GetName().Name);
                    DirectoryInfo di = new DirectoryInfo(AFolder);
                    if (di.Exists)
                    {
                        if (File.Exists(ASettingsFileName))
                        {
                            FileStream fs = new FileStream(ASettingsFileName, FileMode.OpenOrCreate);
                            XmlReader AReader = XmlReader.Create(fs);
                            try
                            {
                                // If the root element does not match, the defaults from the reset
                                // above are kept.
                                if (ASerializer.CanDeserialize(AReader))
                                {
                                    ApplicationSettings = (tSettings)ASerializer.Deserialize(AReader);
                                }
                            }
                            catch
                            {
                                ApplicationSettings = new tSettings();
                            }
                            finally
                            {
                                // Closed in finally so the file handle is released even when
                                // deserialization throws.
                                AReader.Close();
                                fs.Close();
                            }
                        }
                    }
                }
            }
            catch
            {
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
                    string AFolder = Settings_GetDataPath();
                    ASettingsFileName = AFolder + Path.DirectorySeparatorChar + "settings_001.xml";
                    XmlSerializer ASerializer = new XmlSerializer(typeof(tSettings), typeof(Program).Assembly.GetName().Name);
                    DirectoryInfo di = new DirectoryInfo(AFolder);
                    if (!di.Exists)
                    {
                        // DoLoad never creates the folder, so the first store is what brings it
                        // into existence.
                        di.Create();
                    }
                    // FileMode.Create truncates an existing file, so the previous settings are
                    // replaced in full.
                    FileStream fs = new FileStream(ASettingsFileName, FileMode.Create);
                    XmlWriter AWriter = XmlWriter.Create(fs, new XmlWriterSettings());
                    try
                    {
                        // A serialization error is ignored here, and the writer and stream are
                        // still closed by the finally block.
                        ASerializer.Serialize(AWriter, ApplicationSettings);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        AWriter.Close();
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
