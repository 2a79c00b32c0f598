/*
 * Keeps a list of environments, each a name and a folder, in an XML file under the common
 * application data folder. Constructing the object loads that file if it exists. Otherwise it
 * builds the list from the default settings entries and saves it at once. Saving and loading share
 * one serializer and file path. On failure, both write the error to the Windows event log and
 * rethrow it, so callers still see the exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using PluginApp.Properties;

namespace PluginApp.Classes
{
    /// <summary>
    /// Classe responsável por guardar as configurações de ambiente selecionado
    /// </summary>
    public class ConfigFile
    {
        /// <summary>
        /// Pasta e nome do arquivo de configuração
        /// </summary>
        private string ConfigFilePath
        {
            get
            {
                // The folder is the common application data folder plus the product name. Each
                // read of this property builds the path again and creates the folder if it is
                // missing, so every save or load has a folder to use.
                string folder = string.Format("{0}\\{1}", System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), Application.ProductName);
                //get create the folder
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                return Path.Combine(folder, "PluginSession.Environment.xml");
            }
        }
        /// <summary>
        /// Lista de ambientes
        /// </summary>

        public List<Environment> Environments;

         

        /// <summary>
        /// Serializer utilizado para escrever e ler o XML
        /// </summary>
        private XmlSerializer xs;
        /// <summary>
        /// These are the event source and log names used by both catch blocks to record errors.
        /// </summary>
        private string sourceLog = "EDIVisualizer";
        private string log = "Application";
        /// <summary>
        /// Construtor
        /// </summary>
        public ConfigFile()
        {
            // The serializer is built for the concrete List type, so the cast after Deserialize
            // matches what it returns.
            xs = new XmlSerializer(typeof(List<Environment>));
            if (File.Exists(ConfigFilePath))
            {
                DeserializeEnvironment();
            }
            else
            {
                Environments = new List<Environment>();

                Environment environment;  
                foreach (string item in Settings.Default.DEFAULT_ENVIRONMENT)
                {
                    // Each default entry has the form "name;folder", for example
                    // "HUTCDVL;\\HUTCDVL\savmsg" giving "HUTCDVL" and "\\HUTCDVL\savmsg". Fields
                    // after the second are ignored. An entry with no ';' throws here.
                    string environmentName = item.Split(';')[0].Trim();
                    string environmentFolder = item.Split(';')[1].Trim();

                    environment = new Environment(environmentName, environmentFolder);
                    Environments.Add(environment);
                }
                // Saving at once writes the file, so the next construction loads it instead of
                // rebuilding the defaults.
                SerializeEnvironment();
            }
        }


        /// <summary>
        /// Serializa o XML
        /// </summary>
        public void SerializeEnvironment()
        {
            try
            {
                if (xs == null)
                {
                    xs = new XmlSerializer(typeof(IList<Environment>));
                }

                // StreamWriter overwrites any existing file, and the using block closes it even if
                // Serialize throws.
                using (StreamWriter writer = new StreamWriter(ConfigFilePath))
                {
                    xs.Serialize(writer, Environments);
                }
              
               
                
            }
            catch (Exception ex)
            {
                // The source is registered under the Application log the first time an error is
                // logged.
                if (!EventLog.SourceExists(sourceLog))
                {
                    EventLog.CreateEventSource(sourceLog, log);
                }
                // When there is an inner exception, its full text, including type, message and
                // stack, is logged instead of the outer message.
                if (ex.InnerException != null)
                {
                    EventLog.WriteEntry(sourceLog, ex.InnerException.ToString(), EventLogEntryType.Error);
                }
                else
                {
                    EventLog.WriteEntry(sourceLog, ex.Message, EventLogEntryType.Error);
                }
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Deserializa o XML
        /// </summary>
        public void DeserializeEnvironment()
        {
            try
            {
                if (xs == null)
                {
                    xs = new XmlSerializer(typeof(IList<Environment>));
                }
                using (StreamReader reader = new StreamReader(ConfigFilePath))
                {
                    // If the XML cannot be read, Deserialize throws before the assignment, so
                    // Environments keeps its previous value, which is null when called from the
                    // constructor.
                    Environments = (List<Environment>)xs.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {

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
                    EventLog.WriteEntry(sourceLog, ex.Message, EventLogEntryType.Error);
                }
                // Because of this rethrow, an unreadable file makes the constructor fail instead
                // of falling back to the defaults.
                throw;
            }
        }


    }
}
