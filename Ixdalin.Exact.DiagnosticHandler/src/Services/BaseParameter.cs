using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services
{
    /// <summary>
    /// Base class of all parameters that can be read from and written to the device.
    /// </summary>
    public abstract class BaseParameter
    {
        #region constructor
        protected BaseParameter(DataIdentifierType dataIdentifier)
        {
            DataIdentifier = dataIdentifier;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Gets the data identifier of the parameter.
        /// </summary>
        public DataIdentifierType DataIdentifier { get; }
        #endregion

        #region public methods
        /// <summary>
        /// Returns the parameter value as it is written to the device.
        /// </summary>
        public abstract List<byte> ToByteArray();

        /// <summary>
        /// Updates the parameter value from the data read from the device.
        /// </summary>
        /// <param name="data">User data of the response</param>
        /// <returns>True if the value was taken</returns>
        public bool UpdateParameterValue(List<byte> data)
        {
            return FromByteArray(data);
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Allows derived classes to read their value from the device data.
        /// </summary>
        protected abstract bool FromByteArray(List<byte> data);
        #endregion
    }
}
