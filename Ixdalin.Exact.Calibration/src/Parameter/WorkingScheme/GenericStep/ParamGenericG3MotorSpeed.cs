/*
 * G3 motor speed under UsMotorSpeed, stepped by 205 within 205 to 26035 until the gear ratio
 * rescales it.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
    public class ParamGenericG3MotorSpeed : ParamMotorSpeed
    {
        /// <summary>
        /// Default 2665 is 13 steps of 205, the minimum the base derives at gear ratio 1.
        /// </summary>
        public ParamGenericG3MotorSpeed()
            : base(
                DataIdentifierType.UsMotorSpeed,
                physicalDefaultValue: 2665m,
                scaling: 205m,
                physicalOffset: 0.0m,
                physicalMinimum: 205.0m,
                physicalMaximum: 26035.0m)
        { }
    }
}
