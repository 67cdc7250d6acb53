/*
 * Hosts a device UI and prepares its display state. The constructor picks a localized string table
 * from the DTM's language ID, reads button captions and header labels from it, and fills a device
 * identification header from package catalog data. It then looks for icon files under the package
 * folder, calls the inherited Initialize and builds the status bar view model. Apply and revert
 * commands are created on first read and share the inherited dispatcher, edit context manager and
 * log. Message boxes go through the UI DMS handler, and OnDispose releases the commands and the
 * status bar before handing off to the base class.
 */
using TelsaTra.Ui.ViewModel.Commands;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using uDTM.Common;
using uDTMBase.Common;
using uFdiDtm.Common;
using uFdiDtm.DataContracts;
using uFdiDtm.DataContracts.PackageInstanceManagement;
using uFdiDtm.DeviceUI;
using uFDI.Infrastructure.ViewDataModel;
using uFdiDtm.DeviceUI.ViewModel;

namespace TelsaTra.Ui.ViewModel
{
    //PRQA S 3218 EOF
    public class DeviceUiHostViewModel : DeviceUiHostViewModelBase
    {
        /// <summary>
        /// The apply and revert commands stay null until ApplyCommnad or RevertCommnad is first
        /// read, so OnDispose disposes only the ones that were actually created.
        /// </summary>
        private ICommand _ApplyCommand = null;
        private ICommand _RevertCommand = null;
        /// <summary>
        /// Holds the DTM info after construction; its language ID and app data path are used again
        /// after the header is built.
        /// </summary>
        private DtmInfo _DtmInfo;
        /// <summary>
        /// Pinned and unpinned are stored as separate flags that default to a pinned state; neither
        /// setter changes the other flag.
        /// </summary>
        private bool _IsNavigationPinned = true;
        private bool _IsNavigationUnpinned = false;
        private string _MenuName = string.Empty;
        /// <summary>
        /// These four captions are read once in the constructor from the chosen resource table and
        /// never change, so their getters raise no change notification.
        /// </summary>
        private readonly string _RevertText; //PRQA S 3213, 1541 EOF
        private readonly string _ApplyText; //PRQA S 3213, 1541 EOF
        private readonly string _CancelText; //PRQA S 3213, 1541 EOF
        private readonly string _CloseText; //PRQA S 3213, 1541 EOF
        /// <summary>
        /// The string table chosen by GetResourceManger; it is also handed to the status bar view
        /// model.
        /// </summary>
        private ResourceManager _Resources;
        private string _IdentificationDeviceName;
        private string _IdentificationDescription;
        private DeviceIdentificationHeaderViewModel _IdentificationHeader;
        private FdtStatusBarViewModel _FdtStatusBarViewModel;

        public DeviceIdentificationHeaderViewModel IdentificationHeader
        {
            get
            {
                return _IdentificationHeader;
            }

            set
            {
                _IdentificationHeader = value;
                OnPropertyChanged("IdentificationHeader");
            }
        }

        public FdtStatusBarViewModel FdtStatusBarViewModel
        {
            get
            {
                return _FdtStatusBarViewModel;
            }

            set
            {
                _FdtStatusBarViewModel = value;
                OnPropertyChanged("FdtStatusBarViewModel");
            }
        }

        public bool IsNavigationPinned
        {
            get
            {
                return _IsNavigationPinned;
            }

            set
            {
                _IsNavigationPinned = value;
                OnPropertyChanged("IsNavigationPinned");
            }
        }

        public bool IsNavigationUnpinned
        {
            get
            {
                return _IsNavigationUnpinned;
            }

            set
            {
                _IsNavigationUnpinned = value;
                OnPropertyChanged("IsNavigationUnpinned");
            }
        }

        public string MenuName
        {
            get
            {
                return _MenuName;
            }

            set
            {
                _MenuName = value;
                OnPropertyChanged("MenuName");
            }
        }

        public string RevertText
        {
            get { return _RevertText; } //PRQA S 1541 EOF
        }

