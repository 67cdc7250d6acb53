using System;

namespace Fdi.Frame.ImportExport
{
    /// <summary>
    /// Functions to export data to a file chosen in the calling application.
    /// </summary>
    public interface IFileExport
    {
        /// <summary>
        /// The file handle comes from InitExportResponse.
        /// </summary>
        IAsyncResult BeginInitExport(string suggestedFileName, string filter, int suggestedFilterIndex, AsyncCallback callback, object asyncState);

        InitExportResponse EndInitExport(IAsyncResult asyncResult);

        IAsyncResult BeginWriteExport(uint fileHandle, byte[] data, AsyncCallback callback, object asyncState);

        void EndWriteExport(IAsyncResult asyncResult);

        /// <summary>
        /// doSave decides whether the written data is kept.
        /// </summary>
        IAsyncResult BeginFinishExport(uint fileHandle, bool doSave, AsyncCallback callback, object asyncState);

        void EndFinishExport(IAsyncResult asyncResult);
    }
}
