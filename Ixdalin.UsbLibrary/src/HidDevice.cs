using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using System.Text;
using Ixdalin.Exact.Tools.Languange;
using Ixdalin.Logging;
using Ixdalin.UsbLibrary.Localization;
using Ixdalin.UsbLibrary.Reports;
using Ixdalin.UsbLibrary.Win32;
using Ixdalin.UsbLibrary.Win32.Enums;
using Ixdalin.UsbLibrary.Win32.Structs;
using Microsoft.Win32.SafeHandles;

namespace Ixdalin.UsbLibrary.Devices
{
    /// <summary>
    /// Wraps one HID device path. Initialise must run before SendData or any reads. The object
    /// holds the native handle exclusively until Remove or Dispose.
    /// </summary>
    public class HidDevice : IDisposable, IHidDevice
    {
        private const string ByteValueHexFormat = "X2";
        /// <summary>
        /// Buffer size in bytes for the product, serial and maker strings. These arrive as UTF-16,
        /// so at most 127 characters fit.
        /// </summary>
        private const int IdentificationDataMaxLength = 255;

        /// <summary>
        /// CreateFile returns -1 (INVALID_HANDLE_VALUE) on failure.
        /// </summary>
        private static readonly IntPtr invalidDeviceHanlde = new IntPtr(-1);

        /// <summary>
        /// Zero means no handle is open. RequestDeviceHandle opens one lazily, and
        /// ReleaseDeviceHandle and Dispose set it back to zero.
        /// </summary>
        private IntPtr devicehHandle = IntPtr.Zero;

        private FileStream usbFileStream;

        public int OutputReportLength { get; private set; }

        public int InputReportLenth { get; private set; }

        public byte InputReportId { get; private set; }

        public byte OutputReportId { get; private set; }

        public string SerialNumber { get; private set; }

        public string ManufacturerName { get; private set; }

        public string ProductName { get; private set; }

        public int ProductId { get; private set; }

        public int VendorId { get; private set; }

        public bool IsDevicePresent => devicehHandle != IntPtr.Zero && devicehHandle != invalidDeviceHanlde;

        internal string DevicePath { get; private set; }

        #region IDisposable methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Public methods

        public event EventHandler OnDeviceRemoved;
        public event EventHandler<DataReceivedEventArgs> OnDataReceived;
        public event EventHandler<DataSentEventArgs> OnDataSent;

        public void Disconnect()
        {
        }

        /// <summary>
        /// Subscribers are notified while the handle is still open. Closing it afterwards ends the
        /// pending read.
        /// </summary>
        public void Remove()
        {
            // Raise the event to inform the subscriber that the device is removed.
            HandleDeviceRemoved();
            ReleaseDeviceHandle();
        }

        public void SendData(List<byte> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Create the data buffer according to the data given as parameter.
            var outputReportBase = new OutputReportBase(this, data);

            // Send the data.
            Write(outputReportBase);


            // Raised even when Write logged and swallowed an I/O or disposed-stream error, so it
            // does not prove the report reached the device.
            if (OnDataSent != null)
            {
                OnDataSent(this, new DataSentEventArgs(data));
            }
        }

