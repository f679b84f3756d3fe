/*
 * Groups calibration parameters and connects them once data is loaded. OnDataLoaded hooks every
 * parameter's lookup event, points each parameter at its owning group, and then tells the
 * parameters that all others are available. The class can also turn off per-parameter logging in
 * bulk and sorts device display names into two kinds by exact match.
 */
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration
{
    public class CalibrationParametersBase : BaseParameterGroup
    {
        private bool isOldOrNewDevice;
        /// <summary>
        /// Call this after loading data. The steps run in this order so that lookups and Parent are
        /// in place before AllParametersAvailableNow is called. Each call subscribes the handler
        /// again.
        /// </summary>
        public void OnDataLoaded()
        {
            UpdateEventHandler();
            UpdatedParentInformation();
            foreach (BaseCalibrationParameter parameter in AllParametersByAccessLevel)
            {
                parameter.AllParametersAvailableNow();
            }
        }

        /// <summary>
        /// Clears LoggingEnabled on every parameter in AllParameters; nothing here turns it back
        /// on.
        /// </summary>
        public void DisableLogging()
        {
            foreach (BaseCalibrationParameter parameter in AllParameters)
            {
                parameter.LoggingEnabled = false;
            }
        }

        /// <summary>
        /// A parameter listed in several groups ends up with the last group enumerated as its
        /// Parent.
        /// </summary>
        private void UpdatedParentInformation()
        {
            foreach (BaseParameterGroup group in AllParameterGroups)
            {
                foreach (BaseCalibrationParameter parameter in group.Parameters)
                {
                    parameter.Parent = group;
                }
            }
        }

        private void UpdateEventHandler()
        {
            foreach (BaseCalibrationParameter parameter in AllParameters)
            {
                parameter.OnParameterRequired += Parameter_OnParameterRequired;
            }
        }

        /// <summary>
        /// Answers a parameter's request for another parameter by filling e.Parameter with the one
        /// GetParameterByType finds for the requested type.
        /// </summary>
        private void Parameter_OnParameterRequired(object sender, ParameterRequiredEventArgs e)
        {
            e.Parameter = GetParameterByType(e.ParameterType);
        }

        /// <summary>
        /// Matches the exact, case-sensitive display name. The ION and ANGLE ION names listed
        /// below, plus "ANGLE EXACT 15-500", give false. The 12V names and any other string,
        /// including null, fall through to true. For example, "EXACT ION 2-700" gives false, while
        /// "exact ion 2-700" gives true.
        /// </summary>
        public bool isCheckOldOrNewDevice(string DeviceDisplayName)
        {
            switch (DeviceDisplayName)
            {
                case "EXACT ION 12-450":
                    return false;
                case "EXACT ION 12-450 WK":
                    return false;
                case "EXACT ION 12-700":
                    return false;
                case "EXACT ION 12-700 WK":
                    return false;
                case "EXACT ION 8-1100":
                    return false;
                case "EXACT ION 8-1100 WK":
                    return false;
                case "EXACT ION 6-1500":
                    return false;
                case "EXACT ION 6-1500 WK":
                    return false;
                case "EXACT ION 4-2000":
                    return false;
                case "EXACT ION 2-700":
                    return false;
                case "ANGLE EXACT ION 8-1100":
                    return false;
                case "ANGLE EXACT ION 15-500":
                    return false;
                case "ANGLE EXACT 15-500":
                    return false;
                case "ANGLE EXACT ION 23-380":
                    return false;
                case "ANGLE EXACT ION 30-300":
                    return false;
                case "ANGLE EXACT ION 30-290":
                    return false;
                case "ANGLE EXACT ION 40-220":
                    return false;
                case "ANGLE EXACT ION 50-210":
                    return false;
                case "ANGLE EXACT ION 60-120":
                    return false;
                case "ANGLE EXACT ION 3-500":
                    return false;
                case "EXACT 12V-2":
                    return true;
                case "EXACT 12V-4":
                    return true;
                case "EXACT 12V-6":
                    return true;
                case "ANGLE EXACT 12V-4":
                    return true;
                case "ANGLE EXACT 12V-8":
                    return true;
                case "ANGLE EXACT 12V-12":
                    return true;
                case "ANGLE EXACT 12V-6":
                    return true;
                default:
                    return true;
            }
        }

    }
}
