namespace MiveZo.Core.Models
{
    /// <summary>
    /// What the old-log cleanup removes: files of the given type whose names start with fileName
    /// in path, older than dayLimit days.
    /// </summary>
    public class LogOptions
    {
        public string path;
        public string type;
        public string fileName;
        public int dayLimit;

        public LogOptions(string path, string type, string fileName, int dayLimit)
        {
            this.path = path;
            this.type = type;
            this.fileName = fileName;
            this.dayLimit = dayLimit;
        }
    }
}
