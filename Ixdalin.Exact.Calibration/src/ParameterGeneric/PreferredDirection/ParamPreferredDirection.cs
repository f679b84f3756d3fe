/*
 * Defines the preferred-direction parameter as a single byte value with two labelled choices, 0x00
 * for Clockwise and 0x01 for CounterClockwise. The base class receives the identifier, the access
 * table, the choice table and a default of 0x00. EnumValue gives the stored byte as the direction
 * enum.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System.Xml.Serialization;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.PreferredDirection
{
    class Class1
    {
        public Class1()
        {

        }
    }
    public class ParamPreferredDirection : BaseParameterByteValue
    {
        /// <summary>
        /// Maps each allowed byte to its localized display label and is handed to the base
        /// constructor below.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            { 0x00, ParamPreferredDirectionValues.Clockwise                       },
            { 0x01, ParamPreferredDirectionValues.CounterClockwise                },
        };

        /// <summary>
        /// Anyone without a level can only read the direction, while User and Admin may change it.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            { ParameterAccessLevel.None,       ParameterAccessType.ReadOnly  },
            { ParameterAccessLevel.User,        ParameterAccessType.ReadWrite },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite }
        };

        /// <summary>
        /// The default 0x00 is the Clockwise entry of validItems.
        /// </summary>
        public ParamPreferredDirection() : base(DataIdentifierType.PreferredDirection, paramAccessTypes, validItems, 0x00)
        {
        }
        /// <summary>
        /// XmlIgnore keeps this derived view out of XML output, since it is only Value cast to the
        /// enum; a stored 0x01 yields the enum member whose underlying value is 1.
        /// </summary>
        [XmlIgnore]
        public ParamPreferredDirectionType EnumValue
        { get { return (ParamPreferredDirectionType)Value; } }
    }
    class Class2
    {
        public Class2()
        {

        }
    }
}
