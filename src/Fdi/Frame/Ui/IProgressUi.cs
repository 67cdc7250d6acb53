using Fdi.DataTypes;
using Fdi.Frame.Ui;
using System;

namespace Fdi.Frame.Ui
{
    /// <summary>
    /// Interface for progress indication and user input for cancellation.
    /// Framework will always call EndProgress() at the end of progress indication, event when Dispose() has been called. Thus starting another progress, e.g. for cleanup, is possible.
    /// If UpdateProgress() does not return a failure, EndProgress() has to be called by Framework.
    /// </summary>
    public interface IProgressUi : IDisposable
    {
        /// <summary>
        /// Request progress update.
        /// Displays the progress to the user and, if AllowCancel is true, may cancel the device action.
        /// </summary>
        /// <param name="progressInfo">Progress information of the device action.</param>
        void UpdateProgress(ProgressInfo progressInfo);

        /// <summary>
        /// Display progress end.
        /// </summary>
        /// <param name="progressInfo">Progress information of the device action.</param>
        void EndProgress(ProgressInfo progressInfo);
    }
}
