using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.FinalTighteningStep
{
    /// <summary>
    /// Legacy final tightening motor speed, the only parameter of that step.
    /// </summary>
    public class ParamFtsMotorSpeed : ParamMotorSpeed
    {
        public ParamFtsMotorSpeed() : base(DataIdentifierType.FtsMotorSpeed, 670.0m, 1m, 0.0m, 1.0m, 17000.0m) { }
    }
}
