// Namespaces that files of this part import without using a type from them.
namespace Ixdalin.Exact.Calibration.Parameter.Attributes { }
namespace Ixdalin.Exact.Calibration.Parameter.Cal { }
namespace Ixdalin.Exact.Calibration.Parameter.General { }
namespace Ixdalin.Exact.Calibration.Parameter.Generic { }
namespace Ixdalin.Exact.Calibration.Parameter.Identification.ParamPackMng { }
namespace Ixdalin.Exact.Calibration.Parameter.IdentificationGeneric { }
namespace Ixdalin.Exact.Calibration.Parameter.Maintenance { }
namespace Ixdalin.Exact.Calibration.Parameter.ParamPreDefined { }
namespace Ixdalin.Exact.Calibration.Parameter.feature { }
