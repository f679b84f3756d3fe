/*
 * Gathers the tool's service and diagnostic parameters, such as error causes, counters, histograms
 * and temperature records, into one parameter group. The constructor gives every property its own
 * new parameter object, so a freshly built group has no null members. Each group owns its
 * instances, and no two groups share them. The public setters let callers swap in other parameter
 * objects after construction, and nothing here checks those replacements.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.CauseOfError;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.BoltingTimeHistogram;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MotorCurrentTorque;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MotorTemperature;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MCUPCBTemperature;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.BatteryTemperature;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.MotorCurrentClutchActivation;
using Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.LastAttachmentsPlugged;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    public class ParamGroupServiceGeneric : BaseParameterGroup
    {
        /// <summary>
        /// Each of the twelve properties is assigned here. A property added to the class without a
        /// line here stays null until a caller sets it.
        /// </summary>
        public ParamGroupServiceGeneric()
        {
            CauseOfErrorList = new ParamCauseOfError();
            ErrorCounter = new ParamErrorCounter();
            RuntimeCounter = new ParamRuntimeCounter();
            TotalNumberOfBoltingCycles = new ParamTotalNumberOfBoltingCycles();
            ServiceText = new ParamServiceText();
            BoltingTimeList = new ParamBoltingTimeHistogram();
            MotorCurrentTorqueList = new ParamMotorCurrentTorque();
            MotorTemperatureList = new ParamMotorTemperature();
            MCUPCBTempList = new ParamMCUPCBTemperature();
            BatteryTemperatureList = new ParamBatteryTemperature();
            HighestMotorCurrentBeforeCLutchActivated = new ParamMotorCurrClutchActivation();
            lastAttachmentPlugged = new ParamLastAttachmentsPlugged();
        }

        public ParamLastAttachmentsPlugged lastAttachmentPlugged { get; set; }



        public ParamMotorCurrClutchActivation HighestMotorCurrentBeforeCLutchActivated { get; set; }

        public ParamBatteryTemperature BatteryTemperatureList { get; set; }

        public ParamMCUPCBTemperature MCUPCBTempList { get; set; }

        public ParamMotorTemperature MotorTemperatureList { get; set; }

        public ParamMotorCurrentTorque MotorCurrentTorqueList { get; set; }

        public ParamBoltingTimeHistogram BoltingTimeList { get; set; }

        public ParamServiceText ServiceText { get; set; }

        public ParamTotalNumberOfBoltingCycles TotalNumberOfBoltingCycles { get; set; }

        public ParamErrorCounter ErrorCounter { get; set; }

        public ParamRuntimeCounter RuntimeCounter  { get; set; }

        public ParamCauseOfError CauseOfErrorList { get; set; }

    }
}