        public override string ToString()
        {
            // Example: "0123: Maker Inc, Tool". A null part becomes empty text.
            return SerialNumber + ": " + ManufacturerName + ", " + ProductName;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Order matters here. The handle must exist before the preparsed data and the stream, the
        /// serial number must be read before the manufacturer name, and the stream must exist
        /// before the first read.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        internal void Initialise(string devicePath, int vendorId, int productId)
        {
            DevicePath = devicePath;
            ProductId = productId;
            VendorId = vendorId;

            // Get the device handle.
            var deviceHandle = RequestDeviceHandle();

            IntPtr ptrToPreparsedData;

            // Get the windows internal preparsed data.
            var isPreparsedOk = NativeMethods.HidD_GetPreparsedData(deviceHandle, out ptrToPreparsedData);

            // This throw comes before the try, so FreePreparsedData is skipped. The handle opened
            // above stays in devicehHandle until Remove or Dispose.
            if (isPreparsedOk == false)
            {
                throw HidDeviceException.GenerateWithWinError("GetPreparsedData failed");
            }

            // Get the communication capabilities of the device.
            HidCapabilitiy hidCapapilities;

            // Any failure in here is replaced by one generic exception carrying the current Win32
            // error. This includes the HidDeviceException from a string read, and the original is
            // not kept as the inner exception.
            try
            {
                NativeMethods.HidP_GetCaps(ptrToPreparsedData, out hidCapapilities);

                InputReportLenth = hidCapapilities.InputReportByteLength;
                OutputReportLength = hidCapapilities.OutputReportByteLength;

                // The device uses no numbered reports, and Write always puts 0 in the first byte.
                OutputReportId = 0x00;
                InputReportId = 0x00;

                // Open the file stream.
                usbFileStream = new FileStream(new SafeFileHandle(devicehHandle, false), FileAccess.ReadWrite, InputReportLenth, true);

                // Get the device identification data.
                GetProductName();
                GetSerialNumber();
                // Must follow GetSerialNumber, because the maker name correction checks
                // SerialNumber.
                GetManufacturerName();

                // Start the asynchronous read.
                BeginAsyncRead();
            }
            catch (Exception)
            {
                throw HidDeviceException.GenerateWithWinError("Failed to get the detailed data from the hid.");
            }
            finally
            {
                // Free the memory used for getting the detailed windows device information.
                NativeMethods.HidD_FreePreparsedData(ref ptrToPreparsedData);
            }
        }

        #endregion

        #region Private methods

        #region IdentificationData

        /// <summary>
        /// Converts byte array to string
        /// </summary>
        /// <param name="buffer">The byte array to convert</param>
        /// <returns>The converted string</returns>
        private static string ConvertByteArrayToString(byte[] buffer)
        {
            var encoder = new UnicodeEncoding();
            var deviceIdentificationData = encoder.GetString(buffer);

            // Strings are NUL-terminated and the rest of the buffer stays zero, so cut at the
            // first NUL. Example: bytes 41 00 42 00 00 00 give "AB". Without a NUL, the whole
            // decoded buffer is returned.
            if (deviceIdentificationData.Contains("\0"))
            {
                deviceIdentificationData = deviceIdentificationData.Substring(0,
                                                                              deviceIdentificationData.
                                                                                  IndexOf("\0", StringComparison.Ordinal));
            }

            return deviceIdentificationData;
        }

        /// <summary>
        /// Gets the serial number of the device.
        /// </summary>
        private void GetSerialNumber()
        {
            var buffer = new byte[IdentificationDataMaxLength];
            // Returns the handle Initialise already opened. It only reopens if the handle was
            // released.
            var isReadOk = NativeMethods.HidD_GetSerialNumberString(RequestDeviceHandle(), buffer, (uint)buffer.Length);

            if (isReadOk == false)
            {
                throw new HidDeviceException("Cannot read serial number string");
            }

            SerialNumber = ConvertByteArrayToString(buffer);
        }

        /// <summary>
        /// Gets the manufacturer name of the device.
        /// </summary>
        private void GetManufacturerName()
        {
            var buffer = new byte[IdentificationDataMaxLength];
            var isReadOk = NativeMethods.HidD_GetManufacturerString(RequestDeviceHandle(), buffer,
                                                                         (uint)buffer.Length);

            if (isReadOk == false)
            {
                throw new HidDeviceException("Cannot read manufacturer string");
            }

            ManufacturerName = ConvertByteArrayToString(buffer);

            // Exact, case-sensitive match on both values. Every other device keeps the name it
            // reports.
            if (SerialNumber == "012000125" && ManufacturerName == "Sample maker Inc")
            {
                ManufacturerName = "Sample Maker Devices Inc";
            }
        }

        /// <summary>
        /// Gets the product name of the device.
        /// </summary>
        private void GetProductName()
        {
            var buffer = new byte[IdentificationDataMaxLength];
            var isReadOk = NativeMethods.HidD_GetProductString(RequestDeviceHandle(), buffer, (uint)buffer.Length);

            if (isReadOk == false)
            {
                throw new HidDeviceException("Cannot read product string");
            }

            ProductName = ConvertByteArrayToString(buffer);

            // Exact match only. Other product names pass through unchanged.
            if (ProductName == "Exact 12 Series")
            {
                ProductName = "Exact 12V Series";
            }
        }

        #endregion

        #region Asynchronous read

        /// <summary>
        /// Is called when an asynchronous read from the device was completed.
        /// Creates an input report and notifies the subscriber.
        /// </summary>
        /// <param name="result">The async operations result.</param>
        private void ReadCompleted(IAsyncResult result)
        {
            // Runs on an I/O completion thread, not the UI thread. The language is applied here,
            // and event handlers must marshal to the UI themselves.
            LanguageManager.ApplyLanguageToCurrentThread();
            var buffer = (byte[])result.AsyncState;

            // These errors arise once the handle is closed or Dispose has set the stream to null.
            // Returning ends the read loop for good, because no new read is started.
            try
            {
                usbFileStream.EndRead(result);
            }
            catch (IOException)
            {
                return;
            }
            catch (NullReferenceException)
            {
                return;
            }
            catch (OperationCanceledException)
            {
                return;
            }

            // Index 0 of the buffer holds the report ID and the data follows. The next read starts
            // only after all OnDataReceived handlers return, and a throwing handler stops the
            // loop.
            var inputReportBase = new InputReportBase(this, buffer);

            // Notify the subscriber that new data was received.
            HandleDataReceived(inputReportBase);

            // Start a new asynchronous read.
            try
            {
                BeginAsyncRead();
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Writes data to the device.
        /// </summary>
        /// <param name="outputReportBase">The output report base that holds the data.</param>
        private void Write(OutputReportBase outputReportBase)
        {
            if (outputReportBase == null)
            {
                throw new ArgumentNullException("outputReportBase");
            }

            // Be aware that this buffer contains an additional element at index 0.
            // This is the so called ReportId.
            var i = 1;
            // HID writes must be exactly OutputReportLength bytes, so shorter data is zero-padded
            // and longer data is cut. Example: with a length of 65 and 3 data bytes, the buffer is
            // 0, d0, d1, d2, then 61 zeros. Of a longer list, only the first 64 bytes are sent.
            var outputBuffer = new byte[OutputReportLength];

            // No output report ID, always 0.
            outputBuffer[0] = 0x00;

            for (; i < outputBuffer.Length; i++)
            {
                // Shifted by one because index 0 is the report ID.
                if (i < outputReportBase.Buffer.Count + 1)
                {
                    outputBuffer[i] = outputReportBase.Buffer[i - 1];
                }
            }

            try
            {
                // A synchronous write on the async stream, so it waits until the report is sent or
                // fails.
                usbFileStream.Write(outputBuffer, 0, outputBuffer.Length);
                usbFileStream.Flush();
            }
            catch (IOException)
            {
                // Logged only, so the caller sees no exception.
                LogManager.Instance.Error(LogMessages.Error_CouldNotWriteDataDeviceRemoved);
            }
            catch (ObjectDisposedException)
            {
                LogManager.Instance.Error(LogMessages.Error_CouldNotWriteDataDeviceRemoved);
            }
        }

        /// <summary>
        /// Notifies the subscriber if new data was received from the device.
        /// </summary>
        /// <param name="inputReportBase">The input report base that was received from the device holding the data.</param>
        private void HandleDataReceived(InputReportBase inputReportBase)
        {
            if (OnDataReceived != null)
            {
                OnDataReceived(this, new DataReceivedEventArgs(inputReportBase.Buffer));
            }
        }

        /// <summary>
        /// Notifies the subscriber if the device was removed from the system.
        /// </summary>
        private void HandleDeviceRemoved()
        {
            if (OnDeviceRemoved != null)
            {
                OnDeviceRemoved(this, new EventArgs());
            }
        }

        /// <summary>
        /// Starts a asynchronous read from the device.
        /// </summary>
        private void BeginAsyncRead()
        {
            // Create a buffer of size InputReportByteLength.
            // One byte is reserved for the report id. The following bytes hold the data.
            var buffer = new byte[InputReportLenth];
            // The buffer is passed as state so ReadCompleted gets it back. Only one read is
            // pending at a time.
            usbFileStream.BeginRead(buffer, 0, buffer.Length, ReadCompleted, buffer);
        }

        #endregion

        #region Device handle

        /// <summary>
        /// Opens the device once with share mode 0, so other opens of the same device fail while it
        /// is held. FileFlagOverLapped is required for the async stream reads.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        private IntPtr RequestDeviceHandle()
        {
            // If the device handle is zero (0), request a new device handle.
            if (devicehHandle == IntPtr.Zero)
            {
                // Get a handle to the device.
                devicehHandle = NativeMethods.CreateFile(DevicePath,
                                                         CreadFileDesiredAccess.GenericRead |
                                                         CreadFileDesiredAccess.GenericWrite,
                                                         0, // No other operation can access the device
                                                         IntPtr.Zero,
                                                         CreateFileCreationDisposition.OpenExisting,
                                                         CreateFileFlagsAndAttributes.FileFlagOverLapped,
                                                         IntPtr.Zero);

                // Test the handle that was returned.
                if (devicehHandle.Equals(invalidDeviceHanlde))
                {
                    // Reset so a later call retries. No Win32 call runs before
                    // GenerateWithWinError, so it reports the error CreateFile left.
                    devicehHandle = IntPtr.Zero;
                    throw HidDeviceException.GenerateWithWinError("Failed to create device file");
                }
            }

            // Return the handle.
            return devicehHandle;
        }

        /// <summary>
        /// Closes usbFileStream, which does not own the handle, and then the handle, so a pending
        /// read then fails into ReadCompleted.
        /// </summary>
        private void ReleaseDeviceHandle()
        {
            if (usbFileStream != null)
            {
                usbFileStream.Close();
            }

            if (devicehHandle != IntPtr.Zero)
            {
                NativeMethods.CloseHandle(devicehHandle);
                devicehHandle = IntPtr.Zero;
            }
        }

        #endregion

        /// <summary>
        /// Use this function to cooperatively clean up all resources associated with this object.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> the Dispose method was called.</param>
        /// <remarks>
        /// Follows standard .NET 2.0 IDisposable pattern.
        /// </remarks>
        protected virtual void Dispose(bool disposing)
        {
            // Closing the stream ends the read loop, and setting it to null sends a late
            // ReadCompleted into its NullReferenceException path. Both fields are reset, so a
            // second Dispose does nothing.
            if (disposing)
            {
                // Free managed resources here
                if (usbFileStream != null)
                {
                    usbFileStream.Close();
                    usbFileStream = null;
                }
            }

            if (devicehHandle != IntPtr.Zero)
            {
                // Free unmanaged resources here instead of in a finalizer because this code is deterministic.

                NativeMethods.CloseHandle(devicehHandle);
                devicehHandle = IntPtr.Zero;
            }
        }

        #endregion
    }
}
