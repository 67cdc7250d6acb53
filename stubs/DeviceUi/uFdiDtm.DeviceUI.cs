// Stand-in for the device UI framework's views, view models and edit context: only what this DTM calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows;
using System.Windows.Threading;
using uDTM.Common;
using uDTMBase.Common;
using uFdiDtm.Common;
using uFdiDtm.DataContracts;
using uFDI.Infrastructure.ViewDataModel;

namespace uFdiDtm.DeviceUI
{
    public delegate void CloseEventDelegate();

    public interface IDeviceUIView : IDisposable
    {
        event CloseEventDelegate Close;

        bool Initialize();

        void OnOnlineStateChanged(bool state);

        void Refresh();

        bool PrepareToRelease();
    }

    /// <summary>
    /// Shows the DTM's dialogs for the frame.
    /// </summary>
    public interface IUiDmsHandler
    {
        MessageBoxResult ShowUserDialog(string title, string text, MessageBoxImage icon, MessageBoxButton buttons);
    }

    public class UiDmsHandler : IUiDmsHandler, IDisposable
    {
        public MessageBoxResult ShowUserDialog(string title, string text, MessageBoxImage icon, MessageBoxButton buttons) =>
            MessageBox.Show(text, title, buttons, icon);

        public void Dispose()
        {
        }
    }
}

namespace uFdiDtm.DeviceUI.ViewModel
{
    public abstract class DeviceUiHostViewModelBase : INotifyPropertyChanged, IDisposable
    {
        protected IUiDmsHandler _UiDmsHandler;
        protected PackageInfo _PackageInfo;
        protected Dispatcher _Dispatcher;
        protected ILogger _Log;
        protected string _PackagePath;
        protected EditContextManager _EditContextManager;

        public event PropertyChangedEventHandler PropertyChanged;

        protected DeviceUiHostViewModelBase(IUiDmsHandler uiDmsHandler, PackageInfo packageInfo, Dispatcher dispatcher, List<EntryPoint> rootMenuList, ILogger log)
        {
            _UiDmsHandler = uiDmsHandler;
            _PackageInfo = packageInfo;
            _Dispatcher = dispatcher;
            _Log = log;
        }

        public EditContextManager EditContextManager => _EditContextManager;

        public void Initialize(int languageId)
        {
            _EditContextManager = new EditContextManager();
        }

        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public virtual MessageBoxResult ShowMessageBox(string title, string messageBoxText, MessageBoxImage icon, MessageBoxButton buttons) =>
            MessageBox.Show(messageBoxText, title, buttons, icon);

        public void Dispose()
        {
            OnDispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void OnDispose(bool isDisposable)
        {
            _EditContextManager = null;
        }
    }

    public class DeviceIdentificationHeaderViewModel
    {
        public string DeviceName { get; set; }

        public string Description { get; set; }

        public string Vendor { get; set; }

        public string Version { get; set; }

        public LicenseType LicenseType { get; set; }

        public string DeviceIcon { get; set; }

        public string ManufactureIcon { get; set; }
    }

    /// <summary>
    /// The frame's status bar; nothing of it shows here.
    /// </summary>
    public class FdtStatusBarViewModel : IDisposable
    {
        public FdtStatusBarViewModel(DtmInfo dtmInfo, ResourceManager resources, Dispatcher dispatcher, EditContextManager editContextManager)
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace uFDI.Infrastructure.ViewDataModel
{
    /// <summary>
    /// The pending edits of the UI. The framework's edit views record them; none runs here, so
    /// applying or reverting only ends the pending state and tells the listeners.
    /// </summary>
    public class EditContextManager
    {
        public event EventHandler Changed;

        public bool HasPendingEdits { get; private set; }

        public void ApplyEdits() => EndPendingEdits();

        public void RevertEdits() => EndPendingEdits();

        private void EndPendingEdits()
        {
            HasPendingEdits = false;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
