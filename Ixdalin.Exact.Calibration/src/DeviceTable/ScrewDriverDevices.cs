/*
 * Keeps a fixed, in-memory catalog of supported screwdriver models and answers lookups by device
 * type. Three private lists are written out by hand. One holds ScrewDriverOldDeviceEntry items and
 * one holds ScrewDriverNewDeviceEntry items. The third is a combined list of
 * ScrewDriverDeviceEntry items that repeats the 20 old rows and then the 8 new rows with the same
 * arguments. Nothing derives one list from another, so adding or changing a model means editing
 * the combined list and the matching old or new list. The two lookup methods search only the
 * combined list, while the three properties expose each list for enumeration.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Exact.Calibration.Parameter.BatteryRecognition;

namespace Ixdalin.Exact.Calibration.DeviceTable {
  /// <summary>
  ///   The class holds all supported devices.
  /// </summary>
  public static class ScrewDriverDevices {

    /// <summary>
    /// Yields all 28 entries of the combined list in declaration order, and every call hands back
    /// the same list object.
    /// </summary>
    public static IEnumerable<ScrewDriverDeviceEntry> Devices {
      get {
        // Static field initializers run before any static member of the class is first used, so
        // this field is already filled even though it is declared further down.
        return devices;
      }
    }

    /// <summary>
    /// Enumerates the 20 entries built with the old entry type, and each of these rows also
    /// appears, with identical arguments, in Devices.
    /// </summary>
    public static IEnumerable<ScrewDriverOldDeviceEntry> OldDevices {
      get {
        return oldDevices;
      }
    }

    /// <summary>
    /// Enumerates the 8 entries built with the new entry type, all with model names starting "EXACT
    /// 12V" or "ANGLE EXACT 12V", and the same rows close the Devices list.
    /// </summary>
    public static IEnumerable<ScrewDriverNewDeviceEntry> NewDevices {
      get {
        return newdevices;
      }
    }

    /// <summary>
    /// Returns the first entry of the combined list whose DeviceType equals the argument, or the
    /// default value of ScrewDriverDeviceEntry when none does. The old and new lists are not
    /// searched, but every row in them also sits in the combined list, so no model is missed.
    /// </summary>
    public static ScrewDriverDeviceEntry GetDevice(string deviceType) {
      // String == compares ordinally and case-sensitively, so a value that differs only in letter
      // case or surrounding spaces finds nothing. If several entries share a DeviceType, the
      // earliest in the list wins because FirstOrDefault stops at the first match. A null argument
      // matches only an entry whose DeviceType is null.
      return devices.FirstOrDefault(device => device.DeviceType == deviceType);
    }

    /// <summary>
    /// Returns true exactly when GetDevice would find an entry for the same string, since both use
    /// the same ordinal comparison over the combined list.
    /// </summary>
    public static bool IsValidType(string deviceType) {
      // Any stops at the first match. Calling IsValidType and then GetDevice walks the 28 rows up
      // to that match twice.
      return devices.Any(screwDriverDeviceEntry => screwDriverDeviceEntry.DeviceType == deviceType);
    }

    /// <summary>
    ///   The list of all relevant devices
    /// </summary>
    private static readonly List<ScrewDriverDeviceEntry> devices = new List<ScrewDriverDeviceEntry> {
        new ScrewDriverDeviceEntry("EXACT ION 12-450", "3602D94405", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 56.25M)
      , new ScrewDriverDeviceEntry("EXACT ION 12-450 WK", "3602D94409", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 78.75M)
      , new ScrewDriverDeviceEntry("EXACT ION 12-700", "3602D94404", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 35.36M)
      , new ScrewDriverDeviceEntry("EXACT ION 12-700 WK", "3602D94408", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 49.5M)
      , new ScrewDriverDeviceEntry("EXACT ION 8-1100", "3602D94403", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 23M)
      , new ScrewDriverDeviceEntry("EXACT ION 8-1100 WK", "3602D94407", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 32.2M)
      , new ScrewDriverDeviceEntry("EXACT ION 6-1500", "3602D94402", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 16.63M)
      , new ScrewDriverDeviceEntry("EXACT ION 6-1500 WK", "3602D94406", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 23.28M)
      , new ScrewDriverDeviceEntry("EXACT ION 4-2000", "3602D94401", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 12.25M)
      , new ScrewDriverDeviceEntry("EXACT ION 2-700", "3602D94400", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 35.36M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT ION 8-1100", "3602D94600", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 23.28M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT ION 15-500", "3602D94601", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 50.4M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT 15-500", "3602D94601", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 49.5M, false)
      , new ScrewDriverDeviceEntry("ANGLE EXACT ION 23-380", "3602D94602", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 66.54M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT ION 30-300", "3602D94603", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 86.06M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT ION 30-290", "3602D94607", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 90.33M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT ION 40-220", "3602D94604", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 119.03M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT ION 50-210", "3602D94605", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 144.42M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT ION 60-120", "3602D94606", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 222.03M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT ION 3-500", "3602D94608", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 50.4M)
      , new ScrewDriverDeviceEntry("EXACT 12V-6-670", "3602D96400", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 25.37M)
      , new ScrewDriverDeviceEntry("EXACT 12V-3-1100", "3602D96401", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 15.45M)
      , new ScrewDriverDeviceEntry("EXACT 12V-2-670", "3602D96402", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 25.37M)
      , new ScrewDriverDeviceEntry("EXACT 12V-4-670", "3602D96403", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 25.37M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT 12V-12-400", "3602D96600", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 45.00M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT 12V-6-600", "3602D96601", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 27.90M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT 12V-3-600", "3602D96602", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 27.90M)
      , new ScrewDriverDeviceEntry("ANGLE EXACT 12V-6-400", "3602D96603", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 45.00M)
    };

    /// <summary>
    ///   The list of all relevant devices
    /// </summary>
    private static readonly List<ScrewDriverOldDeviceEntry> oldDevices = new List<ScrewDriverOldDeviceEntry> {
        new ScrewDriverOldDeviceEntry("EXACT ION 12-450", "3602D94405", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 56.25M)
      , new ScrewDriverOldDeviceEntry("EXACT ION 12-450 WK", "3602D94409", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 78.75M)
      , new ScrewDriverOldDeviceEntry("EXACT ION 12-700", "3602D94404", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 35.36M)
      , new ScrewDriverOldDeviceEntry("EXACT ION 12-700 WK", "3602D94408", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 49.5M)
      , new ScrewDriverOldDeviceEntry("EXACT ION 8-1100", "3602D94403", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 23M)
      , new ScrewDriverOldDeviceEntry("EXACT ION 8-1100 WK", "3602D94407", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 32.2M)
      , new ScrewDriverOldDeviceEntry("EXACT ION 6-1500", "3602D94402", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 16.63M)
      , new ScrewDriverOldDeviceEntry("EXACT ION 6-1500 WK", "3602D94406", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 23.28M)
      , new ScrewDriverOldDeviceEntry("EXACT ION 4-2000", "3602D94401", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 12.25M)
      , new ScrewDriverOldDeviceEntry("EXACT ION 2-700", "3602D94400", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 35.36M)
      , new ScrewDriverOldDeviceEntry("ANGLE EXACT ION 8-1100", "3602D94600", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 23.28M)
      , new ScrewDriverOldDeviceEntry("ANGLE EXACT ION 15-500", "3602D94601", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 50.4M)
      , new ScrewDriverOldDeviceEntry("ANGLE EXACT 15-500", "3602D94601", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 49.5M, false)
      , new ScrewDriverOldDeviceEntry("ANGLE EXACT ION 23-380", "3602D94602", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 66.54M)
      , new ScrewDriverOldDeviceEntry("ANGLE EXACT ION 30-300", "3602D94603", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 86.06M)
      , new ScrewDriverOldDeviceEntry("ANGLE EXACT ION 30-290", "3602D94607", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 90.33M)
      , new ScrewDriverOldDeviceEntry("ANGLE EXACT ION 40-220", "3602D94604", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 119.03M)
      , new ScrewDriverOldDeviceEntry("ANGLE EXACT ION 50-210", "3602D94605", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 144.42M)
      , new ScrewDriverOldDeviceEntry("ANGLE EXACT ION 60-120", "3602D94606", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 222.03M)
      , new ScrewDriverOldDeviceEntry("ANGLE EXACT ION 3-500", "3602D94608", ParamBatteryRecognitionType.LowPerformanceBatteryAllowed, 50.4M)
    };

    /// <summary>
    ///   The list of all relevant devices
    /// </summary>
    private static readonly List<ScrewDriverNewDeviceEntry> newdevices = new List<ScrewDriverNewDeviceEntry> {
        new ScrewDriverNewDeviceEntry("EXACT 12V-6-670", "3602D96400", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 25.37M)
      , new ScrewDriverNewDeviceEntry("EXACT 12V-3-1100", "3602D96401", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 15.45M)
      , new ScrewDriverNewDeviceEntry("EXACT 12V-2-670", "3602D96402", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 25.37M)
      , new ScrewDriverNewDeviceEntry("EXACT 12V-4-670", "3602D96403", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 25.37M)
      , new ScrewDriverNewDeviceEntry("ANGLE EXACT 12V-12-400", "3602D96600", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 45.00M)
      , new ScrewDriverNewDeviceEntry("ANGLE EXACT 12V-6-600", "3602D96601", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 27.90M)
      , new ScrewDriverNewDeviceEntry("ANGLE EXACT 12V-3-600", "3602D96602", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 27.90M)
      , new ScrewDriverNewDeviceEntry("ANGLE EXACT 12V-6-400", "3602D96603", ParamBatteryRecognitionType.LowPerformanceBatteryNotAllowed, 45.00M)
    };
  }
}
