using Ixdalin.Exact.Calibration.ParameterGeneric;
using Ixdalin.Exact.Calibration.Parameter;

namespace Ixdalin.Exact.Calibration
{
    /// <summary>
    /// Parameter set for the 12V tool line, with generic and Exact-specific groups and a
    /// maintenance counter group.
    /// </summary>
    public class CalibrationParametersExact12 : CalibrationParametersBase
    {
        /// <summary>
        /// All five groups are created here, so none of the properties is null after construction.
        /// </summary>
        public CalibrationParametersExact12()
        {
            WorkingScheme = new ParamGroupExact12WorkingScheme();
            IdentificationData = new ParamGroupIdentificationDataGeneric();
            General = new ParamGroupGeneralExact();
            Service = new ParamGroupServiceGeneric();
            maintenance = new ParamExact12MaintenanceCounter();
        }

        /// <summary>
        /// The passed parameters are ignored: every group is built fresh, so this gives the same
        /// result as the parameterless constructor.
        /// </summary>
        public CalibrationParametersExact12(CalibrationParameters parameters)
        {
            IdentificationData = new ParamGroupIdentificationDataGeneric();
            General = new ParamGroupGeneralExact();
            Service = new ParamGroupServiceGeneric();
            WorkingScheme = new ParamGroupExact12WorkingScheme();
            maintenance = new ParamExact12MaintenanceCounter();
        }

        /// <summary>
        /// Gets or sets the parameter group working scheme.
        /// </summary>
        /// <value>The parameter group working scheme.</value>
        public ParamGroupExact12WorkingScheme WorkingScheme { get; set; }
        /// <summary>
        /// Gets or sets the parameter group identification data.
        /// </summary>
        /// <value>The parameter group identification data.</value>
        public ParamGroupIdentificationDataGeneric IdentificationData { get; set; }
        /// <summary>
        /// Gets or sets the parameter group service.
        /// </summary>
        /// <value>The parameter group service.</value>
        public ParamGroupServiceGeneric Service { get; set; }
        /// <summary>
        /// Gets or sets the parameter group general.
        /// </summary>
        /// <value>The parameter group general.</value>
        public ParamGroupGeneralExact General { get; set; }
        /// <summary>
        /// Only this set has the maintenance counter; the other sets have no such property.
        /// </summary>
        public ParamExact12MaintenanceCounter maintenance { get; set; }
    }
}
