/*
 * Holds the final tightening step's only parameter, motor speed, which the constructor creates so
 * it is never null. ParameterGroupGenericG2Step's converting constructor reads MotorSpeed.Value
 * from it.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.FinalTighteningStep;
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
    public class ParameterGroupFinalTighteningStep : BaseParameterGroup
    {

        public ParameterGroupFinalTighteningStep()
        {
            MotorSpeed = new ParamFtsMotorSpeed();
        }

         /// <summary>
        /// Motor Speed
        /// </summary>
        public ParamFtsMotorSpeed MotorSpeed { get; set; }

    }
}
