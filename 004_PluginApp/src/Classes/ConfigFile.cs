using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PluginApp.Classes
{
    public class ConfigFile
    {
        private string ConfigFilePath
        {
            get
            {
                // Shared across users: the common application data folder, then a subfolder named
                // after the product.
                string folderPath = string.Format("{0}\\{1}", System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), Application.ProductName);
                return Path.Combine(folderPath, "PluginSession.Environment.xml");
            }
        }

        private string sourceLog = "EDIVisualizer";
        private string log = "Application";

        public List<Environment> Environments;

        private XmlSerializer xs;

        /// <summary>
        /// Environments stays null when the file is missing, so anything that reads it must handle
        /// null.
        /// </summary>
        public ConfigFile()
        {
            xs = new XmlSerializer(typeof(List<Environment>));

            if (File.Exists(ConfigFilePath))
            {
                DeserializeEnvironment();
            }

        }
        

        public void DeserializeEnvironment()
        {
            try
            {
                if (xs == null)
                {
                    // Only reached if xs was never set; the constructor always sets it.
                    xs = new XmlSerializer(typeof(IList<Environment>));
                }

                // The reader is closed only on success; when deserializing throws, it is left to
                // the finalizer.
                StreamReader reader = new StreamReader(ConfigFilePath);

                Environments = (List<Environment>)xs.Deserialize(reader);

                reader.Close();
            }
            catch (Exception ex)
            {
                // Creating an event source needs administrative rights, so this can throw and hide
                // the original error.
                if (!EventLog.SourceExists(sourceLog))
                {
                    EventLog.CreateEventSource(sourceLog, log);
                }
                if (ex.InnerException != null)
                {
                    EventLog.WriteEntry(sourceLog, ex.InnerException.ToString(), EventLogEntryType.Error);
                }
                else
                {
                    EventLog.WriteEntry(sourceLog, ex.Message.ToString(), EventLogEntryType.Error);
                }

                // Logs and then rethrows, so a bad config file makes the plug-in constructor fail.
                throw;
            }
        }
        
    }
}
