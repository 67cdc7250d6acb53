/*
 * Locks and unlocks a node through Begin/End pairs; each End call takes the IAsyncResult its Begin
 * call returned, and InitLock takes a context string that ExitLock does not.
 */
using Fdi.DataTypes;
using System;

namespace Fdi.DeviceAccess
{
    /// <summary>
    /// Interface to lock and unlock device nodes.
    /// </summary>
    public interface IAccessControl
    {
        IAsyncResult BeginInitLock(NodeSpecifier node, string context, AsyncCallback callback, object asyncState);

        void EndInitLock(IAsyncResult asyncResult);

        IAsyncResult BeginExitLock(NodeSpecifier node, AsyncCallback callback, object asyncState);

        void EndExitLock(IAsyncResult asyncResult);
    }
}
