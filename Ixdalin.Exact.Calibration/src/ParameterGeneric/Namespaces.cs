// Namespaces that files of this part import without using a type from them.
namespace Ixdalin.Exact.Calibration.ParameterGeneric.ParamPreDefined { }
namespace Ixdalin.Exact.Calibration.ParameterGeneric.ServiceGeneric.Counter { }
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage.Angle { }
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Coverage.Time { }
namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base.Fit { }
