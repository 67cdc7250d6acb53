/*
 * Passes raw string data to a device between an init and an exit call: InitDirectAccess opens with
 * a context, each Transfer sends a string and its End call returns a string, and ExitDirectAccess
 * takes a flag saying whether to invalidate the cache.
 */
using System;

namespace Fdi.DeviceAccess
{
    /// <summary>
    /// Interface for direct transfer of data to the device.
    /// </summary>
    public interface IDirectAccess
    {
        IAsyncResult BeginInitDirectAccess(string context, AsyncCallback callback, object asyncState);

        void EndInitDirectAccess(IAsyncResult asyncResult);

        IAsyncResult BeginTransfer(string sendData, AsyncCallback callback, object asyncState);

        string EndTransfer(IAsyncResult asyncResult);

        IAsyncResult BeginExitDirectAccess(bool invalidateCache, AsyncCallback callback, object asyncState);

        void EndExitDirectAccess(IAsyncResult asyncResult);
    }
}
