/*
 * Defines the work-area light intensity as an integer parameter with a fixed 0 to 100 physical
 * range. PreDefinedValue asks the surrounding parameter set for ParamDeviceType through the
 * ParameterRequired event and then reads the device table. AllParametersAvailableNow re-raises
 * OnValueChanged, so listeners see the loaded value once such lookups can succeed.
 */
using System.Collections.Generic;
using Ixdalin.Exact.Calibration.DeviceTable;
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.Parameter.Identification.ParamDevice;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;

namespace Ixdalin.Exact.Calibration.Parameter.WorkAreaLightIntensity
{
    /// <summary>
    /// Work-area light intensity whose predefined value depends on the selected device type.
    /// </summary>
    public class ParamWorkAreaLightIntensity : BaseParameterInt
    {
        /// <summary>
        /// Static and shared by both constructors; the None level gets no access at all.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
		{
			{ParameterAccessLevel.None, ParameterAccessType.None},
		    {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
		    {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
		};
                
        #region constructor
        /// <summary>
        /// physicalDefaultValue:   100.0,
        /// scaling:                10.0,
        /// physicalOffset:         0.0,
        /// physicalMinimum:        0.0,
        /// physicalMaximum:        100.0
        /// </summary>
        public ParamWorkAreaLightIntensity()
            : base(
                DataIdentifierType.WorkAreaLightIntensity,
                paramAccessTypes,
                physicalDefaultValue: 100,
                scaling: 10.0m,
                physicalOffset: 0.0m,
                physicalMinimum: 0.0m,
                physicalMaximum: 100.0m,
                units: string.Empty,
                hasPreDefinedValue: true,
                decimalPlaces: 2,
                showMessageOnChange: true,
                onChangeMessage: MessageBoxStrings.Text_ChangedParameters)
        { }

        /// <summary>
        /// Passes the same fixed arguments as the parameterless constructor; nothing from the
        /// argument reaches the base.
        /// </summary>
        public ParamWorkAreaLightIntensity( ParamWorkAreaLightIntensity param )
            : base( DataIdentifierType.WorkAreaLightIntensity,
                paramAccessTypes,
                physicalDefaultValue: 100,
                scaling: 10.0m,
                physicalOffset: 0.0m,
                physicalMinimum: 0.0m,
                physicalMaximum: 100.0m,
                units: string.Empty,
                hasPreDefinedValue: true,
                decimalPlaces: 2,
                showMessageOnChange: true,
                onChangeMessage: MessageBoxStrings.Text_ChangedParameters )
		{
		}
		#endregion constructor

        /// <summary>
        /// Device default when a device type is chosen and listed; otherwise PhysicalDefaultValue.
        /// </summary>
        public override decimal PreDefinedValue
        {
            get
            {
                // The device type is not held by this class; it is requested through the
                // ParameterRequired event and read back from e.Parameter after the call returns.
                ParameterRequiredEventArgs e = new ParameterRequiredEventArgs( typeof( ParamDeviceType ) );
                InvokeOnParameterRequired( e );

                // The as-cast gives null both when nothing came back and when the result is not a
                // ParamDeviceType, and both cases fall through to PhysicalDefaultValue.
                ParamDeviceType deviceParam = e.Parameter as ParamDeviceType;

                // A device value equal to its own default counts as no device selected.
                if ( deviceParam != null && deviceParam.Value != deviceParam.DefaultValue )
                {
                    ScrewDriverDeviceEntry device = ScrewDriverDevices.GetDevice( deviceParam.Value );
                    // When no entry is returned, the error branch logs the device value together
                    // with the fallback, and control drops to the final return.
                    if ( device != null )
                    {
                        return device.DefaultWorkAreaLightIntensity;
                    }
                    else
                    {
                        LogErrorMessage( string.Format( LogMessages.Error_CannotFindEntryForDeviceUsingDefaultValue,
                            deviceParam.Value, PhysicalDefaultValue ) );
                    }
                }

                // Reached when no device type is available, none is selected, or the table has no
                // entry; with the constructor arguments this is 100.
                return PhysicalDefaultValue;

            }
        }

        /// <summary>
        /// Raising OnValueChanged here lets listeners match the value already loaded once all
        /// parameters exist.
        /// </summary>
        public override void AllParametersAvailableNow()
        {
            base.AllParametersAvailableNow();
            // The new EventArgs carries no data, so listeners read the current value from this
            // parameter.
            InvokeOnValueChanged( new System.EventArgs() );
        }
    }
}
