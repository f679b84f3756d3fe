/*
 * Declares the cause-of-error list parameter as a BaseParameterByteListNew, with eleven byte codes
 * from 0x00 to 0x0A, each mapped to a localized label. Every access level can only read it. The
 * default is code 0, and the parameter opts out of restore-all.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.CauseOfError
{
    public class ParamCauseOfError : BaseParameterByteListNew
    {
        /// <summary>
        /// Keys run without gaps from 0x00 (NoError) to 0x0A (CommunicationError), eleven entries.
        /// A new code needs both a key here and a label in ParamCauseOfErrorValues.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>()
        {
            { 0x00, ParamCauseOfErrorValues.NoError},
            { 0x01, ParamCauseOfErrorValues.UsedReleasedTriggerTooEarly},
            { 0x02, ParamCauseOfErrorValues.TorqueToEarly},
            { 0x03, ParamCauseOfErrorValues.OverloadTemperatureBattery},
            { 0x04, ParamCauseOfErrorValues.OverloadTemperatureElectronic},
            { 0x05, ParamCauseOfErrorValues.MotorOverTemperature},
            { 0x06, ParamCauseOfErrorValues.OverloadCurrentElectronic},
            { 0x07, ParamCauseOfErrorValues.OverloadVoltage},
            { 0x08, ParamCauseOfErrorValues.HallSequenceWrong},
            { 0x09, ParamCauseOfErrorValues.InternalError},
            { 0x0A, ParamCauseOfErrorValues.CommunicationError },
        };

        /// <summary>
        /// None, User and Admin all map to ReadOnly, so no level can write this list.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>()
        {
            { ParameterAccessLevel.None,       ParameterAccessType.ReadOnly  },
            { ParameterAccessLevel.User,        ParameterAccessType.ReadOnly },
            { ParameterAccessLevel.Admin, ParameterAccessType.ReadOnly   }
        };

      /// <summary>
      /// The cast makes the default the byte 0, which is the NoError entry.
      /// </summary>
      public  ParamCauseOfError() : base(DataIdentifierType.CauseOfErrorList, paramAccessTypes, validItems, (byte)0)
        {
            // This runs after the base constructor, so it is the value the object ends up with.
            RestoreDuringRestoreAll = false;
        }
    }
}
