using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using Ixdalin.Exact.DiagnosticHandler.Services.Message;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    /// <summary>
    /// This is the base class of all requests.
    /// </summary>
    public abstract class BaseRequest: BaseMessage
    {
        #region protected methods
        /// <summary>
        /// Allows derived classes to overwrite the user data.
        /// </summary>
        protected abstract void UpdateUserData();
        #endregion

        #region constructor
        protected BaseRequest(ServiceIdentifierType serviceIdentifier, byte dataIdentifier): base(serviceIdentifier, dataIdentifier)
        {
            RetryCounter = 0;
        }
        #endregion

        #region public properties

        /// <summary>
        /// Gets/sets the retry counter
        /// </summary>
        public int RetryCounter { get; set; }

        #endregion

        /// <summary>
        /// Prepares the request so it can be transmitted over the serial port.
        /// </summary>
        public List<byte> PrepareForTransmission(byte currentSequenceCounter)
        {
            var command = new List<byte>();

            // Runs before any field is read, so the user data added below is the one the derived
            // class has just set.
            UpdateUserData();

            // Frame order: length, sequence counter, service identifier, data identifier, user
            // data, checksum.
            command.Add(this.MessageLength);
            command.Add(currentSequenceCounter);
            // Keeps the counter sent on the wire on the message itself.
            this.SequenceCounter = currentSequenceCounter;
            command.Add((byte)this.ServiceIdentifier);
            command.Add(this.DataIdentifier);
            command.AddRange(this.UserData);
            command.Add(this.ChecksumValue);

            return command;
        }
    }
}
