namespace Ixdalin.UsbLibrary.Devices.Mock.Messages
{
}
