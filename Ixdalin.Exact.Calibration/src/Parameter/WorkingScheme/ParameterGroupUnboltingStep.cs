/*
 * Parameter group for the unbolting step. It holds six typed parameters, each created fresh in the
 * constructor. ParameterGroupGenericG3Step reads all six values from this group when converting.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.UnboltingStep;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{	
	public class ParameterGroupUnboltingStep : BaseParameterGroup
	{	
		/// <summary>
		/// Every property is assigned here, so a new group starts with no null property.
		/// </summary>
		public ParameterGroupUnboltingStep()
		{
			Activation = new ParamUsActivation();
			CoverageRotationAngle = new ParamUsCoverageRotationAngle();
			CoverageTime = new ParamUsCoverageTime();
			CoverageUnit = new ParamUsCoverageUnit();
			MotorSpeed = new ParamUsMotorSpeed();
			RotationDirection = new ParamUsRotationDirection();
		}

		public ParamUsCoverageRotationAngle CoverageRotationAngle { get; set; }	
		
		public ParamUsCoverageTime CoverageTime { get; set; }	
		
		public ParamUsCoverageUnit CoverageUnit { get; set; }	
		
		public ParamUsRotationDirection RotationDirection { get; set; }	
		
		public ParamUsMotorSpeed MotorSpeed { get; set; }	
		
		public ParamUsActivation Activation { get; set; }	
	}
}
