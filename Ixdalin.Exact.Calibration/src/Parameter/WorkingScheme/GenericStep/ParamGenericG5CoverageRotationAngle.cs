/*
 * Coverage rotation angle for generic slot G5, registered under its own G5CoverageRotationAngle
 * identifier. It passes the same five decimal settings as the other generic angle classes.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG5CoverageRotationAngle.
	/// </summary>
	public class ParamGenericG5CoverageRotationAngle : ParamGenericCoverageRotationAngle
	{
		public ParamGenericG5CoverageRotationAngle()
			: base(DataIdentifierType.G5CoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
	}
}
