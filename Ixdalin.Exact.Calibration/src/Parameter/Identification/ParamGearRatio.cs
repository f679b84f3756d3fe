/*
 * Defines the gear ratio as an integer parameter whose preset is read from a per-device XML file
 * rather than the device table. PreDefinedValue resolves the device type through the
 * parameter-required event and builds a file path from the application base directory and the type
 * name. It returns the first GearRatio element divided by 100. When no usable file or element
 * exists, it returns PhysicalDefaultValue. AllParametersAvailableNow re-raises value-changed so
 * the preset is re-read.
 */
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Ixdalin.Exact.Calibration.Parameter.Identification
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public class ParamGearRatio : BaseParameterInt
    {
        #region Own
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite},
        };

        public ParamGearRatio() : base(DataIdentifierType.GearRatio, paramAccessTypes, 1.0M, 0.01M, 0.0M, 0.01M, 999.99M,
                                       string.Empty, true, 2, true, MessageBoxStrings.Text_ChangedParameters)
        {

        }

        public override decimal PreDefinedValue
        {
            get
            {
                // Same device-type request as the other device-dependent parameters; a null or
                // default type skips the file lookup.
                ParameterRequiredEventArgs prEvent = new ParameterRequiredEventArgs(typeof(ParamDeviceType));
                InvokeOnParameterRequired(prEvent);
                ParamDeviceType deviceType = prEvent.Parameter as ParamDeviceType;
                if (deviceType != null && deviceType.Value != deviceType.DefaultValue)
                {
                    string fileName = deviceType.Value.ToString();
                    // BaseDirectory normally ends with a separator, so GetDirectoryName yields the
                    // base directory itself; the folder is appended with backslashes on both
                    // sides.
                    string exeDirectory = System.IO.Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
                    string Folder = exeDirectory + @"\XMLFilesFolder\";
                    // Example: device type "ABC" gives <base>\XMLFilesFolder\ABC.xml6.
                    string xmlFilePath = Folder + fileName + ".xml6";
                    if (File.Exists(xmlFilePath))
                    {       
                        XDocument doc = XDocument.Load(xmlFilePath);
                        
                        // Takes the first GearRatio element anywhere in the document, at any
                        // depth.
                        XElement element = doc.Descendants("GearRatio").FirstOrDefault();
                        if (element != null)
                        {
                            string Xvalue = element.Value;
                            // Convert.ToDecimal parses with the current culture and throws on text
                            // it cannot parse; the stored number is divided by 100, so "1250"
                            // yields 12.50.
                            decimal dvalue = Convert.ToDecimal(Xvalue);
                            decimal finalvalue = dvalue / 100;
                            return finalvalue;
                        }
                        // A file without a GearRatio element also falls back.
                        return PhysicalDefaultValue;
                    }
                }
                return PhysicalDefaultValue;
            }
        }

        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            // triggern der Aktualisierung des Value nachdem alle Parameter vorhanden sind
            InvokeOnValueChanged(new EventArgs());
        }
        #endregion
    }
}
