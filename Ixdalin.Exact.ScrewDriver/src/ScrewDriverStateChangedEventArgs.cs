using System;

namespace Ixdalin.Exact.ScrewDriver
{
    /// <summary>
    /// Event arguments of ScrewDriverLib.ConnectionStateChanged
    /// </summary>
    public class ScrewDriverStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// ScrewDriverStateChangedEventArgs constructor
        /// </summary>
        /// <param name="oldState">State before the change</param>
        /// <param name="newState">State after the change</param>
        public ScrewDriverStateChangedEventArgs(ScrewDriverState oldState, ScrewDriverState newState)
        {
            this.OldState = oldState;
            this.NewState = newState;
        }

        /// <summary>
        /// Gets the state before the change
        /// </summary>
        public ScrewDriverState OldState { get; private set; }

        /// <summary>
        /// Gets the state after the change
        /// </summary>
        public ScrewDriverState NewState { get; private set; }
    }
}
