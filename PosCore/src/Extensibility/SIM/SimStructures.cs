/*
 * Data structures for the SIM interpreter: tokenized source lines, caches that map event and
 * subroutine names to their lines, tagged values, variable definitions with reference chains, a
 * heap of variables keyed by name, for-loop bounds and I/O formatting. The caches and the heap key
 * on lowercased names, so script names don't depend on case. value_type keeps integers and
 * decimals as text and parses them on each read, so the numeric getters can throw
 * SimOverflowException. A reference variable points to another instance, and its type is read from
 * the end of that chain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Elmetor.PosCore.BankServices;
using Elmetor.PosCore.Extensibility.Python;
using Elmetor.PosCore.PrintService;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Text.ResourceGlossary;
using Elmetor.Ops;


namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// Represents a single line of program source code. Code has been split up into tokens, with handling
    /// of quoted strings, and evaluation of symbols etc.
    /// </summary>
    internal class SimLine
    {
        public ProgramFileReference File;
        public int LineNumber;
        public int LineIndex;

        public SimLine JumpLine = null;

        public List<SimToken> Tokens = new List<SimToken>();
        public string OriginalLine;
        /// <summary>
        /// Leading indentation, which SourceLine writes out first.
        /// </summary>
        public string InitialWhitespace = "";

        public SimLine(ProgramFileReference file, int lineNumber, int lineIndex)
        {
            File = file;
            LineNumber = lineNumber;
            LineIndex = lineIndex;
        }

        /// <summary>
        /// Returns true when the first token matches any listed word through SimToken.IsWord. An
        /// empty line or an empty list returns false.
        /// </summary>
        public bool StartsWithWord(params string[] list)
        {
            if (Tokens.Count > 0)
            {
                foreach (string wordToken in list)
                {
                    if (Tokens[0].IsWord(wordToken))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// These overloads test the first token against one, two or three words through IsWordLc.
        /// An empty line returns false.
        /// </summary>
        public bool StartsWithWordLc(string text)
        {
            return Tokens.Count > 0 && Tokens[0].IsWordLc(text);
        }

        public bool StartsWithWordLc(string text1, string text2)
        {
            return Tokens.Count > 0 && Tokens[0].IsWordLc(text1, text2);
        }

        public bool StartsWithWordLc(string text1, string text2, string text3)
        {
            return Tokens.Count > 0 && Tokens[0].IsWordLc(text1, text2, text3);
        }

        public bool Empty { get { return Tokens.Count == 0; } }

        /// <summary>
        /// Debug form: "[file:line]" followed by each token's type and text, with no separator
        /// between one token and the next.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("[{0}:{1}]", File.Name, LineNumber);
            foreach (SimToken token in Tokens)
            {
                sb.AppendFormat("{0} {1}", token.TokenType, token.Text);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Rebuilds the line from each token's original text followed by one space. The result ends
        /// with a space and doesn't keep the source's spacing between tokens.
        /// </summary>
        public string SourceLine
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(InitialWhitespace);
                foreach (SimToken token in Tokens)
                {
                    sb.AppendFormat("{0} ", token.ToOriginalText());
                }
                return sb.ToString();
            }
        }
    }

    internal class SimEventPtr
    {
        public SimLine EventLine;
        public SimLine EndeventLine;
    }

    /// <summary>
    /// SearchEvents lists event/endevent line pairs in the order they were added. CachedEvents maps
    /// a lowercased "type" or "type:id" key to the event's line.
    /// </summary>
    internal class SimEventCache
    {
        public List<SimEventPtr> SearchEvents = new List<SimEventPtr>();
        public Dictionary<string, SimLine> CachedEvents = new Dictionary<string, SimLine>();

        public void AddSearchEvent(SimLine eventLine, SimLine endeventLine)
        {
            SimEventPtr newEvent = new SimEventPtr();
            newEvent.EventLine = eventLine;
            newEvent.EndeventLine = endeventLine;
            SearchEvents.Add(newEvent);
        }

        /// <summary>
        /// Keyed by type alone. A second add for the same type is ignored, so the first line
        /// registered stays.
        /// </summary>
        public void AddCachedEvent(string eventType, SimLine line)
        {
            if (!CachedEvents.ContainsKey(eventType.ToLower()))
            {
                CachedEvents.Add(eventType.ToLower(), line);
            }
        }

        /// <summary>
        /// The key is "type:id" in lowercase, so "Inq" and "5" give "inq:5". Unlike the type-only
        /// overload, a duplicate key makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public void AddCachedEvent(string eventType, string eventId, SimLine line)
        {
            string eventKey = eventType.ToLower() + ":" + eventId.ToLower();
            CachedEvents.Add(eventKey, line);
        }

        /// <summary>
        /// Builds the same key as the add methods: the type alone when the id is null or empty,
        /// otherwise type:id.
        /// </summary>
        public bool CheckCachedEventExists(string eventType, string eventId)
        {
            string eventKey = eventType.ToLower();
            if (!string.IsNullOrEmpty(eventId))
            {
                eventKey += ":" + eventId.ToLower();
            }
            return CachedEvents.ContainsKey(eventKey);
        }
    }

    internal class SimSubPtr
    {
        public SimLine SubLine;
        public SimLine EndsubLine;
    }

    /// <summary>
    /// Maps a lowercased subroutine name to its sub and endsub lines.
    /// </summary>
    internal class SimSubCache : Dictionary<string, SimSubPtr>
    {
        public bool Contains(string subName)
        {
            return this.ContainsKey(subName.ToLower());
        }

        /// <summary>
        /// The name is the second token's lowercase text. A line with fewer than two tokens is
        /// skipped, and a duplicate name throws from Dictionary.Add.
        /// </summary>
        public void Add(SimLine subLine, SimLine endsubLine)
        {
            if (subLine.Tokens.Count > 1)
            {
                string name = subLine.Tokens[1].LowerCaseText;
                SimSubPtr newSub = new SimSubPtr();
                newSub.SubLine = subLine;
                newSub.EndsubLine = endsubLine;
                base.Add(name, newSub);
            }
        }

        /// <summary>
        /// Returns the sub's opening line, or null when the lowercased name isn't present.
        /// </summary>
        public SimLine Find(string subName)
        {
            subName = subName.ToLower();
            if (this.ContainsKey(subName))
            {
                return this[subName].SubLine;
            }
            return null;
        }
    }

    /// <summary>
    /// A tagged value: m_Type records which accessor last wrote m_Value, and each typed getter
    /// throws when the tag differs. Integers and decimals are kept as text.
    /// </summary>
    internal class value_type
    {
        object m_Value;
        value_definition_type m_Type;

        public value_type()
        {
        }

        public value_type(int val)
        {
            Int = val;
        }

        public value_type(decimal val)
        {
            Dec = val;
        }

        public value_type(string val)
        {
            Str = val;
        }

        public value_type(object val)
        {
            Obj = val;
        }

        public bool IsInteger
        {
            get
            {
                return m_Type == value_definition_type.EXP_INTEGER;
            }
        }

        public bool IsDecimal
        {
            get
            {
                return m_Type == value_definition_type.EXP_MONETARY;
            }
        }

        public bool IsString
        {
            get
            {
                return m_Type == value_definition_type.EXP_STRING;
            }
        }

        public bool IsKey
        {
            get
            {
                return m_Type == value_definition_type.EXP_KEY;
            }
        }

        public bool IsObject
        {
            get
            {
                return m_Type == value_definition_type.EXP_OBJECT;
            }
        }

        public value_definition_type type
        {
            get { return m_Type; }
        }

        public object Obj
        {
            get
            {
                if (m_Type != value_definition_type.EXP_OBJECT)
                {
                    throw new Exception(String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXT_ERR_EXP_NOT_AN_OBJECT), m_Type.ToString()));
                }
                else
                {
                    return m_Value;
                }
            }

            set
            {
                m_Value = value;
                m_Type = value_definition_type.EXP_OBJECT;
            }
        }

        /// <summary>
        /// Parses the stored text on every read. Text that Int32.Parse rejects, such as
        /// "3000000000", is rethrown as SimOverflowException.
        /// </summary>
        public int Int
        {
            get
            {
                if (m_Type != value_definition_type.EXP_INTEGER)
                {
                    throw new Exception(String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXT_ERR_EXP_NOT_AN_INTEGER), m_Type.ToString()));
                }
                else
                {
                    try
                    {
                        return Int32.Parse(m_Value as string);
                    }
                    catch
                    {
                        throw new SimOverflowException(m_Value as string);
                    }
                }
            }

            // Stored as text, so 42 becomes "42".
            set
            {
                m_Value = value.ToString();
                m_Type = value_definition_type.EXP_INTEGER;
            }
        }

        /// <summary>
        /// Returns the raw text without parsing. Copy uses this to move an integer without going
        /// through Int32.Parse.
        /// </summary>
        public string IntAsText
        {
            get
            {
                if (m_Type != value_definition_type.EXP_INTEGER)
                {
                    throw new Exception(String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXT_ERR_EXP_NOT_AN_INTEGER), m_Type.ToString()));
                }
                else
                {
                    return (string)m_Value;
                }
            }

            set
            {
                m_Value = value;
                m_Type = value_definition_type.EXP_INTEGER;
            }
        }

        public object IntAsObject
        {
            get
            {
                if (m_Type != value_definition_type.EXP_INTEGER)
                {
                    throw new Exception(String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXT_ERR_EXP_NOT_AN_INTEGER), m_Type.ToString()));
                }
                else
                {
                    return m_Value;
                }
            }

            // Tags any object as an integer without converting it. Int later reads the stored
            // object as a string.
            set
            {
                m_Value = value;
                m_Type = value_definition_type.EXP_INTEGER;
            }
        }

        /// <summary>
        /// Works like Int: the decimal text is parsed on each read, and a parse failure becomes
        /// SimOverflowException. The setter stores value.ToString().
        /// </summary>
        public decimal Dec
        {
            get
            {
                if (m_Type != value_definition_type.EXP_MONETARY)
                {
                    throw new Exception(String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXT_ERR_EXP_NOT_A_DECIMAL), m_Type.ToString()));
                }
                else
                {
                    try
                    {
                        return Decimal.Parse(m_Value as string);
                    }
                    catch
                    {
                        throw new SimOverflowException(m_Value as string);
                    }
                }
            }

            set
            {
                m_Value = value.ToString();
                m_Type = value_definition_type.EXP_MONETARY;
            }
        }

        public string DecAsText
        {
            get
            {
                if (m_Type != value_definition_type.EXP_MONETARY)
                {
                    throw new Exception(String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXT_ERR_EXP_NOT_A_DECIMAL), m_Type.ToString()));
                }
                else
                {
                    return (string)m_Value;
                }
            }

            set
            {
                m_Value = value;
                m_Type = value_definition_type.EXP_MONETARY;
            }
        }

        /// <summary>
        /// Can be read when the tag is string or key. A null or empty stored value becomes
        /// String.Empty before it is returned.
        /// </summary>
        public string Str
        {
            get
            {
                if (m_Type != value_definition_type.EXP_STRING && m_Type != value_definition_type.EXP_KEY)
                {
                    throw new Exception(String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXT_ERR_EXP_NOT_A_STRING), m_Type.ToString()));
                }
                else
                {
                    if (String.IsNullOrEmpty(m_Value as string))
                        m_Value = String.Empty;

                    return m_Value as string;

                }
            }

            // Null becomes String.Empty, and the tag is always set to string, even when the value
            // was a key before.
            set
            {
                if (String.IsNullOrEmpty(value))
                    m_Value = String.Empty;
                else
                    m_Value = value;
                m_Type = value_definition_type.EXP_STRING;
            }
        }

        /// <summary>
        /// Copies by tag through the text accessors, so numbers aren't parsed again. For an object
        /// the same reference is shared. Any other tag throws.
        /// </summary>
        public value_type Copy()
        {
            value_type copy = new value_type();

            switch (type)
            {
                case value_definition_type.EXP_INTEGER:
                    copy.IntAsText = IntAsText;
                    //calculation precision must be preserved too
                    break;

                case value_definition_type.EXP_MONETARY:
                    copy.DecAsText = DecAsText;
                    break;

                // A key is copied through the Str setter, so the copy is tagged as a string, not a
                // key.
                case value_definition_type.EXP_STRING:
                case value_definition_type.EXP_KEY:
                    copy.Str = Str;
                    break;

                case value_definition_type.EXP_OBJECT:
                    copy.Obj = Obj;
                    break;

                default:
                    throw new Exception(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXT_ERR_EXP_INVALID_DATA_TYPE));
            }

            return copy;
        }

        public object Value
        {
            get { return m_Value; }
        }

        /// <summary>
        /// Shows the stored value and its runtime type, so the integer 42 appears as
        /// "[42]:System.String".
        /// </summary>
        public override string ToString()
        {
            return String.Format("[{0}]:{1}", m_Value.ToString(), m_Value.GetType().ToString());
        }
    }

    /// <summary>
    /// A script variable. Data holds one value per element. When IsReference is set, the variable
    /// refers to ReferencedInstance instead.
    /// </summary>
    internal class variable_definition_type
    {
        public SimToken token;
        public int size_of_element_in_bytes;
        public bool IsArrayVar;
        public bool AutoSize;
        public bool ReadOnly;
        public bool LocalScopeOnly;
        public int Nesting;
        public bool AutoType;
        public value_type[] Data;
        public bool IsReference;
        public variable_instance_type ReferencedInstance;
        public bool FirstPass;

        public int elements_in_array
        {
            get { return Data.Length; }
        }

        /// <summary>
        /// Sets every element to null but keeps the array length. SimVariableHeap.CleanUp calls
        /// this for object variables.
        /// </summary>
        public void Reset()
        {
            if (Data != null)
            {
                for (int i = 0; i < Data.Length; ++i)
                {
                    Data[i] = null;
                }
            }
        }

        /// <summary>
        /// A reference follows ReferencedInstance through each definition that is itself a
        /// reference, then reads element 0 of the last one. A plain variable reads element 0 of its
        /// own Data, so element 0's type stands for the whole variable.
        /// </summary>
        public value_definition_type type
        {
            get
            {
                if (IsReference)
                {
                    variable_instance_type rover = ReferencedInstance;
                    while (rover.var_def.IsReference)
                    {
                        rover = rover.var_def.ReferencedInstance;
                    }
                    return rover.var_def.Data[0].type;
                }
                else
                {
                    return Data[0].type;
                }
            }
        }

        /// <summary>
        /// Allocates size elements and sets each to the type's zero: 0, 0M, an empty string or a
        /// null object. A key type gets empty strings, which the Str setter tags as string. A type
        /// not listed leaves the elements untyped.
        /// </summary>
        public void InitializeData(value_definition_type type, int size)
        {
            Data = new value_type[size];
            for (int i = 0; i < size; ++i)
            {
                Data[i] = new value_type();
                switch (type)
                {
                    case value_definition_type.EXP_INTEGER:
                        Data[i].Int = 0; break;
                    case value_definition_type.EXP_MONETARY:
                        Data[i].Dec = 0M; break;
                    case value_definition_type.EXP_STRING:
                    case value_definition_type.EXP_KEY:
                        Data[i].Str = ""; break;
                    case value_definition_type.EXP_OBJECT:
                        Data[i].Obj = null; break;
                }
            }
        }

        /// <summary>
        /// Turns this definition into a reference named by nameToken. Data is left as it is.
        /// </summary>
        internal void CreateReference(SimToken nameToken, variable_instance_type var_def)
        {
            token = nameToken;
            ReferencedInstance = var_def;
            IsReference = true;
        }


        public override string ToString()
        {
            return String.Format("[{0}] type {1} value {2}", token.Text, type.ToString(), Data[0].ToString());
        }


        /// <summary>
        /// Replaces one element with a new zero value of the given type. For an object type or any
        /// type not listed the element stays as it was, and a null Data array is skipped.
        /// </summary>
        internal void ConvertTypeTo(value_definition_type type, int index)
        {
            if (Data != null)
            {
                switch (type)
                {
                    case value_definition_type.EXP_INTEGER:
                        Data[index] = new value_type(0);
                        break;
                    case value_definition_type.EXP_MONETARY:
                        Data[index] = new value_type(0.0M);
                        break;
                    case value_definition_type.EXP_STRING:
                    case value_definition_type.EXP_KEY:
                        Data[index] = new value_type("");
                        break;
                }
            }
        }
    }

    /// <summary>
    /// One use of a variable: its definition and the element index. The two-argument constructor
    /// copies the definition's type at construction, so a later change to that type isn't seen
    /// here.
    /// </summary>
    internal class variable_instance_type
    {
        public context_type context;
        public SimToken token;
        public int element;
        public bool empty_list;
        public variable_definition_type var_def;
        public value_definition_type type;

        public variable_instance_type()
        {
        }

        public variable_instance_type(variable_definition_type def, int elem)
        {
            context = context_type.IS_VARIABLE;
            token = def.token;
            element = elem;
            var_def = def;
            type = var_def.type;
        }

        public override string ToString()
        {
            if (context == context_type.IS_VARIABLE)
            {
                return String.Format("context {0} {1}", context, var_def);
            }
            else
            {
                return String.Format("context {0} token {1}", context, token.ToString());
            }
        }
    }

    /// <summary>
    /// Variables keyed by their token's lowercase text. Add throws on a duplicate name, and Find
    /// returns null for an unknown one.
    /// </summary>
    internal class SimVariableHeap
    {
        Dictionary<string, variable_definition_type> m_Variables = new Dictionary<string, variable_definition_type>();

        public variable_definition_type Find(SimToken token)
        {
            variable_definition_type updated_var;
            if (m_Variables.TryGetValue(token.LowerCaseText, out updated_var))
            {
                return updated_var;
            }
            return null;
        }

        public void Add(variable_definition_type vardef)
        {
            m_Variables.Add(vardef.token.LowerCaseText, vardef);
        }

        public void SetFirstPass()
        {
            foreach (variable_definition_type var in m_Variables.Values)
            {
                var.FirstPass = true;
            }
        }

        public void Clear()
        {
            m_Variables.Clear();
        }

        /// <summary>
        /// Sets the elements of object-typed variables to null and keeps every definition in the
        /// heap.
        /// </summary>
        internal void CleanUp()
        {
            foreach (variable_definition_type var_def in m_Variables.Values)
            {
                if (var_def.type == value_definition_type.EXP_OBJECT)
                {
                    var_def.Reset();
                }
            }
        }

        /// <summary>
        /// Builds a new list on each call, so changing that list doesn't change the heap.
        /// </summary>
        internal IList<variable_definition_type> Variables
        {
            get
            {
                List<variable_definition_type> variables = new List<variable_definition_type>();
                foreach (variable_definition_type vardef in m_Variables.Values)
                {
                    variables.Add(vardef);
                }
                return variables;
            }
        }
    }

    /// <summary>
    /// Loop variable plus start, end and step values, each created empty.
    /// </summary>
    internal class for_definition_type
    {
        public variable_instance_type loop_variable = new variable_instance_type();
        public value_type starting_index = new value_type();
        public value_type ending_index = new value_type();
        public value_type step_value = new value_type();
    }

    /// <summary>
    /// SimGlobal.GetDefaultIoFormat fills the defaults: justification '&gt;', pad ' ', field_size
    /// -1 and base 10, with sign_on_right the inverse of SignOnLeft.
    /// </summary>
    public class io_format_type
    {
        public bool not_displayed;
        public int track;
        public int field;
        public int start;
        public int length;
        public char justification;
        public bool sign_on_right;
        public char pad_character;
        public int field_size;
        public int integer_base;
        public bool quote;
        public bool spaces;

        /// <summary>
        /// GetDefaultIoFormat doesn't set the precision fields, so they keep their default values
        /// there.
        /// </summary>
        internal io_format_decimal_precision precision;
        internal int precision_places;
        internal bool trim_precision;

        public string layout;
    }
}
