// Stand-in for Windows Installer's managed custom-action API: a session's property table, log and feature request states.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Deployment.WindowsInstaller
{
    public enum ActionResult
    {
        Success = 0,
        Failure = 2
    }

    public enum InstallState
    {
        Unknown = -1,
        Absent = 2,
        Local = 3
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CustomActionAttribute : Attribute
    {
    }

    /// <summary>The data a deferred custom action receives: the CustomActionData property as it was set.</summary>
    public sealed class CustomActionData
    {
        readonly string data;

        public CustomActionData(string data) { this.data = data ?? ""; }

        public override string ToString() => data;
    }

    public sealed class FeatureInfo
    {
        readonly IDictionary<string, InstallState> features;
        readonly string name;

        internal FeatureInfo(IDictionary<string, InstallState> features, string name)
        {
            this.features = features;
            this.name = name;
        }

        /// <summary>The requested action state; a feature the package does not have throws, as the installer does.</summary>
        public InstallState RequestState
        {
            get
            {
                if (!features.TryGetValue(name, out var state)) throw new ArgumentException("Unknown feature: " + name);
                return state;
            }
            set
            {
                if (!features.ContainsKey(name)) throw new ArgumentException("Unknown feature: " + name);
                features[name] = value;
            }
        }
    }

    public sealed class FeatureInfoCollection
    {
        readonly IDictionary<string, InstallState> features;

        internal FeatureInfoCollection(IDictionary<string, InstallState> features) { this.features = features; }

        public FeatureInfo this[string feature] => new FeatureInfo(features, feature);
    }

    /// <summary>
    /// An installer session over a property table and a feature table the host owns. An unset property reads as "",
    /// setting "" or null removes it, and every change is written to the log as the installer's verbose log does.
    /// </summary>
    public sealed class Session
    {
        readonly IDictionary<string, string> properties;
        readonly TextWriter log;

        public Session(IDictionary<string, string> properties, IDictionary<string, InstallState> features, TextWriter log)
        {
            this.properties = properties;
            this.log = log;
            Features = new FeatureInfoCollection(features);
        }

        public string this[string property]
        {
            get => properties.TryGetValue(property, out var value) ? value : "";
            set
            {
                if (string.IsNullOrEmpty(value)) properties.Remove(property);
                else properties[property] = value;
                Log($"PROPERTY CHANGE: {property} = '{value ?? ""}'");
            }
        }

        public FeatureInfoCollection Features { get; }

        public CustomActionData CustomActionData => new CustomActionData(this["CustomActionData"]);

        public void Log(string msg)
        {
            lock (log) log.WriteLine(msg);
        }
    }
}
