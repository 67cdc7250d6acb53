/*
 * Execute ignores its parameter, writes one info line to the log, then calls RevertEdits on the
 * EditContextManager that the constructor handed to EditContextCommand.
 */
using System.Windows.Threading;
using uDTM.Common;
using uFDI.Infrastructure.ViewDataModel;

namespace TelsaTra.Ui.ViewModel.Commands
{
    /// <summary>
    /// Discards the pending edits of the edit context.
    /// </summary>
    public class RevertCommand : EditContextCommand
    {
        public RevertCommand(Dispatcher dispatcher, EditContextManager editContextManager, ILogger log)
            : base(dispatcher, editContextManager, log)
        {
        }

        public override void Execute(object parameter)
        {
            _Log.Info("RevertCommand::Execute: reverting the pending edits");
            // The command keeps no state of its own, so repeated calls simply reach the same
            // manager again.
            _EditContextManager.RevertEdits();
        }
    }
}
