using System;
using System.Text;
using System.Threading;

namespace Ixdalin.Exact.FlashingApplication
{
    /// <summary>
    /// Main Program of the Flashing example code
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Main method
        /// </summary>
        /// <param name="args">Arguments - required: path of the HEX file to flash as first argument</param>
        public static void Main(string[] args)
        {
            // UTF-8 lets localized messages with non-ASCII characters print unchanged.
            Console.OutputEncoding = Encoding.UTF8;
            // The hex file and culture are both required, and extra arguments are rejected too.
            if (args.Length != 2)
            {
                Console.WriteLine("Usage: Ixdalin.Exact.DFUexample.exe hexfile culture");
                // Exit the program
                return;
            }

            // hexfile
            var hexfile = args[0];

            // culture identifier
            var culture = args[1];

            // An unknown culture name throws here, before any device access.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
            // With LogMessages.Culture unset, resource lookups follow this UI culture.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);

            // Instantiate main flashing class.
            var lib = new FlashingLib();
            lib.HexFile = hexfile;

            // Flash HEX file using flashing framework
            lib.Flash();
        }
    }
}
