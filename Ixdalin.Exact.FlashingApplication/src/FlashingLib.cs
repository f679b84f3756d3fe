using System;
using System.Threading;
using Ixdalin.Exact.FlashingApplication.Localization;
using Ixdalin.Exact.FlashingApplication.Win32;
using Ixdalin.Exact.FlashingApplication.Win32.Enums;

namespace Ixdalin.Exact.FlashingApplication
{
    /// <summary>
    /// Class providing all necessary Flashing API function calls encapsulated 
    /// within a stimple 'Flash' method initializing and tearing down the framework
    /// </summary>
    public class FlashingLib
    {
        #region Constants

        /// <summary>
        /// Device Define String of the target derivate
        /// </summary>
        private const string DeviceString = "ATmega32U4";

        /// <summary>
        /// Value to set in the Bootloader software valid flag
        /// </summary>
        private const string ApplicationValidString = "55";

        /// <summary>
        /// Value to set in the Bootloader software valid flag
        /// </summary>
        private const string ApplicationInvalidString = "FF";

        /// <summary>
        /// Default Fill value for the Flash Buffer
        /// </summary>
        private const string FlashBufferDefaultValue = "00";

        /// <summary>
        /// Start address of the flash
        /// </summary>
        private const uint FlashStartAddress = 0x0000;

        /// <summary>
        /// End address of the flash
        /// </summary>
        private const uint FlashEndAddress = 0x3FF;

        #endregion

        /// <summary>
        /// Path name of the HEX file to flash
        /// </summary>
        public string HexFile { get; set; }

        /// <summary>
        /// Flash the target system with the HEX file defined within the path property
        /// </summary>
        public void Flash()
        {
            // Initialize the flashing libraries
            if (!InitFlashing())
            {
                // Every helper logs its own failure and shuts the library down through
                // GetAndLogLastError before returning false, so a plain return ends the run. The
                // success path calls Exit after the last step.
                return;
            }

            // Select derivate PLEASE NOTE: The device selection command
            // shall be issued first, otherwise other commands will fail.
            if (!SelectDerivate())
            {
                return;
            }

            // Select COM port / USB interface according to the used hardware.
            if (!SelectCommunicationHardware())
            {
                return;
            }

            // Connect to Bootloader
            if (!ConnectToTarget())
            {
                return;
            }

            // Read bootloader version
            if (!ReadBootloaderVersion())
            {
                return;
            }

            // Set application valid flag to "false" in order to prevent going
            // into the application after reboot
            if (!WriteApplicationValidFlag(ApplicationInvalidString))
            {
                // Because the flag is cleared before the erase, a run that stops at any later step
                // leaves the application marked invalid.
                return;
            }

            // Erase flash memory
            if (!EraseFlashMemory())
            {
                return;
            }

            // Set flash memory for further commands
            if (!SelectFlashMemory())
            {
                // WriteApplicationValidFlag leaves EEPROM selected, so flash must be selected
                // again before the blank check, fill, program and verify steps.
                return;
            }

            // We blank check and display the warning that the memory is not empty if 
            // it happens after erase.
            if (!BlankCheckMemory())
            {
                return;
            }

            // Fill flash buffer with 0s
            if (!FillBufferWithZeros())
            {
                // The fill has to come before parsing so that any address the hex file does not
                // cover stays 00. The range 0x000 to 0x3FF is 1024 addresses.
                return;
            }

            // Parse hex file
            if (!ParseHexFile(HexFile))
            {
                return;
            }

            // Program flash memory
            if (!ProgramFlashMemory())
            {
                return;
            }

            // Verify flash memory
            if (!VerifyFlashMemory())
            {
                return;
            }

            // Set application valid flag to "true" to allow to boot into the 
            // application after restart
            if (!WriteApplicationValidFlag(ApplicationValidString))
            {
                // The flag is set valid only after verification has passed.
                return;
            }

            // Start application
            if (!StartApplication())
            {
                return;
            }

            // Flashing completed - exit program
            AtmelIsp.Exit();
        }