        public string ApplyText
        {
            get { return _ApplyText; } //PRQA S 1541 EOF
        }

        public string CancelText
        {
            get { return _CancelText; } //PRQA S 1541 EOF
        }

        public string CloseText
        {
            get { return _CloseText; } //PRQA S 1541 EOF
        }

        public string IdentificationDeviceName
        {
            get
            {
                return _IdentificationDeviceName;
            }

            set
            {
                _IdentificationDeviceName = value;
                OnPropertyChanged("IdentificationDeviceName");
            }
        }

        public string IdentificationDescription
        {
            get
            {
                return _IdentificationDescription;
            }

            set
            {
                _IdentificationDescription = value;
                OnPropertyChanged("IdentificationDescription");
            }
        }

        public DeviceUiHostViewModel(IUiDmsHandler uiDmsHandler, PackageInfo packageInfo, DtmInfo dtmInfo, Dispatcher dispatcher, List<EntryPoint> rootMenuList, ILogger log)
            : base(uiDmsHandler, packageInfo, dispatcher, rootMenuList, log)
        {
            _DtmInfo = dtmInfo;
            // The language ID is treated as a culture identifier, for example 1049 gives ru-RU and
            // so the Resources-RU table; GetCultureInfo throws for an identifier it does not know.
            _Resources = GetResourceManger(CultureInfo.GetCultureInfo((int)dtmInfo.LanguageID));
            _ApplyText = _Resources.GetString("Res_Apply");
            _CloseText = _Resources.GetString("Res_Close");
            _RevertText = _Resources.GetString("Res_Revert");
            _CancelText = _Resources.GetString("Res_Cancel");
            // These two labels are written to their fields directly, so no change notification
            // fires during construction, while MenuName goes through its setter.
            _IdentificationDescription = _Resources.GetString("Res_Description");
            _IdentificationDeviceName = _Resources.GetString("Res_Device_Name");
            MenuName = _Resources.GetString("Res_Navigation_Menu");
            // Each catalog-based header field falls back to empty text when the package info or
            // its catalog item is null, and the license type falls back to the value 0 cast to
            // LicenseType. Description comes straight from the DTM info.
            IdentificationHeader = new DeviceIdentificationHeaderViewModel()
            {
                DeviceName = _PackageInfo == null ? string.Empty : _PackageInfo.CatalogItem == null ? string.Empty : _PackageInfo.CatalogItem.GetDeviceName(),
                Description = dtmInfo.Descriptor,
                Vendor = _PackageInfo == null ? string.Empty : _PackageInfo.CatalogItem == null ? string.Empty : _PackageInfo.CatalogItem.ManufacturerName,
                Version = _PackageInfo == null ? string.Empty : _PackageInfo.CatalogItem == null ? string.Empty : _PackageInfo.CatalogItem.Version,
                LicenseType = (LicenseType)(_PackageInfo == null ? 0 : _PackageInfo.InstanceInfo == null ? 0 : (int)_PackageInfo.InstanceInfo.LicenseType)
            };
            // The trailing backslash lets the icon paths below append the package ID directly; for
            // example, "C:\Data" becomes "C:\Data\Package\", and the device icon is then looked up
            // at "C:\Data\Package\<PackageId>\Resources\Device.ico".
            _PackagePath = Path.Combine(_DtmInfo.AppDataPath, "Package\\");

            // Only a file that exists is assigned, so a package without a Device.ico leaves the
            // header icon unset rather than pointing at a missing file. Without a catalog item
            // both icons stay unset, as the header fields above fall back to empty text.
            if (packageInfo?.CatalogItem != null && File.Exists(string.Format("{0}{1}\\Resources\\Device.ico", _PackagePath, packageInfo.CatalogItem.PackageId)))
            {
                IdentificationHeader.DeviceIcon = string.Format("{0}{1}\\Resources\\Device.ico", _PackagePath, packageInfo.CatalogItem.PackageId);
            }

            // A PNG manufacturer image takes precedence over a JPG one. If neither file exists,
            // ManufactureIcon stays unset.
            if (packageInfo?.CatalogItem != null && File.Exists(string.Format("{0}{1}\\Resources\\Manufacturer.png", _PackagePath, packageInfo.CatalogItem.PackageId)))
            {
                IdentificationHeader.ManufactureIcon = string.Format("{0}{1}\\Resources\\Manufacturer.png", _PackagePath, packageInfo.CatalogItem.PackageId);
            }
            else if (packageInfo?.CatalogItem != null && File.Exists(string.Format("{0}{1}\\Resources\\Manufacturer.jpg", _PackagePath, packageInfo.CatalogItem.PackageId)))
            {
                IdentificationHeader.ManufactureIcon = string.Format("{0}{1}\\Resources\\Manufacturer.jpg", _PackagePath, packageInfo.CatalogItem.PackageId);
            }

            // Initialize receives the same language ID that selected the string table. The status
            // bar is built afterwards, from the same DTM info, resource manager, dispatcher and
            // edit context manager.
            Initialize((int)_DtmInfo.LanguageID);
            FdtStatusBarViewModel = new FdtStatusBarViewModel(_DtmInfo, _Resources, _Dispatcher, EditContextManager);
        }

