using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.Common.Tools
{
    /// <summary>
    /// The helper program that Elmetor.PosCore.Common.Classes.AssemblyInspector starts from the
    /// folder it lives in. With no argument it answers the request in AssemblyInspector.xml, with
    /// "GetSubClassesOfTypes" the requests in AssemblyInspector2.xml, and with "ShowProgressDialog"
    /// it shows a progress window until it is ended. The exit code is an AssemblyInspectorStatus.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // The request files sit beside the helper; the caller starts it in the folder's parent.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                switch (args.Length > 0 ? args[0] : null)
                {
                    case null:
                        return (int)Inspect<AssemblyInspectorInfo>(folder, "AssemblyInspector.xml", info => new List<AssemblyInspectorInfo> { info });

                    case "GetSubClassesOfTypes":
                        return (int)Inspect<List<AssemblyInspectorInfo>>(folder, "AssemblyInspector2.xml", list => list);

                    case "ShowProgressDialog":
                        Application.EnableVisualStyles();
                        Application.Run(new ProgressForm());
                        return (int)AssemblyInspectorStatus.Success;
                }
            }
            catch
            {
            }
            return (int)AssemblyInspectorStatus.Exception;
        }

        /// <summary>
        /// Reads the request file, inspects every assembly not yet done (Status None) and writes the
        /// file back with the results. Entries already checked are written back unchanged.
        /// </summary>
        private static AssemblyInspectorStatus Inspect<T>(string folder, string fileName, Func<T, List<AssemblyInspectorInfo>> requests) where T : class
        {
            string file = Path.Combine(folder, fileName);
            XmlSerializer xser = new XmlSerializer(typeof(T));
            T request = null;

            try
            {
                using (StreamReader reader = new StreamReader(file, System.Text.Encoding.UTF8))
                {
                    request = xser.Deserialize(reader) as T;
                }
            }
            catch
            {
            }
            if (request == null)
            {
                return AssemblyInspectorStatus.DeserializationFailed;
            }

            foreach (AssemblyInspectorInfo info in requests(request))
            {
                if (info != null && info.FileInfo != null)
                {
                    foreach (AssemblyInfo ai in info.FileInfo)
                    {
                        if (ai.Status == AssemblyStatus.None)
                        {
                            InspectAssembly(info, ai, folder);
                        }
                    }
                }
            }

            try
            {
                using (StreamWriter textWriter = new StreamWriter(file, false, System.Text.Encoding.UTF8))
                {
                    xser.Serialize(textWriter, request);
                }
            }
            catch
            {
                return AssemblyInspectorStatus.WriteOutputFailed;
            }
            return AssemblyInspectorStatus.Success;
        }

        /// <summary>
        /// Fills TypeNames with the assembly-qualified names of the assembly's types that implement
        /// one of info's interfaces or derive from one of its types, and sets the status. A file name
        /// may be relative to the folder or a full path.
        /// </summary>
        private static void InspectAssembly(AssemblyInspectorInfo info, AssemblyInfo ai, string folder)
        {
            string path = Path.Combine(folder, ai.FileName);
            if (!File.Exists(path))
            {
                ai.Status = AssemblyStatus.NotFound;
                return;
            }

            Type[] types;
            try
            {
                types = Assembly.LoadFrom(path).GetTypes();
            }
            catch (BadImageFormatException)
            {
                ai.Status = AssemblyStatus.NotAssembly;
                return;
            }
            catch (ReflectionTypeLoadException e)
            {
                // Types whose dependencies are missing are left out
                types = e.Types;
            }

            ai.TypeNames = new List<string>();
            foreach (Type t in types)
            {
                if (t != null && ((info.InterfaceNames != null && info.TestInterfaceName(t)) ||
                    (info.SubClassTypeNames != null && info.TestSubclassName(t))))
                {
                    ai.TypeNames.Add(t.AssemblyQualifiedName);
                }
            }
            ai.Status = AssemblyStatus.Checked;
        }
    }

    /// <summary>
    /// A plain window with a running progress bar; it stays until the process is ended.
    /// </summary>
    class ProgressForm : Form
    {
        public ProgressForm()
        {
            this.Text = "Assembly Inspector";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ClientSize = new System.Drawing.Size(320, 80);

            Label label = new Label { Text = "Please wait...", Left = 12, Top = 12, Width = 296 };
            ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Left = 12, Top = 40, Width = 296, Height = 20 };
            this.Controls.Add(label);
            this.Controls.Add(bar);
        }
    }
}
