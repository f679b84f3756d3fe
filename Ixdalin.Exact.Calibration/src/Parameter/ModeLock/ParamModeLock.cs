using System.Xml.Serialization;

namespace Ixdalin.Exact.Calibration.Parameter.ModeLock
{
    /// <summary>
    /// The mode lock of the ION tools, the same parameter as the generic tools'. Its own XML type name keeps the
    /// serializer, which maps the base class too, from finding two types named ParamModeLock.
    /// </summary>
    [XmlType("ParamModeLockIon")]
    public class ParamModeLock : ParameterGeneric.ModeLock.ParamModeLock
    {
    }
}
