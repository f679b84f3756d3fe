using Ixdalin.Exact.Calibration.Parameter;

namespace Ixdalin.Exact.Calibration
{
    /// <summary>
    /// Holds the parameter groups for the older tool line, built from the general, identification,
    /// service and working scheme groups.
    /// </summary>
    public class CalibrationParameters : CalibrationParametersBase
    {
        public CalibrationParameters()
        {
            // Each group starts as a fresh, empty instance so that every property is non-null
            // after construction.
            WorkingScheme = new ParamGroupWorkingScheme();
            IdentificationData = new ParamGroupIdentificationData();
            General = new ParamGroupGeneralIon();
            Service = new ParamGroupService();
        }

        /// <summary>
        /// Shallow copy: the new instance shares the same group objects as the source, so editing a
        /// group through either instance changes both.
        /// </summary>
        public CalibrationParameters(CalibrationParameters parameters)
        {
            General = parameters.General;
            IdentificationData = parameters.IdentificationData;
            Service = parameters.Service;
            WorkingScheme = parameters.WorkingScheme;
        }

        /// <summary>
        /// Gets or sets the parameter group working scheme.
        /// </summary>
        /// <value>The parameter group working scheme.</value>
        public ParamGroupWorkingScheme WorkingScheme { get; set; }
        /// <summary>
        /// Gets or sets the parameter group identification data.
        /// </summary>
        /// <value>The parameter group identification data.</value>
        public ParamGroupIdentificationData IdentificationData { get; set; }
        /// <summary>
        /// Gets or sets the parameter group general.
        /// </summary>
        /// <value>The parameter group general.</value>
        public ParamGroupGeneralIon General { get; set; }
        /// <summary>
        /// Gets or sets the parameter group service.
        /// </summary>
        /// <value>The parameter group service.</value>
        public ParamGroupService Service { get; set; }
    }
}
