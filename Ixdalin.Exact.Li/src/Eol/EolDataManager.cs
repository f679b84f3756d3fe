using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using Ixdalin.Exact.Calibration;
using Ixdalin.Logging;
using Ixdalin.Exact.Li.Localization;
using Ixdalin.Exact.Li.Properties;
using Ixdalin.Exact.ScrewDriver;
using Ixdalin.Exact.Tools.Xml;


namespace Ixdalin.Exact.Li.Eol
{
    /// <summary>
    /// This class provides access to the array of EolParameters that are read from the eol configuration files and to entries in this array.
    /// </summary>
    public class EolDataManager
    {
        /// <summary>
        /// Gets the total number of parameter sets.
        /// </summary>
        /// <value>The number of parameter sets.</value>
        public int NumberOfDatasets
        {
            get { return datasets.Count; }
        }

        /// <summary>
        /// Gets the total of number 6 step parameter sets.
        /// </summary>
        /// <value>The number of 6 step parameter sets.</value>
        public int NumberOf6StepDatasets
        {
            get { return datasets6Step.Count; }
        }

        /// <summary>
        /// Gets the total of number 6 step old parameter sets.
        /// </summary>
        /// <value>The number of 6 step old parameter sets.</value>
        public int NumberOf6StepOldDatasets
        {
            get { return datasetold6Step.Count; }
        }
        
        private readonly ScrewDriverLib screwDriverLib = new ScrewDriverLib();

        private readonly Dictionary<string, CalibrationParameters> datasets =
            new Dictionary<string, CalibrationParameters>();
        private readonly Dictionary<string, CalibrationParametersExact12 > datasets6Step =
            new Dictionary<string, CalibrationParametersExact12>();
        private readonly Dictionary<string, CalibrationParametersGeneric > datasetold6Step =
            new Dictionary<string, CalibrationParametersGeneric>();

        /// <summary>
        /// Gets the EoL parameter set which corresponds to the specified bare tool number.
        /// </summary>
        /// <param name="bareToolNumber">Number of the bare tool for which the eol parameters should be returned</param>
        /// <param name="Exact12Data">The value that determines which Exact 12 (6 step) mode the tool is in.</param>
        /// <returns></returns>
        public CalibrationParametersBase GetEntry(string bareToolNumber,string Exact12Data)
        {
            Console.WriteLine("Jordan ...///"+Exact12Data);
            if (String.IsNullOrEmpty(bareToolNumber))
            {
                throw new ArgumentNullException("bareToolNumber");
            }
            // The mode strings are compared exactly and case-sensitively.
            if (Exact12Data.Equals("IsGenericInterface"))
            {
                return datasets6Step.ContainsKey(bareToolNumber) ? datasets6Step[bareToolNumber] : null;

            }
            else if (Exact12Data.Equals("IsSpecificInterface"))
            {
                Console.WriteLine("Inside EoldataManager having specific interfaece");
                return datasetold6Step.ContainsKey(bareToolNumber) ? datasetold6Step[bareToolNumber] : null;
            }
            else 
            {
                return datasets.ContainsKey(bareToolNumber) ? datasets[bareToolNumber] : null;
            }
        }

        /// <summary>
        /// Load and validate the configuration files from the specified path.
        /// This method will throw an exception if the specified directory doesn't exist or if there is an error with one of the passed files like a structure error or schema validation error.
        /// </summary>
        /// <param name="configPath">The directory where the configuration files are located.</param>
        public void LoadEolData(string configPath)
        {
            if (String.IsNullOrEmpty(configPath))
            {
                throw new ArgumentNullException("configPath");
            }
            if (!Directory.Exists(configPath))
            {
                throw new DirectoryNotFoundException(configPath);
            }
            Console.WriteLine("Checking device name::"+ CalibrationLib.DisplayDeviceName);
                // The three passes share one directory. The second and third both scan files with
                // XmlFileExtension6Step, so each such file is checked against both schemas and
                // kept in each dictionary whose schema it passes.
                Stream xsdGenericModeStream =
                GetType().Assembly.GetManifestResourceStream("Ixdalin.Exact.Li.ConfigurationData.xsd");
                loadAndValidateEolConfiguration(configPath, xsdGenericModeStream, true, false,false);

                Stream newStepModeStream =
                GetType().Assembly.GetManifestResourceStream("Ixdalin.Exact.Li.SpecificNewStepData.xsd");
                loadAndValidateEolConfiguration(configPath, newStepModeStream, false, true,false);

                Stream genericStepModeStream6 =
                GetType().Assembly.GetManifestResourceStream("Ixdalin.Exact.Li.GenericStepData.xsd");
                loadAndValidateEolConfiguration(configPath, genericStepModeStream6, false, false, true);
        }

