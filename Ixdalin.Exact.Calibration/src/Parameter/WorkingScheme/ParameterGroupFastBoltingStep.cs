/*
 * Parameter group for the fast bolting step. It exposes that step's six parameters as typed
 * properties on a BaseParameterGroup. The constructor creates a fresh instance for each one, so a
 * new group starts with no null property and owns its own objects.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.FastBoltingStep;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{
	public class ParameterGroupFastBoltingStep : BaseParameterGroup
	{
		/// <summary>
		/// The assignment order does not matter: each parameter is constructed independently, with
		/// no argument taken from another.
		/// </summary>
		public ParameterGroupFastBoltingStep()
		{
			Activation = new ParamFbsActivation();
			CoverageRotationAngle = new ParamFbsCoverageRotationAngle();
			CoverageTime = new ParamFbsCoverageTime();
			CoverageUnit = new ParamFbsCoverageUnit();
			MotorSpeed = new ParamFbsMotorSpeed();
			RotationDirection = new ParamFbsRotationDirection();
		}

		public ParamFbsCoverageRotationAngle CoverageRotationAngle { get; set; }	
		
		public ParamFbsCoverageTime CoverageTime { get; set; }	
		
		public ParamFbsCoverageUnit CoverageUnit { get; set; }	
		
		public ParamFbsRotationDirection RotationDirection { get; set; }	
		
		public ParamFbsMotorSpeed MotorSpeed { get; set; }	
		
		public ParamFbsActivation Activation { get; set; }		
	}
}
