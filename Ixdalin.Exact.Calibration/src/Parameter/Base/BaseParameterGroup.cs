/*
 * Builds a tree of calibration parameters from the public instance properties of derived classes.
 * Properties typed as a subclass of BaseParameterGroup are subgroups, and those typed as a
 * subclass of BaseCalibrationParameter are parameters. The private GetProperties scan feeds the
 * direct lists, AllParameterGroups flattens the subgroups, and the access-level lists filter by
 * ParameterAccessLevelHandler.AccessLevel. Every list is rebuilt by reflection on each read. Clone
 * and CompareTo walk the same properties, recursing into subgroups and delegating to each
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CorporateIdentity.Ixdalin;
using Ixdalin.Exact.Tools.Enum;
using System.Xml.Serialization;
using Ixdalin.Exact.DiagnosticHandler.Services;

namespace Ixdalin.Exact.Calibration.Parameter.Base
{
    public abstract class BaseParameterGroup : ICloneable, IComparable<BaseParameterGroup>
    {
        [XmlIgnore]
        public string ParameterGroupName
        {
            // Unlike ParameterName there is no fallback: if ParameterGroupNames has no public
            // static property named after the class, property is null and the getter throws.
            get
            {
                // uses the same convention as BaseCalibrationParameter.ParameterName
                string className = this.GetType().Name;
                var property = typeof(ParameterGroupNames).GetProperty(className,
                    System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                return property.GetValue(null, null).ToString();
            }
        }

        [XmlIgnore]
        public List<BaseParameterGroup> ParameterGroups
        {
            get
            {
                return this.GetProperties<BaseParameterGroup>();
            }
        }

        [XmlIgnore]
        public List<BaseCalibrationParameter> Parameters
        {
            get
            {
                return this.GetProperties<BaseCalibrationParameter>();
            }
        }

        /// <summary>
        /// Own parameters come first, then those of each group in AllParameterGroups order.
        /// </summary>
        [XmlIgnore]
        public List<BaseCalibrationParameter> AllParameters
        {
            get
            {
                var parameters = new List<BaseCalibrationParameter>();

                parameters.AddRange(this.Parameters);
                foreach (var pg in this.AllParameterGroups)
                {
                    parameters.AddRange(pg.Parameters);
                }

                return parameters;
            }
        }

        [XmlIgnore]
        public List<BaseCalibrationParameter> AllParametersByAccessLevel
        {
            // Keeps parameters from the whole tree whose access type at the current access level
            // is anything but None; ParametersByAccessLevel does the same for direct parameters
            // only.
            get
            {
                var parameters = new List<BaseCalibrationParameter>();

                foreach (var pg in this.AllParameters)
                {
                    if (pg.GetAccessType(ParameterAccessLevelHandler.AccessLevel) != ParameterAccessType.None)
                    {
                        parameters.Add(pg);
                    }
                }

                return parameters;
            }
        }

        [XmlIgnore]
        public List<BaseCalibrationParameter> ParametersByAccessLevel
        {
            get
            {
                var parameters = this.GetProperties<BaseCalibrationParameter>();
                var accessLevelParameters = new List<BaseCalibrationParameter>();

                foreach (var parameter in parameters)
                {
                    if (parameter.GetAccessType(ParameterAccessLevelHandler.AccessLevel) != ParameterAccessType.None)
                    {
                        accessLevelParameters.Add(parameter);
                    }
                }

                return accessLevelParameters;
            }
        }

        [XmlIgnore]
        public List<BaseParameterGroup> AllParameterGroups // flatten the structure
        {
            // Breadth-first walk: each round gathers the children of every group collected so far
            // that are not yet in the list, and it stops when a round adds nothing. The Contains
            // check keeps a cycle from looping forever. Example: this has B and B has C, so the
            // list starts as [B], round one adds C, round two adds none, giving [B, C]. This group
            // itself is included only if a descendant refers back to it.
            get
            {
                List<BaseParameterGroup> newParamGroups = new List<BaseParameterGroup>();
                var stack = new List<BaseParameterGroup>();
                stack.AddRange(this.ParameterGroups);
                do
                {
                    newParamGroups.Clear();
                    foreach (var pg in stack)
                    {
                        foreach (var rpg in pg.ParameterGroups)
                        {
                            if (!stack.Contains(rpg))
                            {
                                newParamGroups.Add(rpg);
                            }
                        }
                    }
                    stack.AddRange(newParamGroups);
                } while (newParamGroups.Count > 0);

                return stack;
            }
        }

        /// <summary>
        /// Matches the exact runtime type, so a subclass of parameterType is not found; returns the
        /// first match in AllParameters order, or null.
        /// </summary>
        public BaseCalibrationParameter GetParameterByType(Type parameterType)
        {
            foreach (var param in this.AllParameters)
            {
                if (param.GetType() == parameterType)
                {
                    return param;
                }
            }

            return null;
        }

        public TParameter GetParameterByType<TParameter>() where TParameter : BaseCalibrationParameter
        {
            var param = this.GetParameterByType(typeof(TParameter));
            if (param == null)
            {
                return null;
            }

            // The cast cannot fail, because the match was on the exact type.
            return (TParameter)param;
        }

        #region ICloneable Members

        /// <summary>
        /// Needs a public parameterless constructor on the derived type. Each subgroup or parameter
        /// property is cloned and written back with SetValue, so such properties need a setter;
        /// other properties keep what the constructor set.
        /// </summary>
        public object Clone()
        {
            var newGroup = (BaseParameterGroup)Activator.CreateInstance(this.GetType());

            // copy all values from this object to the new one
            try
            {
                var props = this.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                foreach (var prop in props)
                {
                    if (prop.PropertyType.IsSubclassOf(typeof(BaseParameterGroup)))
                    {
                        var obj = (BaseParameterGroup)prop.GetValue(this, null);

                        // A null subgroup or parameter is copied as null.
                        prop.SetValue(newGroup, obj == null ? null : obj.Clone(), null);
                    }
                    else if (prop.PropertyType.IsSubclassOf(typeof(BaseCalibrationParameter)))
                    {
                        var param = (BaseCalibrationParameter)prop.GetValue(this, null);

                        prop.SetValue(newGroup, param == null ? null : param.Clone(), null);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is written to the console and rethrown with its stack trace kept.
                Console.WriteLine("exception :" + e);
                throw;
            }
            return newGroup;
        }

        #endregion ICloneable Members

        #region IComparable Members

        /// <summary>
        /// Returns 0 only if every subgroup and parameter property is non-null on both sides and
        /// compares equal, otherwise 1. Two nulls count as different, and the result is never
        /// negative.
        /// </summary>
        public int CompareTo(BaseParameterGroup other)
        {
            var props = this.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

            foreach (var prop in props)
            {
                if (prop.PropertyType.IsSubclassOf(typeof(BaseParameterGroup)))
                {
                    var thisObj = (BaseParameterGroup)prop.GetValue(this, null);
                    var otherObj = (BaseParameterGroup)prop.GetValue(other, null);

                    if (thisObj == null || otherObj == null || thisObj.CompareTo(otherObj) != 0)
                    {
                        return 1;
                    }
                }

                if (prop.PropertyType.IsSubclassOf(typeof(BaseCalibrationParameter)))
                {
                    var thisParam = (BaseCalibrationParameter)prop.GetValue(this, null);
                    var otherParam = (BaseCalibrationParameter)prop.GetValue(other, null);

                    if (thisParam == null || otherParam == null || thisParam.CompareTo(otherParam) != 0)
                    {
                        return 1;
                    }
                }
            }

            return 0;
        }

        #endregion

        #region Helpers
        
        /// <summary>
        /// IsSubclassOf is false for the type itself, so a property declared exactly as TProperty
        /// is skipped, and null values are skipped too. Order follows Type.GetProperties, which is
        /// not guaranteed to match declaration order.
        /// </summary>
        private List<TProperty> GetProperties<TProperty>()
            where TProperty : class
        {
            var properties = new List<TProperty>();

            var props = this.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            foreach (var prop in props)
            {
                if (prop.PropertyType.IsSubclassOf(typeof(TProperty)))
                {
                    object val = prop.GetValue(this, null);

                    TProperty p = val as TProperty;

                    if (p != null)
                    {
                        properties.Add(p);
                    }
                }
            }

            return properties;
        }

        #endregion Helpers
    }
}
