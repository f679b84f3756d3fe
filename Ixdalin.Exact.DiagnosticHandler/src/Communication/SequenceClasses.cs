using Ixdalin.Exact.DiagnosticHandler.Services;

namespace Ixdalin.Exact.DiagnosticHandler.Communication
{
    /// <summary>
    /// Raised on non-UI threads; handlers must not block, since they delay sending and receiving.
    /// </summary>
    public delegate void SequenceProgressEventHandler(object sender, SequencerEventArgs args);

    /// <summary>
    /// State of the usb-sequencer
    /// </summary>
    public enum SequencerState
    {
        /// <summary>
        /// Only Idle, Running, Success, RetryCounterReached and the three receive-failure states are
        /// raised by the sequencer.
        /// </summary>
        Idle,
        Running,
        Success, 
        Error,
        RetryCounterReached,
        UnknownResponseReceived,
        InvalidMessageChecksum,
        InvalidSequenceCounter
    }

    /// <summary>
    /// Sequencer action
    /// </summary>
    public enum SequencerAction
    {
        None,
        Transmit,
        Receive
    }
}
