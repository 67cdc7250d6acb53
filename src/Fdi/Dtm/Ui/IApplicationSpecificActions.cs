using Fdi.DataTypes;
using System;

namespace Fdi.Dtm.Ui
{
    /// <summary>
    /// Interface to perform DTM/CommTypeDLL-specific actions that are presented in the UI.
    /// </summary>
    public interface IApplicationSpecificActions
    {

        /// <summary>
        /// List of actions to be presented in the UI.
        /// This property shall be accessed from within the main thread or from within the thread where the event ApplicationSpecifcActionItemSetChanged() was raised.
        /// </summary>
        FdiList<ApplicationSpecificActionItem> ApplicationSpecificActionItemSet { get; }


        /// <summary>
        /// Invoke the selected action. If the user has selected an action from the list, this function should be called.
        /// </summary>
        /// <param name="action">The 'id' defined in the ApplicationSpecificActionItem.</param>
        /// <param name="callback">Function to be called when the function has completed.</param>
        /// <param name="asyncState">A user-defined state object that is passed to the callback function.</param>
        /// <returns>A System.IAsyncResult that references the asynchronous call.</returns>
        IAsyncResult BeginInvokeApplicationSpecificAction(int action, AsyncCallback callback, object asyncState);

        /// <summary>
        /// Finishes a pending asynchronous invokation of an action.
        /// This method blocks until the desired operation has completed.
        /// This call shall be ended before Framework.Application.EndExit() is called for this device.
        /// </summary>
        /// <param name="asyncResult">An System.IAsyncResult that references the pending write.</param>
        void EndInvokeApplicationSpecificAction(IAsyncResult asyncResult);

        /// <summary>
        /// Event sent when the set of contained actions changed.
        /// </summary>
        event ApplicationSpecificActionsChangedHandler ApplicationSpecificActionItemSetChanged;
    }
}
