/*
 * Parameter group for the initial mounting step. It holds that step's six typed parameters, and
 * each one is created fresh in the constructor. Its coverage angle identifier is also used by
 * generic slot G0.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.InitialMountingStep;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme
{
	public class ParameterGroupInitialMountingStep : BaseParameterGroup
	{	
		/// <summary>
		/// Every property is assigned here, so a new group starts with no null property.
		/// </summary>
		public ParameterGroupInitialMountingStep()
		{
			Activation = new ParamImsActivation();
			CoverageRotationAngle = new ParamImsCoverageRotationAngle();
			CoverageTime = new ParamImsCoverageTime();
			CoverageUnit = new ParamImsCoverageUnit();
			MotorSpeed = new ParamImsMotorSpeed();
			RotationDirection = new ParamImsRotationDirection();
		}

		public ParamImsCoverageRotationAngle CoverageRotationAngle { get; set; }	
		
		public ParamImsCoverageTime CoverageTime { get; set; }	
		
		public ParamImsCoverageUnit CoverageUnit { get; set; }	
		
		public ParamImsRotationDirection RotationDirection { get; set; }	
		
		public ParamImsMotorSpeed MotorSpeed { get; set; }	
		
		public ParamImsActivation Activation { get; set; }	
	}
}
