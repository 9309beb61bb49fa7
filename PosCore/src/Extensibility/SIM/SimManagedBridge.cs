/*
 * Evaluates the .NET side of script expressions: object creation after "new", static and instance
 * member chains, assignment to the last member of a chain, and type tests. Each entry point starts
 * reading tokens at the execution context's cursor. WalkMembers then consumes every following "."
 * or "[" step on the line, resolving each step against the runtime type of the previous result.
 * ReadArguments reads arguments as full script expressions. The constructor search, FindMethod and
 * FindIndexer each pick the first member that Matches accepts, and ConvertArguments adapts
 * primitive and string values just before the call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Elmetor.PosCore.Extensibility.SIM;

namespace SimManagedBridge
{
    /// <summary>
    /// One script argument of a managed call, as evaluated by the execution context.
    /// </summary>
    class MethodParameter
    {
        /// <summary>
        /// ReadArguments fills this with one evaluate_expression result per comma-separated
        /// argument. For a single index on an array, WalkMembers uses it directly as the index.
        /// </summary>
        public value_type Value;
    }

    /// <summary>
    /// Joins script code to .NET: "netimport" assemblies, "new", static and instance member paths
    /// ("A.B.Type.Member(args)[i].Field") and the "is" operator. Reads its own tokens from the
    /// execution context, starting where the context leaves the cursor.
    /// </summary>
    class SimManagedBridge
    {
        /// <summary>
        /// CreateObject sets this to false, and each read step in WalkMembers sets it. After a
        /// chain it therefore describes only the last step, and assignments or chains with no steps
        /// leave it unchanged.
        /// </summary>
        public bool LastExpressionWasFunction;

        /// <summary>
        /// Every type lookup in this class goes through this manager, so only assemblies registered
        /// through AddAssembly can be resolved.
        /// </summary>
        private SimAssemblyManager m_AssemblyManager = new SimAssemblyManager();

        internal void AddAssembly(SimExecutionContext EC, value_type assemblySpec, IEnumerable<string> namespaces, string mappedPath)
        {
            m_AssemblyManager.AddAssembly(EC, assemblySpec, namespaces, mappedPath);
        }

        internal Type ResolveType(string path)
        {
            return m_AssemblyManager.ResolveType(path);
        }

        internal bool InstanceObjectIs(SimExecutionContext EC, object obj, string typeName)
        {
            // An unresolvable name throws instead of answering false. IsInstanceOfType answers
            // false for a null object.
            Type type = ResolveType(typeName);
            if (type == null)
            {
                throw new SimManagedException(SimManagedExceptionType.CannotResolveType, null, EC);
            }
            return type.IsInstanceOfType(obj);
        }

        /// <summary>
        /// Cursor on the type name after "new": "Type.Name(args)", then any member path.
        /// </summary>
        internal value_type CreateObject(SimExecutionContext EC)
        {
            string typeName = EC.GetNextQualifiedName();
            Type type = ResolveType(typeName);
            if (type == null)
            {
                throw new SimManagedException(SimManagedExceptionType.CannotResolveType, null, EC);
            }

            SimMemberInfoReference reference = new SimMemberInfoReference();
            // The argument list must come right after the type name, so "new Foo" without
            // parentheses fails in ReadArguments.
            reference.CreateMethodParameterTypesAndValues(EC, ReadArguments(EC, SimTokenType.LeftParenthesis, SimTokenType.RightParenthesis));

            object obj = null;
            // Structs without arguments go through Activator because a struct's implicit
            // parameterless constructor is not returned by GetConstructors.
            if (type.IsValueType && reference.Values.Count == 0)
            {
                obj = Activator.CreateInstance(type);
            }
            else
            {
                ConstructorInfo ctor = null;
                // The first constructor in reflection order whose parameters accept the argument
                // types wins; overloads are not ranked. For example, with Foo(int) listed before
                // Foo(double), the argument 2.5 picks Foo(int), because primitive-to-primitive
                // counts as a match.
                foreach (ConstructorInfo ci in type.GetConstructors())
                {
                    if (Matches(ci.GetParameters(), reference.Types))
                    {
                        ctor = ci;
                        break;
                    }
                }
                if (ctor == null)
                {
                    throw new SimLineException(SimLineExceptionType.CannotFindAppropriateConstructor, EC);
                }
                try
                {
                    // Any exception thrown by the constructor or by argument conversion is
                    // rethrown as CannotCreateObject, with the cause attached.
                    obj = ctor.Invoke(ConvertArguments(ctor.GetParameters(), reference.Values));
                }
                catch (Exception ex)
                {
                    throw new SimManagedException(SimManagedExceptionType.CannotCreateObject, ex, EC);
                }
            }

            LastExpressionWasFunction = false;
            value_type result = new value_type(obj);
            if (IsMemberStep(EC))
            {
                // Members are looked up on the runtime type, so a chain such as "new Foo(1).Bar"
                // sees members of the constructed class itself.
                result = WalkMembers(EC, obj.GetType(), obj, null);
            }
            return result;
        }

        /// <summary>
        /// Cursor on the first name of "Namespace.Type.Member...".
        /// </summary>
        internal value_type ResolveStaticObjectReference(SimExecutionContext EC)
        {
            Type type = ReadStaticType(EC);
            return WalkMembers(EC, type, null, null);
        }

        /// <summary>
        /// Cursor on the "." or "[" after an object value.
        /// </summary>
        internal value_type ResolveInstanceObjectReference(SimExecutionContext EC, value_type operand)
        {
            // A null operand fails here, before any step is read.
            if (operand.Obj == null)
            {
                throw new SimLineException(SimLineExceptionType.ObjectIsNull, EC);
            }
            return WalkMembers(EC, operand.Obj.GetType(), operand.Obj, null);
        }

        internal void AssignValueToInstanceObjectReference(SimExecutionContext EC, value_type left, value_type right)
        {
            if (left.Obj == null)
            {
                throw new SimLineException(SimLineExceptionType.ObjectIsNull, EC);
            }
            WalkMembers(EC, left.Obj.GetType(), left.Obj, right);
        }

        internal void AssignValueToStaticObjectReference(SimExecutionContext EC, value_type right)
        {
            Type type = ReadStaticType(EC);
            WalkMembers(EC, type, null, right);
        }

        /// <summary>
        /// Reads names while they do not yet resolve to a type; the cursor is left on the "."
        /// before the first member name.
        /// </summary>
        private Type ReadStaticType(SimExecutionContext EC)
        {
            string path = null;
            // Names are joined until the shortest prefix resolves. For "System.Math.Max(1, 2)",
            // "System" fails, the period is skipped, and "System.Math" resolves, leaving the
            // cursor on the "." before Max.
            while (EC.Token.IsWordToken)
            {
                path = path == null ? EC.Token.Text : path + "." + EC.Token.Text;
                EC.NextToken();
                Type type = ResolveType(path);
                if (type != null)
                {
                    return type;
                }
                // A word not followed by a period ends the search, so a path that never resolves
                // fails as UnknownManagedReference.
                if (EC.Token.TokenType != SimTokenType.Period)
                {
                    break;
                }
                EC.NextToken();
            }
            throw new SimLineException(SimLineExceptionType.UnknownManagedReference, EC);
        }

        private static bool IsMemberStep(SimExecutionContext EC)
        {
            // A step begins only with "." or "[" on the current line; anything else ends the
            // chain.
            return !EC.AtEOL && (EC.Token.TokenType == SimTokenType.Period || EC.Token.TokenType == SimTokenType.LeftBracket);
        }

        /// <summary>
        /// Walks ".Name", ".Name(args)" and "[args]" steps from obj (null for statics of type).
        /// With assign set, the last step is written instead of read and null is returned.
        /// </summary>
        private value_type WalkMembers(SimExecutionContext EC, Type type, object obj, value_type assign)
        {
            // With no steps the object itself is returned, which is null for a static type.
            value_type result = new value_type(obj);
            while (IsMemberStep(EC))
            {
                SimMemberInfoReference reference = new SimMemberInfoReference();
                reference.FieldOwner = obj;
                // A static start binds only static members, while an instance binds both instance
                // and static members, always public, including inherited statics.
                BindingFlags flags = BindingFlags.Public | BindingFlags.FlattenHierarchy | (obj == null ? BindingFlags.Static : BindingFlags.Instance | BindingFlags.Static);

                if (EC.Token.TokenType == SimTokenType.Period)
                {
                    EC.NextToken();
                    if (!EC.Token.IsWordToken)
                    {
                        throw new SimTokenException(SimTokenExceptionType.ExpectedWordToken, EC);
                    }
                    SimToken nameToken = EC.Token;
                    EC.NextToken();
                    // Parentheses right after the name make this a method call; otherwise the name
                    // must be a field or property.
                    if (!EC.AtEOL && EC.Token.TokenType == SimTokenType.LeftParenthesis)
                    {
                        reference.CreateMethodParameterTypesAndValues(EC, ReadArguments(EC, SimTokenType.LeftParenthesis, SimTokenType.RightParenthesis));
                        reference.MemberInfo = FindMethod(type, nameToken.Text, flags, reference);
                        if (reference.MemberInfo == null)
                        {
                            throw new SimTokenException(SimTokenExceptionType.MethodNotFound, EC, nameToken);
                        }
                    }
                    else
                    {
                        // Field and property names match case-insensitively, and when several
                        // match, the first one returned is used.
                        MemberInfo[] members = type.GetMember(nameToken.Text, MemberTypes.Field | MemberTypes.Property, flags | BindingFlags.IgnoreCase);
                        if (members.Length == 0)
                        {
                            throw new SimTokenException(SimTokenExceptionType.MemberNotFoundOnObject, EC, nameToken);
                        }
                        PropertyInfo prop = members[0] as PropertyInfo;
                        // A property that needs indexes cannot be used through ".Name"; it must be
                        // reached with "[...]".
                        if (prop != null && prop.GetIndexParameters().Length > 0)
                        {
                            throw new SimTokenException(SimTokenExceptionType.MemberRequiresIndexer, EC, nameToken);
                        }
                        reference.MemberInfo = members[0];
                    }
                }
                else
                {
                    List<MethodParameter> indexes = ReadArguments(EC, SimTokenType.LeftBracket, SimTokenType.RightBracket);
                    // Only a single index on an array object takes the array path; any other
                    // bracket step is resolved as an indexer property.
                    if (obj is Array && indexes.Count == 1)
                    {
                        reference.Array = (Array)obj;
                        reference.Indexer = indexes[0].Value;
                    }
                    else
                    {
                        reference.CreateMethodParameterTypesAndValues(EC, indexes);
                        PropertyInfo indexer = FindIndexer(type, reference);
                        if (indexer == null)
                        {
                            throw new SimTokenException(SimTokenExceptionType.IndexerMethodNotFound, EC);
                        }
                        // When an indexer is the last step of an assignment, its setter is called
                        // with the index values followed by the assigned value. For example,
                        // "d[\"k\"] = 5" calls set_Item("k", 5).
                        if (assign != null && !IsMemberStep(EC))
                        {
                            MethodInfo setter = indexer.GetSetMethod();
                            List<object> values = new List<object>(reference.Values);
                            values.Add(assign.Value);
                            setter.Invoke(obj, ConvertArguments(setter.GetParameters(), values));
                            return null;
                        }
                        reference.MemberInfo = indexer.GetGetMethod();
                    }
                }

                // Only the last step of an assignment is written; every earlier step is read, so
                // the value of "a.b.c = x" is stored through the object that "a.b" yields.
                if (assign != null && !IsMemberStep(EC))
                {
                    if (reference.IsMethod)
                    {
                        throw new SimLineException(SimLineExceptionType.CannotAssignToFunction, EC);
                    }
                    reference.AssignValueToReference(obj, assign);
                    return null;
                }

                if (reference.IsMethod)
                {
                    MethodInfo method = (MethodInfo)reference.MemberInfo;
                    // Arguments are converted to the chosen method's parameter types right before
                    // the call.
                    reference.Values = new List<object>(ConvertArguments(method.GetParameters(), reference.Values));
                }
                result = new value_type();
                reference.AssignReferenceToValue(EC, obj, result);
                LastExpressionWasFunction = reference.IsMethod;

                // The next step works on this result's runtime type. A null result is allowed only
                // as the final step.
                obj = result.Value;
                if (obj == null)
                {
                    if (IsMemberStep(EC))
                    {
                        throw new SimLineException(SimLineExceptionType.ObjectIsNull, EC);
                    }
                }
                else
                {
                    type = obj.GetType();
                }
            }
            // Every assignment returns from inside the loop, so this point is reached with a value
            // to assign only when the reference had no member step at all.
            if (assign != null)
            {
                throw new SimLineException(SimLineExceptionType.UnknownManagedReference, EC);
            }
            return result;
        }

        /// <summary>
        /// Cursor on the opening token; reads comma-separated expressions and steps past the
        /// closing token.
        /// </summary>
        private static List<MethodParameter> ReadArguments(SimExecutionContext EC, SimTokenType open, SimTokenType close)
        {
            List<MethodParameter> parameters = new List<MethodParameter>();
            EC.VerifyCurrentTokenType(open);
            // An immediate closer, as in "()" or "[]", gives an empty argument list.
            if (EC.Token.TokenType == close)
            {
                EC.NextToken();
                return parameters;
            }
            while (true)
            {
                MethodParameter parameter = new MethodParameter();
                parameter.Value = EC.evaluate_expression();
                parameters.Add(parameter);
                if (EC.Token.TokenType == SimTokenType.Comma)
                {
                    EC.NextToken();
                    continue;
                }
                // After the last argument, anything other than a comma must be the closer.
                EC.VerifyCurrentTokenType(close);
                return parameters;
            }
        }

        /// <summary>
        /// The first method of that name whose parameters take the arguments; a trailing params
        /// array takes any extra arguments.
        /// </summary>
        private static MethodInfo FindMethod(Type type, string name, BindingFlags flags, SimMemberInfoReference reference)
        {
            foreach (MethodInfo method in type.GetMethods(flags))
            {
                // Names compare case-insensitively, and methods are tried in reflection order.
                if (!string.Equals(method.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                ParameterInfo[] parameters = method.GetParameters();
                // For each method an exact-count match is tried before the params form. An earlier
                // method that fits only through params can therefore win over a later exact
                // overload.
                if (Matches(parameters, reference.Types))
                {
                    return method;
                }
                // The params form needs at least as many arguments as fixed parameters, so zero
                // extra arguments is accepted. For Format(string, params object[]) with three
                // arguments, only the first argument type is checked against string; the other two
                // are left to ConvertForParams.
                if (parameters.Length > 0 && parameters[parameters.Length - 1].IsDefined(typeof(ParamArrayAttribute), false)
                    && reference.Types.Count >= parameters.Length - 1)
                {
                    ParameterInfo[] fixedParameters = new ParameterInfo[parameters.Length - 1];
                    Array.Copy(parameters, fixedParameters, fixedParameters.Length);
                    if (Matches(fixedParameters, reference.Types.GetRange(0, fixedParameters.Length)))
                    {
                        reference.ConvertForParams(method);
                        return method;
                    }
                }
            }
            return null;
        }

        private static PropertyInfo FindIndexer(Type type, SimMemberInfoReference reference)
        {
            foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Only public instance properties are searched, and the first whose index
                // parameters accept the argument types is returned.
                if (Matches(prop.GetIndexParameters(), reference.Types))
                {
                    return prop;
                }
            }
            return null;
        }

        /// <summary>
        /// A null type (a null object) fits any reference type; primitive numbers, decimals and
        /// strings fit any other primitive they convert to.
        /// </summary>
        private static bool Matches(ParameterInfo[] parameters, List<Type> types)
        {
            // Parameter and argument counts must be equal; optional parameters are not filled in.
            if (parameters.Length != types.Count)
            {
                return false;
            }
            for (int i = 0; i < parameters.Length; i++)
            {
                Type target = parameters[i].ParameterType;
                Type source = types[i];
                if (source == null)
                {
                    if (target.IsValueType)
                    {
                        return false;
                    }
                }
                else if (!target.IsAssignableFrom(source) && !(IsConvertible(target) && IsConvertible(source)))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsConvertible(Type type)
        {
            return type.IsPrimitive || type == typeof(decimal) || type == typeof(string);
        }

        private static object[] ConvertArguments(ParameterInfo[] parameters, List<object> values)
        {
            object[] args = values.ToArray();
            // Only positions that have both an argument and a parameter are converted, so extra
            // params arguments are left as they are.
            for (int i = 0; i < args.Length && i < parameters.Length; i++)
            {
                Type target = parameters[i].ParameterType;
                // Nulls, values that already fit, and non-primitive targets are passed unchanged.
                if (args[i] != null && !target.IsInstanceOfType(args[i]) && IsConvertible(target))
                {
                    // Conversion uses the current culture, so parsing "1,5" depends on it. Doubles
                    // convert to integers by rounding to even: 3.7 gives 4 and 2.5 gives 2.
                    args[i] = Convert.ChangeType(args[i], target, CultureInfo.CurrentCulture);
                }
            }
            return args;
        }
    }
}
