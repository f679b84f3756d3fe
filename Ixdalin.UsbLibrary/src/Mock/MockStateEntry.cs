/*
 * Describes one row of a mock device's state table. In a given state, a given command is answered
 * by a delegate that builds the reply bytes from the received bytes. Each row also records the
 * expected request and response lengths and the state to move to afterwards. It keeps separate
 * next states for a positive and a negative outcome but does not choose between them itself.
 */
using System.Collections.Generic;

namespace Ixdalin.UsbLibrary.Devices.Mock
{
    internal class MockStateEntry
    {
        #region Public definitions

        /// <summary>
        /// Takes the received request bytes and returns the bytes of the reply.
        /// </summary>
        internal delegate List<byte> MockAction(List<byte> receivedData);

        #endregion

        #region Constructors

        /// <summary>
        /// Both next states default to the current state, so an entry built this way leaves the
        /// state unchanged.
        /// </summary>
        public MockStateEntry(MockState currentState, MockCommand command, int expectedRequestLength, int expectedResponseLength, MockAction action)
        {
            CurrentState = currentState;
            Command = command;
            NextStatePositive = currentState;
            NextStateNegative = currentState;
            CreateMessageDelegate = action;
            ExpectedRequestLength = expectedRequestLength;
            ExpectedResponseLength = expectedResponseLength;
        }

        /// <summary>
        /// Chains to the constructor above, then sends either outcome to nextState.
        /// </summary>
        public MockStateEntry(MockState currentState, MockCommand command, int expectedRequestLength, int expectedResponseLength, MockAction action, MockState nextState)
            : this(currentState, command, expectedRequestLength, expectedResponseLength, action)
        {
            NextStatePositive = nextState;
            NextStateNegative = nextState;
        }

        /// <summary>
        /// Chains through the other two constructors, then overrides only the negative outcome.
        /// </summary>
        public MockStateEntry(MockState currentState, MockCommand command, int expectedRequestLength, int expectedResponseLength,  MockAction action, MockState nextStatePositive, MockState nextStateNegative)
            : this(currentState, command, expectedRequestLength, expectedResponseLength, action, nextStatePositive)
        {
            NextStateNegative = nextStateNegative;
        }

        #endregion

        #region Public properties

        public int ExpectedRequestLength { get; private set; }

        public int ExpectedResponseLength { get; private set; }

        public MockState CurrentState { get; private set; }

        public MockCommand Command { get; private set; }

        public MockState NextStatePositive { get; private set; }

        public MockState NextStateNegative { get; private set; }

        public MockAction CreateMessageDelegate { get; private set; }

        #endregion
    }
}
