using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore;
using Elmetor.PosCore.Extensibility;
using static Elmetor.PosCore.Extensibility.EventMonitorArgs;
using Elmetor.PosCore.Extensibility.GlobalServices;
using Elmetor.PosCore.Extensibility.PluginBase;
using Elmetor.PosCore.Extensibility.Utilities;
using Elmetor.PosCore.DataStore.Extensibility;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.Kds;
using Elmetor.LES.Extensibility;

namespace Elmetor.PosCore.Extensibility.Ops
{
	/// <summary>
	/// Provides arguments associated with <see cref="OpsAsyncExtensibilityMessageArgs"/>.
	/// </summary>
	/// <remarks>
	/// This class supports the processing of a callback from the application's unmanaged UI to a managed extensibility
	/// class supporting this event. As part of the event notification and processing mechanism, the managed class can
	/// optionally provide a response back to the calling unmanaged class.
	/// 
	/// Extensibility users can optain the combonent name and arguments supplied by the unmanaged UI with the properties:
	/// <see cref="Application"/>, <see cref="Command"/> and <see cref="Arguments"/>.
	/// </remarks>
	[APIIgnoreClass]
	public class OpsAsyncExtensibilityMessageArgs : OpsEventMonitorArgs
	{
        /// <summary>
        /// The request is only read from. The response object is shared with the caller, so
        /// ResponseCode and Response write straight into what goes back to the UI.
        /// </summary>
        private CGwExtensibilityApplicationMessageReq _req;
        private CGwExtensibilityApplicationMessageRsp _rsp;

		/// <summary>
		/// Convenience constructor for the <see cref="OpsAsyncExtensibilityMessageArgs"/> class.
		/// </summary>
        public OpsAsyncExtensibilityMessageArgs(CGwExtensibilityApplicationMessageReq req, CGwExtensibilityApplicationMessageRsp rsp)
			: base(OpsEventType.OpsAsyncExtensibilityMessage)
		{
			EventType = OpsEventType.OpsAsyncExtensibilityMessage;
            _req = req;
            _rsp = rsp;
		}

		/// <summary>
		/// Gets a string identifying the UI component which is calling the Extensibility library.
		/// </summary>
		/// <remarks>
		/// This property identified the unmanaged UI component to which Extensibility should communicate the optional
		/// response data to set the values on <see cref="ResponseCode"/> and <see cref="Response"/> properties. By
		/// convention this is the component name (i.e., dll) name).
		/// </remarks>
		public string Application { get { return _req.Application; } }

		/// <summary>
		/// Gets a string identifying the operation being requested by the UI component.
		/// </summary>
		public string Command { get { return _req.Command; } }

		/// <summary>
		/// Gets a string containing the arguments suuplied by the UI component.
		/// </summary>
		/// <seealso cref="GetArgumentsDictionary" />
		public string Arguments { get { return _req.Arguments; } }

		/// <summary>
		/// Gets or sets an integer value that can be used as an optional response code to the unmanaged UI.
		/// </summary>
		public int ResponseCode
		{
			get
			{
				return _rsp.ResponseCode;
			}
			set
			{
				_rsp.ResponseCode = value;
			}
		}

        /// <summary>
        /// Gets or sets an text string value that can be used as an optional response to the unmanaged UI.
        /// </summary>
        public string Response
        {
            get
            {
                return _rsp.Response;
            }
            set
            {
                _rsp.Response = value;
            }
        }

		/// <summary>
		/// Gets a dictionary of name-value pairs contained in the input string (i.e., <see cref="Arguments"/>.
		/// </summary>
		/// <returns>Returns a <see cref="IDictionary&lt;string, string&gt;"/> constructed from the <see cref="Arguments"/>.</returns>
		public IDictionary<string, string> GetArgumentsDictionary(char pairSeparator, char nameValueSeparator)
		{
			// An empty or null Arguments gives an empty dictionary, never null.
			var dict = new Dictionary<string, string>();
			if (!string.IsNullOrEmpty(Arguments))
			{
				var arguments = Arguments.Split(pairSeparator);
				if (arguments.Length > 0)
				{
					foreach (var pair in arguments)
					{
						// Any piece that does not split into exactly two parts is skipped. For
						// example, with '=' as the separator, "a=b=c" and "flag" are both dropped.
						var nameValue = pair.Split(nameValueSeparator);
						if (nameValue.Length == 2)
						{
							// Only the name is trimmed, so " x = 1 " is stored under the key "x"
							// with the value " 1 ". If a name appears more than once, the later
							// value replaces the earlier one.
							var name = nameValue[0].Trim();
							if (name.Length > 0)
							{
								dict[name] = nameValue[1];
							}
						}
					}
				}
			}
			return dict;
		}

		/// <summary>
		/// Gets a dictionary of name-value pairs contained in the <see cref="Arguments"/> property.
		/// </summary>
		/// <returns>Returns an <see cref="IDictionary&lt;string, string&gt;"/> constructed from the <see cref="Arguments"/>.</returns>
		/// <remarks>
		/// Name-value pairs are assumed to be separated by a ';' character and names and values are assumed to be separated
		/// by a '=' character.
		/// </remarks>
		public IDictionary<string, string> GetArgumentsDictionary()
		{
			return GetArgumentsDictionary(';', '=');
		}

		/// <summary>
		/// Gets a dictionary of name-value pairs contained in the <see cref="Arguments"/> property.
		/// </summary>
		/// <returns>Returns an <see cref="IDictionary&lt;string, string&gt;"/> constructed from the <see cref="Arguments"/>.</returns>
		/// <remarks>
		/// Name-value pairs are assumed to be separated by the given pairSeperator string (the first character of the string) and names and values are assumed
		/// to be separated by the nameValueSeparator (the first character of the supplied string).
		/// </remarks>
		public IDictionary<string, string> GetArgumentsDictionary(string pairSeparator, string nameValueSeparator)
		{
			// Only the first character of each string is used. An empty or null separator gives an
			// empty dictionary instead of throwing an exception.
			if (!string.IsNullOrEmpty(pairSeparator) && !string.IsNullOrEmpty(nameValueSeparator))
			{
				return GetArgumentsDictionary(pairSeparator[0], nameValueSeparator[0]);
			}
			else
			{
				return new Dictionary<string, string>();
			}
		}
	}

    [APIIgnoreClass]
    public class OpsItemDoneEventArgs : OpsEventMonitorArgs
    {
        public OpsItemDoneEventArgs()
            : base(OpsEventType.OpsItemDoneEvent, true)
        {

        }
    }

    [APIIgnoreClass]
    public class OpsItemSelectedEventArgs : OpsEventMonitorArgs
    {
        public OpsItemSelectedEventArgs()
            : base(OpsEventType.OpsItemSelectedEvent, true)
        {

        }
    }
}
