/*
 * Coverage rotation angle for generic slot G1, registered under the FbsCoverageRotationAngle
 * identifier. ParamFbsCoverageRotationAngle uses the same identifier and the same five decimal
 * settings.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG1CoverageRotationAngle.
	/// </summary>
	public class ParamGenericG1CoverageRotationAngle : ParamGenericCoverageRotationAngle
	{
		public ParamGenericG1CoverageRotationAngle()
			: base(DataIdentifierType.FbsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
	}
}