        /// <summary>
        /// Initializes the flashing process
        /// </summary>
        private static bool InitFlashing()
        {
            // Init signals success with a nonzero result and failure with zero. Most calls here
            // follow that rule. The communication-hardware, memory-select and program-range calls
            // are compared against ReturnType.PASS instead.
            if (AtmelIsp.Init() != 0)
            {
                WriteInfo(LogMessages.Info_FlashInitSuccessful);
                return true;
            }

            GetAndLogLastError(LogMessages.Error_FlashInitFailed);
            return false;
        }

        /// <summary>
        /// Selects the Derivate of the Target hardware
        /// </summary>
        private static bool SelectDerivate()
        {
            if (AtmelIsp.SelectDevice(DeviceString) != 0)
            {
                WriteInfo(LogMessages.Info_DeviceSelectionSuccessful);
                return true;
            }

            GetAndLogLastError(LogMessages.Error_DeviceSelectionFailed);
            return false;
        }

        /// <summary>
        /// Selects Communication Hardware used to 
        /// communicate with the Bootloader (USB port)
        /// </summary>
        private static bool SelectCommunicationHardware()
        {
            if (AtmelIsp.SelectCommHardware(CommunicationHardware.UsbPort) == ReturnType.PASS)
            {
                WriteInfo(LogMessages.Infor_HardwareSelectionSuccessful);
                return true;
            }

            GetAndLogLastError(LogMessages.Error_HardwareSelectionFailed);
            return false;
        }

        /// <summary>
        /// Connect to the target using the defined communication hardware
        /// </summary>
        private static bool ConnectToTarget()
        {
            // TryToConnect retries for a limited time, so the device can still be booting into its
            // bootloader when this runs.
            if (TryToConnect())
            {
                WriteInfo(LogMessages.Info_OpeningPortSuccessful);
                return true;
            }

            // After a timeout, the error reported here is the one from the last OpenUsbPort
            // attempt.
            GetAndLogLastError(LogMessages.Error_OpeningPortFailed);
            return false;
        }

        /// <summary>
        /// Reads the given build version 
        /// </summary>
        private static bool ReadBootloaderVersion()
        {
            if (AtmelIsp.ReadSpecialByte(FuseSpecialByte.BOOTLOADER_VERSION) != 0)
            {
                WriteInfo(LogMessages.Info_ReadingBootloaderVersionSuccessful);
                var version = AtmelIsp.GetLastResult();
                // The result must have at least two characters. Each of the first two becomes one
                // part of the version, so "23" prints "Version 1.2.3".
                WriteInfo("Version 1." + version.Substring(0, 1) + "." + version.Substring(1, 1));
                return true;
            }

            GetAndLogLastError(LogMessages.Error_ReadingBootloaderVersionFailed);
            return false;
        }

