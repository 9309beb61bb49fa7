/*
 * Carries what a UI needs to show one message: a text id, default text, optional critical text, an
 * optional prefix text id and format arguments, plus the translated result. Each constructor fills
 * a different subset of these, and the rest stay null. The fields are public and are also wrapped
 * by properties, so both reach the same storage. ToString returns only the translated text.
 */
namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>If the text is already in UIData, then use this class to show the text to the UI</summary>
    public class UIData
    {
        public string _textId;
        public string _defaultText;
        public string _criticalText;

        public string[] _arguments;
        public string _prefixTextId;
        /// <summary>
        /// Starts as "???", so an instance whose translation was never set shows "???" wherever
        /// ToString is used.
        /// </summary>
        public string _translatedText = "???";

        public UIData()
        {
        }

        /// <summary>
        /// Stores the array reference itself, so later changes to the caller's array show through
        /// Arguments.
        /// </summary>
        public UIData(string textId, string defaultText, string[] arguments)
        {
            _textId = textId;
            _defaultText = defaultText;
            _arguments = arguments;
        }

        public UIData(string textId, string defaultText)
        {
            _textId = textId;
            _defaultText = defaultText;
            _arguments = null;
        }

        /// <summary>
        /// A literal null passed as the third argument matches both this overload and the string[]
        /// one, so such a call needs a cast to compile.
        /// </summary>
        public UIData(string textId, string defaultText, string criticalData)
        {
            _textId = textId;
            _defaultText = defaultText;
            _criticalText = criticalData;
            _arguments = null;
        }

        public UIData(string textId, string defaultText, string criticalData, string prefixTextId)
        {
            _textId = textId;
            _defaultText = defaultText;
            _criticalText = criticalData;
            _prefixTextId = prefixTextId;
            _arguments = null;
        }

        public string TextId
        {
            get
            {
                return _textId;
            }
            set
            {
                _textId = value;
            }
        }

        public string PrefixTextId
        {
            get
            {
                return _prefixTextId;
            }
            set
            {
                _prefixTextId = value;
            }
        }

        public string DefaultText
        {
            get
            {
                return _defaultText;
            }
            set
            {
                _defaultText = value;
            }
        }
        public string CriticalText
        {
            get
            {
                return _criticalText;
            }
            set
            {
                _criticalText = value;
            }
        }

        public string[] Arguments
        {
            get
            {
                return _arguments;
            }
            set
            {
                _arguments = value;
            }
        }

        public string TranslatedText
        {
            get
            {
                return _translatedText;
            }
            set
            {
                _translatedText = value;
            }
        }

        /// <summary>
        /// Returns neither the id nor the default text, only the translated value.
        /// </summary>
        public override string ToString()
        {
            return _translatedText;
        }
    }
}
