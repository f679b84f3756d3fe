/*
 * Carries one OnSequenceProgress notification from Sequencer: its state, its action and, where
 * given, the service. Sequencer uses the two-argument constructor for Idle and
 * InvalidSequenceCounter, so CurrentService stays null for those.
 */
using Ixdalin.Exact.DiagnosticHandler.Services;
using System;

namespace Ixdalin.Exact.DiagnosticHandler.Communication
{
    public class SequencerEventArgs : EventArgs
    {
        /// <summary>
        /// Shared by all instances: it holds the service from the most recent three-argument
        /// construction and is overwritten by each one.
        /// </summary>
        public static Service serv;
        /// <summary>
        /// Constructor
        /// </summary>
        public SequencerEventArgs(SequencerState state, SequencerAction action)
        {
            State = state;
            Action = action;
        }

        public SequencerEventArgs(SequencerState state, SequencerAction action, Service service)
        {
            // Null is rejected here; callers without a service use the two-argument constructor
            // instead.
            if (service == null)
            {
                throw new ArgumentNullException("service");
            }

            State = state;
            Action = action;
            CurrentService = service;
            serv = service;
        }

        /// <summary>
        /// Current state of the sequencer
        /// </summary>
        public SequencerState State
        {
            get; private set;
        }

        /// <summary>
        /// Current service
        /// </summary>
        public Service CurrentService
        {
            get; private set;
        }

        /// <summary>
        /// Current action
        /// </summary>
        public SequencerAction Action
        {
            get; private set;
        }
    }
}
