/*
 * Keeps one summary power-boost byte in step with seven step parameters: the generic G0 to G5
 * steps and the Ls step. Once all parameters exist, AllParametersAvailableNow asks for each step
 * parameter through InvokeOnParameterRequired, caches its value in a field and subscribes to its
 * OnValueChanged. Every step change goes to ChangePhysicalValueofPowerBoostBasedOnOtherSteps. That
 * method sets Value to 0 when all seven cached values are 0, to 1 when all are 1, and to 2
 * otherwise. PreviousPowerBoostValue holds the last value this class settled on, so a step change
 * can be told apart from a change of Value itself.
 */
using Ixdalin.Exact.Calibration.Localization;
using Ixdalin.Exact.Calibration.Parameter.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.Base;
using Ixdalin.Exact.Calibration.ParameterGeneric.WorkingSchemeGeneric.GenericStep;
using Ixdalin.Exact.DiagnosticHandler.Services;
using Ixdalin.Exact.DiagnosticHandler.Services.Identifiers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.Exact.Calibration.ParameterGeneric
{
    /// <summary>
    /// This parameter stores the power activation.
    /// </summary>
    public class ParamPowerBoost : BaseParameterByteValue
    {
        /// <summary>
        /// The keys 0, 1 and 2 are exactly the values the recalculation below can assign.
        /// </summary>
        private static readonly Dictionary<byte, string> validItems = new Dictionary<byte, string>{ {0, ParamPowerStepBoostValues.Deactivated},  {1, ParamPowerStepBoostValues.Activated},{2,ParamPowerStepBoostValues.Custom} }; 
        
        /// <summary>
        /// User and Admin can read and write; None has no access.
        /// </summary>
        private static readonly Dictionary<ParameterAccessLevel, ParameterAccessType> paramAccessTypes = new Dictionary<ParameterAccessLevel, ParameterAccessType>
        {
            {ParameterAccessLevel.None, ParameterAccessType.None},
            {ParameterAccessLevel.User, ParameterAccessType.ReadWrite},
            {ParameterAccessLevel.Admin, ParameterAccessType.ReadWrite}
        };

        /// <summary>
        /// Constructor.
        /// </summary>
        public ParamPowerBoost()
                : base((DataIdentifierType)236, paramAccessTypes, validItems, 0)
        {
        }

        /// <summary>
        /// These fields cache the last boost value reported by each generic step and by the ls
        /// step. Each one is seeded from its step when the step is found after loading.
        /// </summary>
        byte PowerBoostValue1;
        byte PowerBoostValue2;
        byte PowerBoostValue3;
        byte PowerBoostValue4;
        byte PowerBoostValue5;
        byte PowerBoostValue6;
        byte PowerBoostValuels;

        /// <summary>
        /// Holds the last Value this class accepted or computed; comparing it with Value shows
        /// whether Value has changed since then.
        /// </summary>
        byte PreviousPowerBoostValue;

        /// <summary>
        /// After Loading, this Method will be called
        /// </summary>
        public override void AllParametersAvailableNow()
        {
            // Runs the base handling first; Value is read only afterwards.
            base.AllParametersAvailableNow();
            
            // Seeds the baseline so that the first step change is compared against the loaded
            // value.
            PreviousPowerBoostValue = Value;


            // Looks the step up by its type; after the invoke, e.Parameter is read for an instance
            // of that type.
            ParameterRequiredEventArgs e = new ParameterRequiredEventArgs(typeof(ParamGenericG0PowerStepBoost));
            InvokeOnParameterRequired(e);

            // If e.Parameter is left unset or holds another type, the cast gives null and this
            // step is skipped. Its cache then stays 0 and no handler is attached, and that 0
            // counts in the all-0 and all-1 checks.
            ParamGenericG0PowerStepBoost param4 = e.Parameter as ParamGenericG0PowerStepBoost;
            if (param4 != null)
            {
                // Convert.ToByte throws OverflowException if the step value lies outside 0 to 255.
                PowerBoostValue1 = Convert.ToByte(param4.Value);
                // From here on, every change of this step recomputes the summary value.
                param4.OnValueChanged += new EventHandler(ParamPowerBoost1_OnValueChanged);
            }

            // Same lookup for the G1 step, cached in PowerBoostValue2.
            ParameterRequiredEventArgs e1 = new ParameterRequiredEventArgs(typeof(ParamGenericG1PowerStepBoost));
            InvokeOnParameterRequired(e1);

            ParamGenericG1PowerStepBoost param5 = e1.Parameter as ParamGenericG1PowerStepBoost;
            if (param5 != null)
            {
                PowerBoostValue2 = Convert.ToByte(param5.Value);
                param5.OnValueChanged += new EventHandler(ParamPowerBoost2_OnValueChanged);
            }

            // The G2 step is cached in PowerBoostValue3.
            ParameterRequiredEventArgs e2 = new ParameterRequiredEventArgs(typeof(ParamGenericG2PowerStepBoost));
            InvokeOnParameterRequired(e2);

            ParamGenericG2PowerStepBoost param6 = e2.Parameter as ParamGenericG2PowerStepBoost;
            if (param6 != null)
            {
                PowerBoostValue3 = Convert.ToByte(param6.Value);
                param6.OnValueChanged += new EventHandler(ParamPowerBoost3_OnValueChanged);
            }

            // The G3 step is cached in PowerBoostValue4.
            ParameterRequiredEventArgs e3 = new ParameterRequiredEventArgs(typeof(ParamGenericG3PowerStepBoost));
            InvokeOnParameterRequired(e3);

            ParamGenericG3PowerStepBoost param7 = e3.Parameter as ParamGenericG3PowerStepBoost;
            if (param7 != null)
            {
                PowerBoostValue4 = Convert.ToByte(param7.Value);
                param7.OnValueChanged += new EventHandler(ParamPowerBoost4_OnValueChanged);
            }

            // The G4 step is cached in PowerBoostValue5.
            ParameterRequiredEventArgs e4 = new ParameterRequiredEventArgs(typeof(ParamGenericG4PowerStepBoost));
            InvokeOnParameterRequired(e4);

            ParamGenericG4PowerStepBoost param8 = e4.Parameter as ParamGenericG4PowerStepBoost;
            if (param8 != null)
            {
                PowerBoostValue5 = Convert.ToByte(param8.Value);
                param8.OnValueChanged += new EventHandler(ParamPowerBoost5_OnValueChanged);
            }

            // The G5 step is cached in PowerBoostValue6.
            ParameterRequiredEventArgs e5 = new ParameterRequiredEventArgs(typeof(ParamGenericG5PowerStepBoost));
            InvokeOnParameterRequired(e5);

            ParamGenericG5PowerStepBoost param9 = e5.Parameter as ParamGenericG5PowerStepBoost;
            if (param9 != null)
            {
                PowerBoostValue6 = Convert.ToByte(param9.Value);
                param9.OnValueChanged += new EventHandler(ParamPowerBoost6_OnValueChanged);
            }

            // The Ls step is cached in PowerBoostValuels.
            ParameterRequiredEventArgs e6 = new ParameterRequiredEventArgs(typeof(ParamLsPowerStepBoost));
            InvokeOnParameterRequired(e6);

            ParamLsPowerStepBoost param10 = e6.Parameter as ParamLsPowerStepBoost;
            if (param10 != null)
            {
                // The Ls value is assigned as a byte directly, without Convert.ToByte.
                PowerBoostValuels = param10.Value;
                param10.OnValueChanged += new EventHandler(ParamPowerBoostLs_OnValueChanged);
            }

        }

        /// <summary>
        /// Event if a power step boost6 value changes
        /// </summary>
        private void ParamPowerBoost6_OnValueChanged(object sender, EventArgs e)
        {

            // The cache is refreshed only when the sender is a ParamPowerStepBoostStep6; otherwise
            // the earlier cached value is still used below.
            ParamPowerStepBoostStep6 param = sender as ParamPowerStepBoostStep6;
            if (param != null)
            {
                PowerBoostValue6 = param.Value;
            }

            // The recalculation compares Value against this one step's value, while its result
            // depends on all seven caches.
            ChangePhysicalValueofPowerBoostBasedOnOtherSteps(PowerBoostValue6);

        }

        /// <summary>
        /// Event if a power step boost5 value changes
        /// </summary>
        private void ParamPowerBoost5_OnValueChanged(object sender, EventArgs e)
        {

            // As for step 6, the cache changes only when the sender is a ParamPowerStepBoostStep5.
            ParamPowerStepBoostStep5 param = sender as ParamPowerStepBoostStep5;
            if (param != null)
            {
                PowerBoostValue5 = param.Value;
            }

            ChangePhysicalValueofPowerBoostBasedOnOtherSteps(PowerBoostValue5);

        }

        /// <summary>
        /// Event if a power step boost4 value changes
        /// </summary>
        private void ParamPowerBoost4_OnValueChanged(object sender, EventArgs e)
        {

            // The cache changes only for a ParamPowerStepBoostStep4 sender.
            ParamPowerStepBoostStep4 param = sender as ParamPowerStepBoostStep4;
            if (param != null)
            {
                PowerBoostValue4 = param.Value;
            }

            ChangePhysicalValueofPowerBoostBasedOnOtherSteps(PowerBoostValue4);

        }

        /// <summary>
        /// Event if a power step boost3 value changes
        /// </summary>
        private void ParamPowerBoost3_OnValueChanged(object sender, EventArgs e)
        {

            // The cache changes only for a ParamPowerStepBoostStep3 sender.
            ParamPowerStepBoostStep3 param = sender as ParamPowerStepBoostStep3;
            if (param != null)
            {
                PowerBoostValue3 = param.Value;
            }

            ChangePhysicalValueofPowerBoostBasedOnOtherSteps(PowerBoostValue3);

        }

        /// <summary>
        /// Event if a power step boost1 value changes
        /// </summary>
        private void ParamPowerBoost1_OnValueChanged(object sender, EventArgs e)
        {

            // The cache changes only for a ParamPowerStepBoostStep1 sender.
            ParamPowerStepBoostStep1 param = sender as ParamPowerStepBoostStep1;
            if (param != null)
            {
                PowerBoostValue1 = param.Value;
            }

            ChangePhysicalValueofPowerBoostBasedOnOtherSteps(PowerBoostValue1);

        }

        /// <summary>
        /// Event if a power step boost2 value changes
        /// </summary>
        private void ParamPowerBoost2_OnValueChanged(object sender, EventArgs e)
        {

            // The cache changes only for a ParamPowerStepBoostStep2 sender.
            ParamPowerStepBoostStep2 param = sender as ParamPowerStepBoostStep2;
            if (param != null)
            {
                PowerBoostValue2 = param.Value;
            }

            ChangePhysicalValueofPowerBoostBasedOnOtherSteps(PowerBoostValue2);
        }

        /// <summary>
        /// Event if a power step boost ls value changes
        /// </summary>
        private void ParamPowerBoostLs_OnValueChanged(object sender, EventArgs e)
        {

            // Here the cast type matches the subscribed type, so the sender refreshes
            // PowerBoostValuels.
            ParamLsPowerStepBoost param = sender as ParamLsPowerStepBoost;
            if (param != null)
            {
                PowerBoostValuels = param.Value;
            }

            ChangePhysicalValueofPowerBoostBasedOnOtherSteps(PowerBoostValuels);

        }

        /// <summary>
        /// According to the Requirement "BP-1651: UI - Service mode Power Boost/FM - Algorithm - W/O HMI"  CALDIAQ-3294 Set, the PowerBoost Parameter needs to Check and update its value
        /// </summary>
        private void ChangePhysicalValueofPowerBoostBasedOnOtherSteps(byte powerboost)
        {
            //nothing to do when current, previous and step value are all the same
            if (Value != PreviousPowerBoostValue || Value != powerboost || PreviousPowerBoostValue != powerboost)
            {
                //changed step from deactivated/activated to custom
                if (Value != PreviousPowerBoostValue && PreviousPowerBoostValue != powerboost && Value == powerboost)
                {

                    // Value has changed and now equals the step value. For example, with Previous
                    // 0, Value 2 and step 2, only the baseline moves to 2 and Value is kept. When
                    // Value differs from both Previous and the step, as with Value 1, Previous 0
                    // and step 2, neither branch runs and nothing changes.
                    PreviousPowerBoostValue = Value;
                }
                else if (Value == PreviousPowerBoostValue && Value != powerboost && PreviousPowerBoostValue != powerboost)
                {
                    //set physical value to deactivated
                    if (new byte[] { PowerBoostValue1, PowerBoostValue2, PowerBoostValue3, PowerBoostValue4, PowerBoostValue5, PowerBoostValue6, PowerBoostValuels }.All(x => x == 0))
                    {
                        // Reached only when Value still equals the baseline and the step value
                        // differs from it; all seven caches at 0 give 0.
                        Value = 0;
                        // The baseline follows each computed value, so the next step change starts
                        // from it.
                        PreviousPowerBoostValue = Value;
                    }
                    //set physical value to activated
                    else if (new byte[] { PowerBoostValue1, PowerBoostValue2, PowerBoostValue3, PowerBoostValue4, PowerBoostValue5, PowerBoostValue6, PowerBoostValuels }.All(x => x == 1))
                    {
                        // All seven at 1 give 1. A step that was never found keeps its cache at 0,
                        // so if the other six are at 1 the result is 2.
                        Value = 1;
                        PreviousPowerBoostValue = Value;
                    }
                    //set physical value to Custom
                    else
                    {
                        // Any mix gives 2, for example six caches at 1 and one at 0, or any cache
                        // at 2.
                        Value = (byte)2;
                        PreviousPowerBoostValue = Value;
                    }

                }
            }
        }
    }
}
