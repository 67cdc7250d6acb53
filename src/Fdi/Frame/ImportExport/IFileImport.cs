using System;

namespace Fdi.Frame.ImportExport
{
    /// <summary>
    /// Functions to import data from a file chosen in the calling application.
    /// </summary>
    public interface IFileImport
    {
        /// <summary>
        /// The file handle comes from InitImportResponse.
        /// </summary>
        IAsyncResult BeginInitImport(string suggestedFileName, string filter, int suggestedFilterIndex, AsyncCallback callback, object asyncState);

        InitImportResponse EndInitImport(IAsyncResult asyncResult);

        /// <summary>
        /// maxLength caps one read; repeat the call to read further data.
        /// </summary>
        IAsyncResult BeginReadImport(uint fileHandle, int maxLength, AsyncCallback callback, object asyncState);

        byte[] EndReadImport(IAsyncResult asyncResult);

        IAsyncResult BeginFinishImport(uint fileHandle, AsyncCallback callback, object asyncState);

        void EndFinishImport(IAsyncResult asyncResult);
    }
}
