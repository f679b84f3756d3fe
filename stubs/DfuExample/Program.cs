// Stand-in for "DFU Example.exe", the separate Windows program that flashes the IFU's STM32 through the
// ST DFU driver. 011 IxviroFlashingToolWrapper starts it without arguments after ScrewDriverLib has put the
// firmware as Sample.hex beside it; this stand-in reports that file and exits.
using System;
using System.IO;

namespace DfuExample
{
    /// <summary>
    /// Entry point of the DFU program stand-in
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Reports the Sample.hex beside the program
        /// </summary>
        /// <returns>0 if the file is there, otherwise 1</returns>
        public static int Main()
        {
            var hexFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample.hex");
            if (!File.Exists(hexFile))
            {
                Console.Error.WriteLine("DFU: no firmware to flash, " + hexFile + " not found");
                return 1;
            }

            Console.WriteLine("DFU: would flash " + hexFile + " (" + new FileInfo(hexFile).Length + " bytes)");
            return 0;
        }
    }
}
