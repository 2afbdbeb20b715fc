using System.IO;

namespace Shared.Interfaces
{
    public interface IFileService
    {
        /// <summary>
        /// Saves the picture in the folder and returns the saved file's path.
        /// </summary>
        string SavePicture(string fileName, Stream data, string folderName);
    }
}
