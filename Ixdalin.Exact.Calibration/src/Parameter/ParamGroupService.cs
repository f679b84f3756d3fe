/*
 * Collects the five service readouts of the ION tools into one group; the constructor creates a
 * new instance of each, so none starts null and no two groups share one.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.ServiceGeneric;
using Ixdalin.Exact.Calibration.Parameter.ServiceGeneric.CauseOfError;

namespace Ixdalin.Exact.Calibration.Parameter
{
    /// <summary>
    /// Service readouts of the ION tools: error history and counters, runtime, total bolting
    /// cycles and service text.
    /// </summary>
    public class ParamGroupService : BaseParameterGroup
    {
        public ParamGroupService()
        {
            CauseOfErrorList = new ParamCauseOfError();
            ErrorCounter = new ParamErrorCounter();
            RuntimeCounter = new ParamRuntimeCounter();
            TotalNumberOfBoltingCycles = new ParamTotalNumberOfBoltingCycles();
            ServiceText = new ParamServiceText();
        }

        /// <summary>
        /// Setters are public, so a member can be replaced after construction, and then may be null
        /// or shared with another group.
        /// </summary>
        public ParamServiceText ServiceText { get; set; }

        public ParamTotalNumberOfBoltingCycles TotalNumberOfBoltingCycles { get; set; }

        public ParamErrorCounter ErrorCounter { get; set; }

        public ParamRuntimeCounter RuntimeCounter { get; set; }

        public ParamCauseOfError CauseOfErrorList { get; set; }
    }
}
