// Namespaces that using lines of this part name but from which no type is used.

namespace Ixdalin.Exact.Calibration.Communication { }

namespace Ixdalin.Exact.Calibration.CalibrationMemoryManagement { }

namespace Ixdalin.Exact.Calibration.Tools.Journal { }
