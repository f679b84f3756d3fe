/*
 * G0 motor speed under ImsMotorSpeed, stepped by 205 within 205 to 26035 until the gear ratio
 * rescales it.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG0MotorSpeed : ParamMotorSpeed
	{
        /// <summary>
        /// The default equals the maximum, 26035, which is 127 steps of 205.
        /// </summary>
        public ParamGenericG0MotorSpeed()
            : base(
                DataIdentifierType.ImsMotorSpeed,
                physicalDefaultValue: 26035.0m,
                scaling: 205m,
                physicalOffset: 0.0m,
                physicalMinimum: 205.0m,
                physicalMaximum: 26035.0m)
        { }
    }
}
