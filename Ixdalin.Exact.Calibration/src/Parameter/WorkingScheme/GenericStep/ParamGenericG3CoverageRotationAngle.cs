/*
 * Coverage rotation angle for generic slot G3, registered under the UsCoverageRotationAngle
 * identifier. ParameterGroupGenericG3Step copies the unbolting angle value into it during
 * conversion.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG3CoverageRotationAngle.
	/// </summary>
	public class ParamGenericG3CoverageRotationAngle : ParamGenericCoverageRotationAngle
	{
		public ParamGenericG3CoverageRotationAngle()
			: base(DataIdentifierType.UsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
	}
}
