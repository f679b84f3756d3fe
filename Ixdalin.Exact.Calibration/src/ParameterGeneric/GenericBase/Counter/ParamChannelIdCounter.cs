/*
 * Declares an internal class with no members, fields or behaviour.
 */
namespace Ixdalin.Exact.Calibration.ParameterGeneric.GenericBase.Counter
{
    class ParamChannelIdCounter
    {
    }
}
