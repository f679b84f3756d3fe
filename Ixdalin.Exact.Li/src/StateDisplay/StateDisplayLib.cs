using System;
using System.Runtime.InteropServices;
using Ixdalin.Exact.Calibration;

namespace Ixdalin.Exact.Li.StateDisplay
{
    /**
     * @file
     *
     * @brief provides StateDisplayLib
     */
    class StateDisplayLib
    {
        /// <summary>
        /// Win32 Beep blocks for the given duration in milliseconds.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool Beep(int frequency, int duration);

        /// <summary>
        /// Called when state is set to failed due to user action
        /// </summary>
        public event EventHandler OnStateFailedByUserAction;
        /// <summary>
        /// Called when state is set to failed by device action
        /// </summary>
        public event EventHandler OnStateFailedByDevice;
        /// <summary>
        /// Called when state is set to passed
        /// </summary>
        public event EventHandler OnStatePassed;
        /// <summary>
        /// Called when state is set to inProgress
        /// </summary>
        public event EventHandler OnStateInProgress;

        /// <summary>
        /// Since this class shall be a singleton, the constructor is private
        /// </summary>
        private StateDisplayLib() { }

        /// <summary>
        /// Gets the singleton instance of StateDisplayLib
        /// </summary>
        public static StateDisplayLib Instance { get { return instance; } }
        /// <summary>
        /// Built once when the type initializes, so every caller of Instance shares the same state
        /// and the same event subscribers.
        /// </summary>
        private static readonly StateDisplayLib instance = new StateDisplayLib();

        /// <summary>
        /// Gets the current state of StateDisplayWindow
        /// Use SetPassed, SetFailedByUserAction, SetFailedByDevice or SetInProgress for manipulation.
        /// </summary>
        public StateDisplayState State { get; private set; }

        /// <summary>
        /// Sets a passed state
        /// </summary>
        public void SetPassed()
        {
            // State is assigned before listeners run, so a handler reading State already sees the
            // new value.
            State = StateDisplayState.Passed;
            // The tone plays on its own thread so the Win32 Beep call, which returns only after
            // the duration, does not delay listeners or the caller.
            new System.Threading.Thread(PassedBeep).Start();
            InvokeOnStatePassed(new EventArgs());
        }

        /// <summary>
        /// Sets a failed state due to user action
        /// </summary>
        public void SetFailedByUserAction()
        {
            State = StateDisplayState.FailedByUserAction;
            new System.Threading.Thread(FailedBeep).Start();
            InvokeOnStateFailedByUserAction(new EventArgs());
           
        }

        /// <summary>
        /// Sets a failed state due to device action
        /// </summary>
        public void SetFailedByDevice()
        {
            State = StateDisplayState.FailedByDevice;
            new System.Threading.Thread(FailedBeep).Start();
            InvokeOnStateFailedByDevice(new EventArgs());
        }

        /// <summary>
        /// Sets a state to in progress display
        /// </summary>
        public void SetInProgress()
        {
            // No tone is played for in-progress; only pass and fail are audible.
            State = StateDisplayState.InProgress;
            InvokeOnStateInProgress( new EventArgs());
        }

        /// <summary>
        /// Gets or sets the current device type that shall be calibrated.
        /// </summary>
        public CalibrationDeviceType DeviceType { get; set; }

        /// <summary>
        /// Listeners run synchronously on the caller's thread, so a Windows Forms handler called
        /// from a worker thread has to marshal to the UI itself.
        /// </summary>
        protected void InvokeOnStateFailedByUserAction(EventArgs e)
        {
            // Without this null check, raising the event with no subscribers would throw a
            // NullReferenceException.
            if (OnStateFailedByUserAction != null)
                OnStateFailedByUserAction(this, e);
        }
        protected void InvokeOnStateFailedByDevice(EventArgs e)
        {
            if (OnStateFailedByDevice != null)
                OnStateFailedByDevice(this, e);
        }
        
        protected void InvokeOnStatePassed(EventArgs e)
        {
            if (OnStatePassed != null)
                OnStatePassed(this, e);
        }
        protected void InvokeOnStateInProgress(EventArgs e)
        {
            if (OnStateInProgress != null)
                OnStateInProgress(this, e);
        }

        private static void FailedBeep()
        {
            // Frequency and duration come from application settings on each call, so changed
            // settings apply to the next tone without a restart.
            Beep(Properties.Settings.Default.FailedBeepFrequency, Properties.Settings.Default.FailedBeepDuration);
        }

        private static void PassedBeep()
        {
            Beep(Properties.Settings.Default.PassedBeepFrequency, Properties.Settings.Default.PassedBeepDuration);
        }

    }
}
