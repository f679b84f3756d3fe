/*
 * Coverage rotation angle for generic slot G2, registered under the FtsCoverageRotationAngle
 * identifier. It uses the same five decimal settings as the other generic angle classes.
 */
using Ixdalin.Exact.Calibration.Parameter.WorkingScheme.Base.Coverage;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkingScheme.GenericStep
{
	/// <summary>
	/// Constructor of ParamGenericG2CoverageRotationAngle.
	/// </summary>
	public class ParamGenericG2CoverageRotationAngle : ParamGenericCoverageRotationAngle
	{
		public ParamGenericG2CoverageRotationAngle()
			: base(DataIdentifierType.FtsCoverageRotationAngle, 30.0m, 30.0m, 0.0m, 30.0m, 36000.0m) { }
	}
}
