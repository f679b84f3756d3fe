/*
 * Carries a requested parameter type to event handlers, along with a public Parameter property
 * that a handler can set.
 */
using System;

namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    public class ParameterRequiredEventArgs : EventArgs
    {
        public ParameterRequiredEventArgs(Type parameterType)
        {
            ParameterType = parameterType;
        }

        public Type ParameterType { get; private set; }

        public BaseCalibrationParameter Parameter { get; set; }
    }
}
