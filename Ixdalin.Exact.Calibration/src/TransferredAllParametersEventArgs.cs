/*
 * Event data carrying the parameters that failed during a transfer of all parameters; the given
 * list is stored as-is and can only be read from outside.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.Parameter.Base;

namespace Ixdalin.Exact.Calibration
{
    public class TransferredAllParametersEventArgs : EventArgs
    {
        public TransferredAllParametersEventArgs(List<BaseCalibrationParameter> failedParameters)
        {
            FailedParameters = failedParameters;
        }

        public List<BaseCalibrationParameter> FailedParameters{ get; private set; }
    }
}
