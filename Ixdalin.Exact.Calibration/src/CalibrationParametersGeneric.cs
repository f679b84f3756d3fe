using Ixdalin.Exact.Calibration.Parameter;
using Ixdalin.Exact.Calibration.ParameterGeneric;

namespace Ixdalin.Exact.Calibration
{
    /// <summary>
    /// Parameter set for the newer ION line that uses the generic working scheme in place of the
    /// older one.
    /// </summary>
    public class CalibrationParametersGeneric : CalibrationParametersBase
    {
        /// <summary>
        /// Each group starts as a fresh instance, so every property is non-null after construction.
        /// </summary>
        public CalibrationParametersGeneric()
        {
            WorkingScheme = new ParamGroupGenericWorkingScheme();
            IdentificationData = new ParamGroupIdentificationData();
            General = new ParamGroupGeneralIon();
            Service = new ParamGroupService();
        }

        /// <summary>
        /// Shares the general, identification and service groups with the source, but builds a new
        /// working scheme from the source's scheme, so only the working scheme is a separate
        /// object.
        /// </summary>
        public CalibrationParametersGeneric(CalibrationParameters parameters)
        {
            General = parameters.General;
            IdentificationData = parameters.IdentificationData;
            Service = parameters.Service;
            WorkingScheme = new ParamGroupGenericWorkingScheme(parameters.WorkingScheme);
        }

        /// <summary>
        /// Gets or sets the parameter group working scheme.
        /// </summary>
        /// <value>The parameter group working scheme.</value>
        public ParamGroupGenericWorkingScheme WorkingScheme { get; set; }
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