        /// <summary>
        /// Matches the culture name exactly, so only the eight listed region-specific names select
        /// their own table. Any other name falls through to the English table, for example "de-AT",
        /// "en-GB" or the neutral "fr".
        /// </summary>
        private ResourceManager GetResourceManger(CultureInfo culture)
        {
            if (culture.Name == "en-US")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-EN", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "ru-RU")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-RU", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "zh-CN")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-ZH", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "fr-FR")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-FR", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "de-DE")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-DE", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "ja-JP")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-JA", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "es-ES")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-ES", typeof(DeviceUiHostViewModel).Assembly);
            }
            else if (culture.Name == "it-IT")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-IT", typeof(DeviceUiHostViewModel).Assembly);
            }

            //Default
            return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-EN", typeof(DeviceUiHostViewModel).Assembly);
        }

        /// <summary>
        /// Built on the first read and then reused, so every binding sees the same command instance
        /// until OnDispose clears it.
        /// </summary>
        public ICommand RevertCommnad
        {
            get
            {
                if (_RevertCommand == null)
                {
                    _RevertCommand = new RevertCommand(_Dispatcher, _EditContextManager, _Log);
                }

                return _RevertCommand;
            }
        }
        
        
        /// <summary>
        /// Same lazy creation as RevertCommnad, with the same three inherited dependencies.
        /// </summary>
        public ICommand ApplyCommnad
        {
            get
            {
                if (_ApplyCommand == null)
                {
                    _ApplyCommand = new ApplyCommand(_Dispatcher, _EditContextManager, _Log);
                }

                return _ApplyCommand;
            }
        }
                                        
        /// <summary>
        /// Icon and button choice are passed through unchanged, and the caller receives whatever
        /// result the handler's dialog returns.
        /// </summary>
        public override MessageBoxResult ShowMessageBox(string title, string messageBoxText, MessageBoxImage icon, MessageBoxButton buttons)
        {
            return _UiDmsHandler.ShowUserDialog(title, messageBoxText, icon, buttons);
        }

        /// <summary>
        /// Both commands are cast back to their concrete types to reach Dispose. The status bar is
        /// cleared through its property, which raises a change notification with null.
        /// </summary>
        protected override void OnDispose(bool isDisposable)
        {
            if (isDisposable)
            {
                if (_ApplyCommand != null)
                {
                    (_ApplyCommand as ApplyCommand).Dispose();
                    _ApplyCommand = null;
                }

                if (_RevertCommand != null)
                {
                    (_RevertCommand as RevertCommand).Dispose();
                    _RevertCommand = null;
                }

                if (FdtStatusBarViewModel != null)
                {
                    FdtStatusBarViewModel.Dispose();
                    FdtStatusBarViewModel = null;
                }
            }

            // The base class is called whether or not isDisposable is true, after this class has
            // released its own objects.
            base.OnDispose(isDisposable);
        }
    }
}
