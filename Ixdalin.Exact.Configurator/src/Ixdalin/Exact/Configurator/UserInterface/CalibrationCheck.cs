namespace Ixdalin.Exact.Configurator.UserInterface.CalibrationCheck
{
}
