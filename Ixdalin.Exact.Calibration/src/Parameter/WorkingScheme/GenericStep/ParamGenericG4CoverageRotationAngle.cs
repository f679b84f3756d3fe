/*
 * Coverage rotation angle for generic slot G4, registered under its own G4CoverageRotationAngle
 * identifier. It passes the same five decimal settings as the other generic angle classes.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG4CoverageRotationAngle.
	/// </summary>
	public class ParamGenericG4CoverageRotationAngle : ParamGenericCoverageRotationAngle
	{
		public ParamGenericG4CoverageRotationAngle()
			: base(DataIdentifierType.G4CoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
	}
}