        /// <summary>
        /// Prepares flashing procedure to write the given value to EEPROM memory
        /// </summary>
        /// <param name="valueString">Valid/Invalid value to write to EEPROM</param>
        /// <remarks>
        /// This function uses the following Flashing API commands
        /// - SelectMemory
        /// - FillBufferAddrRange
        /// - ProgramAddrRange
        /// - VerifyDevice
        /// </remarks>
        private static bool WriteApplicationValidFlag(string valueString)
        {
            // Set EEPROM memory for further commands
            if (AtmelIsp.SelectMemory(MemoryType.EEPROM) == ReturnType.PASS)
            {
                // EEPROM stays selected after this method returns, so callers must select another
                // memory before using it.
                WriteInfo(LogMessages.Info_SelectingEepromSuccessful);
            }
            else
            {
                GetAndLogLastError(LogMessages.Error_SelectingEepromFailed);
                return false;
            }

            /*Fill buffer 0x0000 - x000 with value*/
            if (AtmelIsp.FillBufferAddrRange(0x00, 0x00, valueString) != 0)
            {
                // Only EEPROM address 0 is filled, programmed and verified, so that single byte
                // holds the flag: "55" for valid, "FF" for invalid.
                WriteInfo(LogMessages.Info_FillingEepromBufferSuccessful);
            }
            else
            {
                GetAndLogLastError(LogMessages.Error_FillingEepromBufferFailed);
                return false;
            }

            // Program EEPROM memory from address 0x000 to 0x000
            if (AtmelIsp.ProgramAddrRange(0x00, 0x00, true) == ReturnType.PASS)
            {
                WriteInfo(LogMessages.Info_ProgrammingEepromSuccessful);
            }
            else
            {
                GetAndLogLastError(LogMessages.Error_ProgrammingEepromFailed);
                return false;
            }

            // Verify EEPROM memory from addresses 0x000 to 0x000
            if (AtmelIsp.VerifyDevice(0x000, 0x000) != 0)
            {
                WriteInfo(LogMessages.Info_VerifyingEepromSuccessful);
            }
            else
            {
                GetAndLogLastError(LogMessages.Error_VerifyingEepromFailed);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Enters the application
        /// </summary>
        private static bool StartApplication()
        {
            if (AtmelIsp.EnterAppliMode(false, 0) != 0)
            {
                WriteInfo(LogMessages.Info_SwitchedToApplicationSuccesful);
                return true;
            }

            GetAndLogLastError(LogMessages.Error_SwitchedToApplicationFailed);
            return false;
        }

        /// <summary>
        /// Select the Flash Memory for further commad-execution completions
        /// </summary>
        private static bool SelectFlashMemory()
        {
            // Set Flash memory for further commands
            if (AtmelIsp.SelectMemory(MemoryType.FLASH) == ReturnType.PASS)
            {
                WriteInfo(LogMessages.Info_SelectingFlashSuccessful);
                return true;
            }

            GetAndLogLastError(LogMessages.Error_SelectinFlashFailed);
            return false;
        }

        /// <summary>
        /// Erases the complete flash memory of the device
        /// </summary>
        private static bool EraseFlashMemory()
        {
            // Erase device memory
            if (AtmelIsp.EraseDevice() != 0)
            {
                WriteInfo(LogMessages.Info_FlashEraseSuccessful);
                return true;
            }

            GetAndLogLastError(LogMessages.Error_FlashEraseFailed);
            return false;
        }

        /// <summary>
        /// Blankcheck the complete flash memory of the device
        /// </summary>
        private static bool BlankCheckMemory()
        {
            // Blank check the memory
            if (AtmelIsp.BlankCheckMemory() != 0)
            {
                WriteInfo(LogMessages.Info_BlankCheckSuccessful);
                return true;
            }

            // Getting index of memory cell where the blank check failed
            WriteError(String.Format(LogMessages.Error_BlankCheckAddress, AtmelIsp.GetLastResult()));
            // The failing address is read before this call because GetAndLogLastError shuts the
            // library down.
            GetAndLogLastError(LogMessages.Error_BlankCheckFailed);
            return false;
        }

        /// <summary>
        /// Fills the Atmel LIB buffer with 0X00 values 
        /// as this is the proper default FLASH value
        /// </summary>
        private static bool FillBufferWithZeros()
        {
            // Fill Flash buffer from address 0x000 to 0x3FF with 0
            if (AtmelIsp.FillBufferAddrRange(FlashStartAddress, FlashEndAddress, FlashBufferDefaultValue) != 0)
            {
                WriteInfo(LogMessages.Info_FillBufferWithZerosSuccessful);
                return true;
            }

            GetAndLogLastError(LogMessages.Error_FillBufferWithZerosFailed);
            return false;
        }

        /// <summary>
        /// Parses theprovided hex file
        /// </summary>
        private static bool ParseHexFile(string filename)
        {
            if (AtmelIsp.ParseHexFile(filename) != 0)
            {
                WriteInfo(LogMessages.Info_ParsingHexFileSuccessful);
                return true;
            }

            GetAndLogLastError(LogMessages.Error_ParsingHexFileFailed);
            return false;
        }

        /// <summary>
        /// Programs the flash memory of the device
        /// </summary>
        private static bool ProgramFlashMemory()
        {
            // Program Device
            if (AtmelIsp.ProgramDevice() != 0)
            {
                WriteInfo(LogMessages.Info_ProgrammingFlashSuccessful);
                return true;
            }

            GetAndLogLastError(LogMessages.Error_ProgrammingFlashFailed);
            return false;
        }

        /// <summary>
        /// Verifies the flash memory of the device
        /// </summary>
        private static bool VerifyFlashMemory()
        {
            // Verification covers only the lowest to highest address the library reports for the
            // parsed buffer. Both come back as hex text, so "0000" and "0FFF" verify 0x0 through
            // 0xFFF.
            var addressLow = "";
            if (AtmelIsp.GetBufferAddrLo() == ReturnType.PASS)
            {
                addressLow = AtmelIsp.GetLastResult();
            }
            else
            {
                GetAndLogLastError(LogMessages.Error_VerifyingFlashFailed);
                return false;
            }

            var addressHigh = "";
            if (AtmelIsp.GetBufferAddrHi() == ReturnType.PASS)
            {
                addressHigh = AtmelIsp.GetLastResult();
            }
            else
            {
                GetAndLogLastError(LogMessages.Error_VerifyingFlashFailed);
                return false;
            }

            uint addrLow;
            uint addrHigh;
            // NumberStyles.HexNumber accepts plain hex digits only, so a value with a "0x" prefix
            // or an empty string fails to parse.
            if (!UInt32.TryParse(addressLow, System.Globalization.NumberStyles.HexNumber, null, out addrLow)
                || !UInt32.TryParse(addressHigh, System.Globalization.NumberStyles.HexNumber, null, out addrHigh))
            {
                // The raw strings are printed so the value that could not be parsed shows up in
                // the error output.
                WriteError("Low: " + addressLow);
                WriteError("High: " + addressHigh);
                WriteError(LogMessages.Error_CouldNotGetAddressesForValidation);
                return false;
            }

            // Verify flash memory within retrieved range
            if (AtmelIsp.VerifyDevice(addrLow, addrHigh) != 0)
            {
                WriteInfo(LogMessages.Info_VerifyingFlashSuccessful);
            }
            else
            {
                GetAndLogLastError(LogMessages.Error_VerifyingFlashFailed);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wait for execution completion
        /// </summary>
        /// <param name="seconds">Amount of seconds to wait</param>
        private static void Wait(int seconds)
        {
            // Converts seconds to milliseconds. One second sleeps for 1000 ms.
            Thread.Sleep(seconds * 1000);
        }

        /// <summary>
        /// Retrieve Error Information after a non successfull function call
        /// and teardown the flashing process to prevent conflicts durimg a second run of the framework
        /// </summary>
        /// <param name="errorMessage">Error Information</param>
        private static void GetAndLogLastError(string errorMessage)
        {
            // The library's error code fills the {0} placeholder, so code 3 prints as "Init failed
            // with Exit Code(3)".
            var error = AtmelIsp.GetLastError();
            WriteError(String.Format(errorMessage, error));
            WriteError(AtmelIsp.GetLastErrorMssg());
            // This is the only teardown on a failure path. Flash simply returns once a helper
            // reports failure.
            AtmelIsp.Exit();
        }

        /// <summary>
        /// Tries to connect to the Bootloader for a fixed amoount of time
        /// until connection is possible
        /// </summary>
        /// <returns>True, if connection is possible, otherwise false</returns>
        private static bool TryToConnect()
        {
            // Seconds is the whole-second part of the elapsed time, so the loop stops after 10
            // full seconds. With one-second waits, that gives about ten attempts.
            var start = DateTime.Now;
            // Try to connect for 10 seconds
            while ((DateTime.Now - start).Seconds < 10)
            {
                if (AtmelIsp.OpenUsbPort() != 0)
                {
                    return true;
                }
                // A line is printed for each failed attempt, so the console shows that the tool is
                // still waiting.
                WriteInfo(LogMessages.Info_WaitForDeviceReady);
                Wait(1);
            }
            return false;
        }

        /// <summary>
        /// Write information to standard output
        /// </summary>
        /// <param name="message">Message</param>
        private static void WriteInfo(string message)
        {
            // Progress goes to standard output and errors go to standard error, so the two streams
            // can be redirected separately.
            Console.WriteLine(message);
        }

        /// <summary>
        /// Write error information to standard error output
        /// </summary>
        /// <param name="message">Message</param>
        private static void WriteError(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
