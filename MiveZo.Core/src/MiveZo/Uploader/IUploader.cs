using System.Threading.Tasks;

namespace MiveZo.Uploader
{
    /// <summary>
    /// The uploader queues files and sends them from a background loop that Start runs.
    /// </summary>
    public interface IUploader
    {
        Task Start();
        /// <summary>
        /// Adds a file to the VenueAdapter queue to be processed/uploaded
        /// </summary>
       bool UploadFile(string fileName);
    }
}
