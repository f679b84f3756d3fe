/*
 * Groups the G3 step parameters and can be seeded from an unbolting-step group. Both constructors
 * build fresh parameter objects through InitFields. The copying constructor then overwrites five
 * of those values from the source group.
 */
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric
{
	public class ParameterGroupGenericG3Step : BaseParameterGroup
	{
		public ParameterGroupGenericG3Step()
		{
			InitFields();
		}

        public ParameterGroupGenericG3Step(ParameterGroupUnboltingStep parameter)
		{
			// This call must come first, because the lines below write into these objects and
			// would throw on null properties otherwise.
			InitFields();


			// Only Value is copied across, so CoverageUnit and PowerStepBoost keep what InitFields
			// created. A null parameter argument throws here.
			Activation.Value = parameter.Activation.Value;
		    CoverageRotationAngle.Value = parameter.CoverageRotationAngle.Value;
		    CoverageTime.Value = parameter.CoverageTime.Value;
		    MotorSpeed.Value = parameter.MotorSpeed.Value;
		    RotationDirection.Value = parameter.RotationDirection.Value;
		}

		private void InitFields()
		{
			Activation = new ParamGenericG3Activation();
		    CoverageRotationAngle = new ParamGenericG3CoverageRotationAngle();
		    CoverageTime = new ParamGenericG3CoverageTime();
		    CoverageUnit = new ParamGenericG3CoverageUnit();
		    MotorSpeed = new ParamGenericG3MotorSpeed();
		    RotationDirection = new ParamGenericG3RotationDirection();
		    PowerStepBoost = new ParamGenericG3PowerStepBoost();
		}

	    /// <summary>
	    /// Neither constructor assigns MotorCurrent, so it is null until a caller sets it.
	    /// </summary>
	    public ParamGenericG3MotorCurrent MotorCurrent { get; set; }
        public ParamGenericG3CoverageRotationAngle CoverageRotationAngle { get; set; }
        public ParamGenericG3CoverageTime CoverageTime { get; set; }
        public ParamGenericG3CoverageUnit CoverageUnit { get; set; }
        public ParamGenericG3RotationDirection RotationDirection { get; set; }
        public ParamGenericG3PowerStepBoost PowerStepBoost { get; set; }
	    public ParamGenericG3MotorSpeed MotorSpeed { get; set; }
	    public ParamGenericG3Activation Activation { get; set; }
	}
}
