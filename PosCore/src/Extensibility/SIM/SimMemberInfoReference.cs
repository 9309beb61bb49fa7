using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Collections;
using SimManagedBridge;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// A class to represent either a .NET "member" (as defined by the semantics of Type.GetMember, and therefore encompasses
    /// constructors as well as fields, properties and methods), or an element of a one-dimensional system variable array variable.
    /// </summary>
    class SimMemberInfoReference
    {
        /// <summary>
        /// Set only when this reference names a .NET member; the dispatch methods below test its
        /// runtime type to pick field, property or method handling.
        /// </summary>
        public MemberInfo MemberInfo;

        /// <summary>
        /// Used only when MemberInfo is not a field, property or method; Indexer.Int then selects
        /// the element of this array.
        /// </summary>
        public Array Array;
        public object FieldOwner;
        public value_type Indexer;

        /// <summary>
        /// Types and Values are parallel lists built by AddParameter, one entry per script argument
        /// in call order.
        /// </summary>
        public List<Type> Types;
        public List<object> Values;

        /// <summary>
        /// Indicates whether this references a method (and may therefore be invoked).
        /// </summary>
        internal bool IsMethod
        {
            get
            {
                return MemberInfo is MethodInfo;
            }
        }

        /// <summary>
        /// Creates the .NET method invocation data from a PosCore method invocation parameter.
        /// This simply converts the SimVar data structure into .NET types, and adds the result
        /// into the SimMemberInfoReference's Types and Values arrays.
        /// </summary>
        internal void CreateMethodParameter(SimExecutionContext EC, MethodParameter parameter)
        {
            // Replaces any earlier lists, so a reference built for one call never carries
            // arguments from a previous one.
            Initialize();

            AddParameter(EC, parameter);
        }

        /// <summary>
        /// Creates the .NET method parameter types data from PosCore method invocation parameters.
        /// This simply converts the SimVar data structures into .NET types, and adds the results
        /// into the SimMemberInfoReference's Types and Values arrays.
        /// </summary>
        internal void CreateMethodParameterTypesAndValues(SimExecutionContext EC, IList<MethodParameter> parameters)
        {
            Initialize();

            foreach (MethodParameter parameter in parameters)
            {
                AddParameter(EC, parameter);
            }
        }

        void Initialize()
        {
            Types = new List<Type>();
            Values = new List<object>();
        }

        void AddParameter(SimExecutionContext EC, MethodParameter parameter)
        {
            // Each script value becomes the narrowest .NET type that holds it, so overload lookup
            // on Types sees short before int before long.
            value_type var = parameter.Value;
            switch (var.type)
            {
                case value_definition_type.EXP_INTEGER:
                    {
                        // For example 100 becomes a short, 40000 an int, and 3000000000 a long.
                        if (var.Int <= Int16.MaxValue && var.Int >= Int16.MinValue)
                        {
                            Types.Add(typeof(short));
                            Values.Add((short)var.Int);
                        }
                        else if (var.Int <= Int32.MaxValue && var.Int >= Int32.MinValue)
                        {
                            Types.Add(typeof(int));
                            Values.Add(var.Int);
                        }
                        else
                        {
                            // The long path parses the text form; text that does not parse is
                            // reported as an integer overflow on the current script line.
                            try
                            {
                                Types.Add(typeof(long));
                                Values.Add(Int64.Parse(var.IntAsText));
                            }
                            catch (Exception)
                            {
                                throw new SimLineException(SimLineExceptionType.IntegerOverflow, EC);
                            }
                        }
                    }
                    break;
                case value_definition_type.EXP_KEY:
                    {
                        Types.Add(typeof(string));
                        Values.Add(var.Str);
                    }
                    break;
                case value_definition_type.EXP_MONETARY:
                    {
                        Types.Add(typeof(decimal));
                        Values.Add(var.Dec);
                    }
                    break;
                case value_definition_type.EXP_OBJECT:
                    {
                        if (var.Obj == null)
                        {
                            // A null object has no runtime type, so a null entry in Types stands
                            // in for it and keeps both lists the same length.
                            Types.Add(null);
                            Values.Add(null);
                        }
                        else
                        {
                            Types.Add(var.Obj.GetType());
                            Values.Add(var.Obj);
                        }
                    }
                    break;
                case value_definition_type.EXP_STRING:
                    {
                        Types.Add(typeof(string));
                        Values.Add(var.Str);
                    }
                    break;
                // Any other script value type cannot be passed to .NET and stops the call with a
                // type mismatch.
                default:
                    throw new Exception(Text.PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.TYPE_MISMATCH));
            }
        }

        /// <summary>
        /// Helper method used by the two "assign" methods, below, to safely convert the assignment value to the destination type.
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="conversionType">Destination conversion type</param>
        private static object ChangeTypeForAssignment(object value, Type conversionType)
        {
            // Conversion uses the current culture, so string-to-number results follow the
            // terminal's regional settings.
            try
            {
                value = Convert.ChangeType(value, conversionType, CultureInfo.CurrentCulture);
            }
            catch (Exception) { /* if we couldn't convert the value, just let the user try to assign it and deal with excptions. */ }
            return value;
        }

        /// <summary>
        /// Assigns the provided value argument into this .NET member reference. Since this SimMemberInfoReference
        /// may reference a field, a property, or an array index, the method examines this class' member reference data to
        /// dispatch the assignment to the correct field.
        /// </summary>
        /// <param name="obj">Instance owner of this member reference. This param is not required for static member references.</param>
        /// <param name="result">Value to assign</param>
        internal void AssignValueToReference(object obj, value_type result)
        {
            // Fields are written on FieldOwner rather than on obj, so FieldOwner must be set
            // before a field assignment.
            if (MemberInfo is FieldInfo)
            {
                FieldInfo field = MemberInfo as FieldInfo;

                object val = MapValueToObject(result);
                val = ChangeTypeForAssignment(val, field.FieldType);

                field.SetValue(FieldOwner, val);
            }
            else if (MemberInfo is PropertyInfo)
            {
                PropertyInfo field = MemberInfo as PropertyInfo;

                object val = MapValueToObject(result);
                val = ChangeTypeForAssignment(val, field.PropertyType);

                field.SetValue(obj, val, null);
            }
            else if (Array != null)
                Array.SetValue(result.Value, Indexer.Int);
        }

        /// <summary>
        /// Assigns the value of this member reference to the provided result value. Since this SimMemberInfoReference
        /// may reference a method, a field, a property, or an array index, the method examines this class' member reference data to
        /// dispatch the assignment to the correct field or method.
        /// </summary>
        /// <param name="obj">Instance owner of this member reference. This param is not required for static member references.</param>
        /// <param name="result">Value to assign</param>
        internal void AssignReferenceToValue(SimExecutionContext EC, object obj, value_type result)
        {
            if (MemberInfo is MethodInfo)
            {
                // Values must already match the method's parameters, including any params array
                // packed by ConvertForParams.
                object val = (MemberInfo as MethodInfo).Invoke(obj, Values.ToArray());
                MapObjectToValue(val, result);
            }
            else if (MemberInfo is FieldInfo)
            {
                FieldInfo field = MemberInfo as FieldInfo;
                // Const fields hold no storage to read, so their value comes from the metadata
                // constant instead of GetValue.
                if ((field.Attributes & FieldAttributes.Literal) != 0)
                {
                    object val = field.GetRawConstantValue();
                    MapObjectToValue(val, result);
                }
                else
                {
                    object val = field.GetValue(obj);
                    MapObjectToValue(val, result);
                }
            }
            else if (MemberInfo is PropertyInfo)
            {
                object val = (MemberInfo as PropertyInfo).GetValue(obj, null);
                MapObjectToValue(val, result);
            }
            else if (Array != null)
            {
                object val = Array.GetValue(Indexer.Int);
                MapObjectToValue(val, result);
            }
        }

        /// <summary>
        /// Targeted at the case where the last parameter in the methodinfo to be invoked is params,
        /// now we will re-create the values array to match the parameter list
        /// </summary>
        internal void ConvertForParams(MethodInfo method)
        {
            // Packs the trailing arguments into one object[] for the params parameter. For a
            // method (a, params b) called with 4 values, values 2 to 4 become one array and the
            // list ends with 2 entries.
            ParameterInfo[] parameters = method.GetParameters();

            // Keep the same set of values (plus the last one # of times less one)
            if (Values.Count < parameters.Length)
                Values.Add(new object[] { });
            else
            {
                object[] Params = new object[Values.Count - (parameters.Length - 1)];
                int alp = parameters.Length - 1;
                for (int i = 0; i < Params.Length; i++)
                {
                    Params[i] = Values[i + alp];
                }
                Values.RemoveRange(parameters.Length - 1, Values.Count - (parameters.Length - 1)); 
                Values.Add(Params);
            }
        }

        private void MapObjectToValue(object val, value_type result)
        {
            if (val == null)
            {
                result.Obj = null;
                return;
            }
            // Integers, reals and booleans are folded into the script's integer, monetary and
            // object forms; types that are not listed are kept as objects.
            TypeCode typeCode = Type.GetTypeCode(val.GetType());
            switch (typeCode)
            {
                case TypeCode.Boolean:
                    // Booleans become 1 or 0 because the script has no boolean type.
                    result.Int = (bool)val ? 1 : 0;
                    break;
                case TypeCode.Char:
                    result.Str = Convert.ToString((char)val);
                    break;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    // Integers go through Int64 text, so a UInt64 above Int64.MaxValue throws an
                    // OverflowException here.
                    result.IntAsText = Convert.ToInt64(val).ToString();
                    break;
                case TypeCode.Single:
                    result.Dec = Convert.ToDecimal((float)val);
                    break;
                case TypeCode.Double:
                    result.Dec = Convert.ToDecimal((double)val);
                    break;
                case TypeCode.String:
                    result.Str = (string)val;
                    break;
                case TypeCode.Decimal:
                    result.Dec = (decimal)val;
                    break;
                case TypeCode.Empty:
                case TypeCode.Object:
                case TypeCode.DBNull:
                case TypeCode.DateTime:
                default:
                    result.Obj = val;
                    break;
            }
            return;
        }
        
        /// <summary>
        /// Convert a POS Script type into its equivalent C# type
        /// </summary>
        /// <param name="value">Script type value</param>
        /// <returns>C# type value</returns>
        private object MapValueToObject(value_type value)
        {
            if (value.type == value_definition_type.EXP_INTEGER)
            {
                // Narrows the same way as AddParameter: the smallest of short, int or long that
                // holds the value.
                long val = Int64.Parse(value.IntAsText);
                if (val >= Int16.MinValue && val <= Int16.MaxValue)
                    return (short)val;
                else if (val >= Int32.MinValue && val <= Int32.MaxValue)
                    return (int)val;
                else return val;
            }
            else
                return value.Value;
                
        }
    }
}
