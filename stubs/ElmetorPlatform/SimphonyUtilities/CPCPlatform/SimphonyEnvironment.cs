// Stand-in for the vendor's runtime environment: the platform this process runs on and the folders of the installation (below the program's folder).
using System;
using System.IO;

namespace SimphonyUtilities.CPCPlatform
{
    public enum ETargetPlatform
    {
        None = 0,
    }

    public enum EOsPlatformType
    {
        Windows = 0,
        Linux,
        GP,
        CloudVM,
    }

    public enum EGatewayFolder
    {
        Egateway = 0,
        BEO,
    }

    public class CPCPlatformInfo
    {
        /// <summary>No content targets a particular platform here.</summary>
        public ETargetPlatform TargetPlatform { get { return ETargetPlatform.None; } }

        public EOsPlatformType OsPlatformType
        {
            get { return Environment.OSVersion.Platform == PlatformID.Unix ? EOsPlatformType.Linux : EOsPlatformType.Windows; }
        }
    }

    public class CPCRuntimeInfo
    {
        /// <summary>The folder's path (Egateway is the program's folder, the others sit below it) joined with the file name.</summary>
        public string MapPath(EGatewayFolder folder, string fileName)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            string dir = folder == EGatewayFolder.Egateway ? root : Path.Combine(root, folder.ToString());
            return Path.Combine(dir, fileName ?? string.Empty);
        }

        /// <summary>File name of a path written with either separator.</summary>
        public string GetFileName(string path)
        {
            return Path.GetFileName(path.Replace('\\', Path.DirectorySeparatorChar));
        }

        public string GetFileNameWithoutExtension(string path)
        {
            return Path.GetFileNameWithoutExtension(path.Replace('\\', Path.DirectorySeparatorChar));
        }
    }

    public static class SimphonyEnvironment
    {
        public static readonly CPCPlatformInfo CPCPlatform = new CPCPlatformInfo();
        public static readonly CPCRuntimeInfo CPCRuntime = new CPCRuntimeInfo();
    }
}
