/*
 * Defines the OEM code as a read-only byte parameter limited to two codes with localized texts. It
 * also exposes the stored byte as a ParamOemCodeType enum.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ixdalin.Exact.Calibration.Parameter.Identification.OemCode
{
    public class ParamOemCode : BaseParameterByteValue
    {
        #region Own
        private static readonly Dictionary<byte, string> validValues = new Dictionary<byte, string>
        {
            {0x00, ParamOemCodeValues.Ixdalin},
            {0x01, ParamOemCodeValues.PrivateLabel}
        };
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            {ParameterAccessLevel.None, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.User, ParameterAccessType.ReadOnly},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly},
        };

        public ParamOemCode() : base(DataIdentifierType.OemCode, paramAccessTypes, validValues, 0)
        {
        }
        
        /// <summary>
        /// XmlIgnore keeps this enum view out of XML serialization, so only the underlying byte
        /// Value is stored.
        /// </summary>
        [XmlIgnore]
        public ParamOemCodeType EnumValue
        {
            // A plain cast: a byte with no matching enum member still converts without error.
            get { return (ParamOemCodeType)Value; }
            // Writes go back through the byte Value setter, so the base class handles them as
            // ordinary assignments.
            set { Value = (byte)value; }
        }
        #endregion

    }
}
