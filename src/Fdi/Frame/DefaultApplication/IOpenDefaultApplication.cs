using System;

namespace Fdi.Frame.DefaultApplication
{
    /// <summary>
    /// Functions to hand data over to the default application for a file type.
    /// </summary>
    public interface IOpenDefaultApplication
    {
        /// <summary>
        /// The returned handle is used by the write and finish calls.
        /// </summary>
        IAsyncResult BeginInitOpenDefaultApplication(string suggestedFileName, AsyncCallback callback, object asyncState);

        uint EndInitOpenDefaultApplication(IAsyncResult asyncResult);

        /// <summary>
        /// Data may be written in several calls using the handle from init.
        /// </summary>
        IAsyncResult BeginWriteOpenDefaultApplication(uint fileHandle, byte[] data, AsyncCallback callback, object asyncState);

        void EndWriteOpenDefaultApplication(IAsyncResult asyncResult);

        /// <summary>
        /// doOpen chooses whether the default application is opened when finished.
        /// </summary>
        IAsyncResult BeginFinishOpenDefaultApplication(uint fileHandle, bool doOpen, AsyncCallback callback, object asyncState);

        void EndFinishOpenDefaultApplication(IAsyncResult asyncResult);
    }
}
