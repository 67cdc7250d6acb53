using Fdi.DataTypes;
using System;

namespace Fdi.Dtm.Ui
{

    /// <summary>
    /// Interface to perform UI-related device actions.
    /// </summary>
    public interface IStandardActions
    {
 
        /// <summary>
        /// List of actions to be presented in the UI. 
        /// This method shall be first call after a connection is established, to retrieve the initial set.
        /// Then this property shall be accessed from within the main thread or from within the thread where the event ActionItemSetChanged() was raised.
        /// </summary>
        FdiList<StandardActionItem> ActionItemSet { get; }


        /// <summary>
        /// Invoke the selected action. If the user has selected an action from the list, this function should be called.
        /// </summary>
        /// <param name="action">The action to be performed.</param>
        /// <param name="callback">Function to be called when the function has completed.</param>
        /// <param name="asyncState">A user-defined state object that is passed to the callback function.</param>
        /// <returns>A System.IAsyncResult that references the asynchronous call.</returns>
        IAsyncResult BeginInvokeStandardAction(StandardActionId action, AsyncCallback callback, object asyncState);

        /// <summary>
        /// Finishes a pending asynchronous invokation of an action.
        /// This method blocks until the desired operation has completed.
        /// This call shall be ended before Framework.Application.EndExit() is called for this device.
        /// </summary>
        /// <param name="asyncResult">An System.IAsyncResult that references the pending write.</param>
        void EndInvokeStandardAction(IAsyncResult asyncResult);


        /// <summary>
        /// Event sent when the set of contained actions changed.
        /// </summary>
        event StandardActionsChangedHandler StandardActionItemSetChanged;
    }
}
