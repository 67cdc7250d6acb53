using System;
using System.Windows.Input;
using System.Windows.Threading;
using uDTM.Common;
using uFDI.Infrastructure.ViewDataModel;

namespace TelsaTra.Ui.ViewModel.Commands
{
    /// <summary>
    /// A command on the pending edits of the edit context: it can execute only while edits are
    /// pending, and tells its bindings on the dispatcher when the edit context changes.
    /// </summary>
    public abstract class EditContextCommand : ICommand, IDisposable
    {
        private readonly Dispatcher _Dispatcher;
        protected EditContextManager _EditContextManager;
        protected ILogger _Log;

        public event EventHandler CanExecuteChanged;

        protected EditContextCommand(Dispatcher dispatcher, EditContextManager editContextManager, ILogger log)
        {
            _Dispatcher = dispatcher;
            _EditContextManager = editContextManager;
            _Log = log;
            _EditContextManager.Changed += OnEditContextChanged;
        }

        public bool CanExecute(object parameter)
        {
            return _EditContextManager != null && _EditContextManager.HasPendingEdits;
        }

        public abstract void Execute(object parameter);

        private void OnEditContextChanged(object sender, EventArgs e)
        {
            _Dispatcher.BeginInvoke(new Action(() => CanExecuteChanged?.Invoke(this, EventArgs.Empty)));
        }

        public void Dispose()
        {
            if (_EditContextManager != null)
            {
                _EditContextManager.Changed -= OnEditContextChanged;
                _EditContextManager = null;
            }
        }
    }
}
