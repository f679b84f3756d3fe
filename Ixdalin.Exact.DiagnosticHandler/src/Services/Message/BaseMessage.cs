using System;
using System.Collections.Generic;
using Ixdalin.Exact.DiagnosticHandler.Localization;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.DiagnosticHandler.Services.Message
{
    /// <summary>
    /// The default message that can be transmitted or received.
    /// </summary>
    public abstract class BaseMessage
    {
        #region protected constants
        protected internal const int ResponseIdentifierOffset = 64;

        /// <summary>
        /// 2 for sequence id and xor operation. 2 for message length and checksum. 1 for Service identifier
        /// </summary>
        protected internal const int ProtocolOverheadRequest = 2 + 2 + 1;

        /// <summary>
        /// 2 for sequence id and xor operation. 2 for message length and checksum. 1 for Service identifier
        /// </summary>
        protected internal const int ProtocolOverheadPositiveResponse = 2 + 2 + 1;

        protected internal const int PayloadNegativeResponse = 5;
        protected internal const int DummyStandard = 0xee;
        #endregion

        #region constructor
        protected BaseMessage(ServiceIdentifierType serviceIdentifier, byte dataIdentifier)
        {
            UserData = new List<byte>();
            DataIdentifier = dataIdentifier;
            SequenceCounter = DummyStandard;
            ServiceIdentifier = serviceIdentifier;
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets the user data (payload) of the message.
        /// </summary>
        public List<byte> UserData { get; private set; }

        /// <summary>
        /// Gets/sets the current TAN value.
        /// </summary>
        public byte SequenceCounter { get; set; }

        /// <summary>
        /// Gets/sets the data identifier.
        /// </summary>
        public byte DataIdentifier { get; set; }

        /// <summary>
        /// Gets the name of the data identifier. If data identifier is not valid empty string will be returned.
        /// </summary>
        public string DataIdentifierName
        {
            get
            {
                try
                {
                    return IdentifierManager.GetDidName(ServiceIdentifier, DataIdentifier);
                }
                catch (ArgumentOutOfRangeException)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets/sets the service identifier.
        /// </summary>
        public ServiceIdentifierType ServiceIdentifier { get; set; }

        public int ChecksumPosition
        {
            get { return MessageLength - 1; }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets the message length. Message length includes user data length, overhead and service identifier.
        /// </summary>
        public byte MessageLength
        {
            get
            {
                var userDataLength = (byte)UserData.Count;
                                
                // bytes from message length until data identifier contribute to length 
                return (byte) (4 + userDataLength + 1);
            }
        }

        /// <summary>
        /// Gets the checksum of the message.
        /// </summary>
        public byte ChecksumValue
        {
            get { return CalculateChecksum(); }
        }

        /// <summary>
        /// Checcks if the message contains user data (payload)
        /// </summary>
        public bool HasUserData
        {
            get { return UserData.Count != 0; }
        }
        #endregion

        public override string ToString()
        {
            return string.Format(Resources.BaseMessage_ToString, GetType().Name, ServiceIdentifier, DataIdentifierName);
        }

        #region private methods

        /// <summary>
        /// Calculates the checksum over the whole PDU
        /// </summary>
        /// <returns></returns>
        private byte CalculateChecksum()
        {
            // PDU = (MessageLength, SequenceCounter, PC, DataIdentifier, Payload, Checksum)
            byte checksum = 0;

            checksum += MessageLength;            
            checksum += SequenceCounter;
            checksum += (byte)ServiceIdentifier;            
            checksum += DataIdentifier;

            foreach (byte dataByte in UserData)
            {
                checksum += dataByte;
            }

            checksum = (byte) ~checksum;
            return checksum;
        }
        #endregion
    }
}
