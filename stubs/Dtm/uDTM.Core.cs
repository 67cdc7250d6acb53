// Stand-in for the DTM framework's frame, parent and package types: only what this DTM calls.
using System.IO;

namespace uDTM.Core
{
    public class FrameInformation
    {
    }

    public class ParentInformation
    {
    }

    public interface IFdtDtmPackage
    {
        /// <summary>
        /// The named file of the DTM package, null when there is none.
        /// </summary>
        Stream GetFileStream(string name);
    }

    /// <summary>
    /// A DTM package laid out in a folder.
    /// </summary>
    public class FolderDtmPackage : IFdtDtmPackage
    {
        private readonly string _Folder;

        public FolderDtmPackage(string folder)
        {
            _Folder = folder;
        }

        public Stream GetFileStream(string name)
        {
            string path = string.IsNullOrEmpty(name) ? null : Path.Combine(_Folder, name);
            return File.Exists(path) ? File.OpenRead(path) : null;
        }
    }
}
