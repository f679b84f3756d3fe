/*
 * Defines battery recognition as a byte parameter whose two allowed values are the
 * ParamBatteryRecognitionType members, each with a localized text; EnumValue views that byte as
 * the enum.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ixdalin.Exact.Calibration.Parameter.BatteryRecognition
{
    /// <summary>
    /// Whether low-performance batteries are allowed. Restoring all parameters sets it from the
    /// device table through EnumValue.
    /// </summary>
    public class ParamBatteryRecognition : BaseParameterByteValue
    {
        /// <summary>
        /// Keys are the enum members cast to byte, so an item list built from this table maps back
        /// to the enum.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>
        {
            {(byte)ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, ParamBatteryRecognitionValues.LowPerformanceBatteryAllowed},
            {(byte)ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, ParamBatteryRecognitionValues.LowPerformanceBatteryNotAllowed}
        };

        /// <summary>
        /// With no access level the parameter is inaccessible; user and admin both read and write
        /// it.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
        {
            {ParameterAccessLevel.None, ParameterAccessType.None},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
        };

        public ParamBatteryRecognition()
            : base(DataIdentifierType.BatteryRecognition, paramAccessTypes, validItems, 0)
        {
        }

        [XmlIgnore]
        public ParamBatteryRecognitionType EnumValue
        {
            // The cast checks nothing: a byte outside both members returns an undefined enum
            // value.
            get { return (ParamBatteryRecognitionType)Value; }
            set { Value = (byte)value; }
        }
    }
}
