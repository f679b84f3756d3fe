/*
 * Numbers the codes that can accompany a negative response, marked by
 * ServiceIdentifierType.NegativeResponse.
 */
namespace Ixdalin.Exact.DiagnosticHandler.Services.Identifiers
{
    public enum NegativeResponseCode
    {
        /// <summary>
        /// None, 0x00, is the enum's default value and lies below every listed code, all of which
        /// are 0x10 or higher.
        /// </summary>
        None                       = 0x00,
        GenericError               = 0x10,
        ServiceNotSupported        = 0x11,
        DataIdentifierNotSupported = 0x12,
        IncorrectMessageChecksum   = 0x13,
        BusyRepeatRequest          = 0x21,
        ConditionsNotCorrect       = 0x22,
        RequestSequenceError       = 0x24,
        RequestOutOfRange          = 0x31,
        InvalidKey                 = 0x35,
        ExceedNumberOfAttempts     = 0x36,
        RequiredTimeDelayNotExpired = 0x37,
        //Wrong Crc Algorithm Update
        UploadNotAccepted           = 0x70,
        /// <summary>
        /// UploadNotAccepted and DownloadNotAccepted are adjacent at 0x70 and 0x71.
        /// </summary>
        DownloadNotAccepted         = 0x71,

        //Flash write Error
        DataCorrupted               = 0x81
    }
}