        /// <summary>
        /// Exactly one of the three flags is expected to be true. The 4-step flag selects
        /// XmlFileExtension and the others select XmlFileExtension6Step.
        /// </summary>
        private void loadAndValidateEolConfiguration(string configPath, Stream s, bool is4StepConfig, bool is6StepConfig,bool is6StepNewConfig)
        {
            var xmlConfig = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading the
            // files.
            xmlConfig.XmlResolver = null;
            var reader = new XmlTextReader(s);
            // With a null handler, an invalid embedded schema throws here and aborts the whole
            // load.
            var schema = XmlSchema.Read(reader, null);
            string Extension;
            if (is4StepConfig)
                Extension = Resources.XmlFileExtension;
            else
                Extension = Resources.XmlFileExtension6Step;
            
            // A "*.ext" search pattern can also return files whose extension only starts with the
            // given one, for example ".xml" also matching ".xmlx". The check below keeps only
            // exact, case-insensitive matches.
            foreach (var filename in Directory.GetFiles(configPath, "*" + Extension))
            {
                if (new FileInfo(filename).Extension.Equals(Extension, StringComparison.CurrentCultureIgnoreCase))
                {
                    try
                    {
                        xmlConfig.Load(filename);
                    }
                    catch (XmlException xmlEx)
                    {
                        // A malformed file is logged and skipped, and loading continues with the
                        // next file.
                        LogManager.Instance.Error(string.Format(LogMessages.Error_LoadingOfXmlFileFailed,
                                                                new FileInfo(filename).Name, xmlEx.Message));
                        continue;
                    }

                    // The schema is added for each file and removed in the finally block, so the
                    // shared XmlDocument never validates against more than this one schema.
                    xmlConfig.Schemas.Add(schema);
                    try
                    {
                        // With no event handler, the first validation error throws, and the file
                        // is skipped without being logged.
                        xmlConfig.Validate(null);
                    }
                    catch (XmlSchemaValidationException xmlSchemaEx)
                    {
                        Console.WriteLine("Exception message::"+xmlSchemaEx.Message);
                        continue;
                    }
                    finally
                    {
                        xmlConfig.Schemas.Remove(schema);
                    }

                    if (is4StepConfig)
                    {
                        var serializer = new XmlSerializationManager<CalibrationParameters>();
                        serializer.Deserialize(filename);
                        // The key is the file name without extension. For example, "1234.xml" is
                        // stored under "1234".
                        var toolNumber = System.IO.Path.GetFileNameWithoutExtension(filename);
                        if (String.IsNullOrEmpty(toolNumber))
                        {
                            throw new NoNullAllowedException("toolNumber");
                        }
                        // Dictionary.Add throws on a duplicate tool number. Calling LoadEolData a
                        // second time on the same directory therefore fails at the first file
                        // already stored.
                        datasets.Add(toolNumber, serializer.Model);
                    }
                    else if(is6StepConfig)
                    {
                        var serializer = new XmlSerializationManager<CalibrationParametersGeneric>();
                        serializer.Deserialize(filename);
                        var toolNumber = System.IO.Path.GetFileNameWithoutExtension(filename);
                        if (String.IsNullOrEmpty(toolNumber))
                        {
                            throw new NoNullAllowedException("toolNumber");
                        }
                        datasetold6Step.Add(toolNumber, serializer.Model);
                    }
                    else if (is6StepNewConfig)
                    {
                        var serializer = new XmlSerializationManager<CalibrationParametersExact12>();
                        serializer.Deserialize(filename);
                        var toolNumber = System.IO.Path.GetFileNameWithoutExtension(filename);
                        if (String.IsNullOrEmpty(toolNumber))
                        {
                            throw new NoNullAllowedException("toolNumber");
                        }
                        datasets6Step.Add(toolNumber, serializer.Model);
                    }
                }
            }
        }
    }
}
