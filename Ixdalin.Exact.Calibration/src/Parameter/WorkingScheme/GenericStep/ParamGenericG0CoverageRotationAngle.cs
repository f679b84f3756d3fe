/*
 * Coverage rotation angle for generic slot G0, registered under the ImsCoverageRotationAngle
 * identifier. That identifier is also used by ParamImsCoverageRotationAngle, which passes 3600.0m
 * instead of 36000.0m last.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG0CoverageRotationAngle.
	/// </summary>
	public class ParamGenericG0CoverageRotationAngle : ParamGenericCoverageRotationAngle
	{
		public ParamGenericG0CoverageRotationAngle()
			: base(DataIdentifierType.ImsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
	}
}
