/*
 * Builds EMC testing requests whose 4-byte payload alternates between two ranges of values. The
 * values and the switch are kept in static fields shared by every instance. Each UpdateUserData
 * call, made from PrepareForTransmission, uses the parity of counter to pick a range, encodes that
 * range's current value, then advances both the value and counter.
 */
namespace Ixdalin.Exact.DiagnosticHandler.Services.Requests
{
    using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
    using System;
 
    /// <summary>
    /// This Class holds all information of data vales.
    /// </summary>
    public class EMCTestingRequest : BaseRequest
    {
        #region Private members

        private byte[] data = new byte[4];
        /// <summary>
        /// Cycles through 1 to 300.
        /// </summary>
        public static int CFG_IFU = 1;
        /// <summary>
        /// Cycles through 301 to 600.
        /// </summary>
        public static int CFG_IFU_MCU = 301;
        
        /// <summary>
        /// Starts even, so the first call sends CFG_IFU. The sequence runs 1, 301, 2, 302 and so
        /// on.
        /// </summary>
        public static int counter = 2;
        #endregion

        #region constructor
        public EMCTestingRequest()
            : base(ServiceIdentifierType.EMCTesting, IdentifierManager.GetDID(ServiceIdentifierType.EMCTesting, DataIdentifierType.StartEMCTesting))
        {
            Console.WriteLine("Inside EMCTestingRequest Sending request for data");
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gives access to certain properties of the specified parameter.
        /// </summary>
        public BaseParameter Parameter { get; private set; }
        #endregion
        protected override void UpdateUserData()
        {
            if (counter % 2 == 0)
            {
                // BitConverter uses machine byte order, so on a little-endian machine the value 1
                // becomes 01 00 00 00.
                data = BitConverter.GetBytes(CFG_IFU);
                if (CFG_IFU < 300)
                {
                    CFG_IFU++;
                }
                else
                {
                    // 300 itself is sent before the value wraps back to 1.
                    CFG_IFU = 1;
                }
                counter++;
            }
            else
            {
                data = BitConverter.GetBytes(CFG_IFU_MCU);
                if (CFG_IFU_MCU < 600)
                {
                    CFG_IFU_MCU++;
                }
                else
                {
                    // 600 itself is sent before the value wraps back to 301.
                    CFG_IFU_MCU = 301;
                }
                counter++;
            }
            // Clearing first keeps the payload at exactly four bytes on repeated transmissions.
            UserData.Clear();
            UserData.AddRange(data);
        }
    }
}
