/*
 * Builds an "about" panel that shows device and package details inside a device UI host. The
 * constructor picks a localized string table from the language ID in DtmInfo, then reads and
 * deserializes the package instance info from the connector. It then merges a theme, makes the
 * control its own DataContext, finds the device picture, calls InitializeComponent and finally
 * fills the named elements through OnLoadDeviceDetail. That order matters: the theme is merged
 * before the markup loads, and the named elements exist only after InitializeComponent. The Close
 * event is raised from the cancel handler, and Dispose drops the held references.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using TelsaTra.Ui.ViewModel;
using uDTM.Common;
using uDTM.Core2;
using uDTMBase.Common;
using uFdiDtm.Common.Utility;
using uFdiDtm.DeviceUI;
using uFdiDtm.DeviceUI.ViewModel;

namespace TelsaTra.Ui.View
{
    /// <summary>
    /// Interaction logic for AboutView.xaml
    /// </summary>
    public partial class AboutView : UserControl, IDeviceUIView, INotifyPropertyChanged
    {
        #region Private Members

        /// <summary>
        /// View model holding the device name, description, icons and license type; created in
        /// OnLoadDeviceDetail and cleared in Dispose(bool).
        /// </summary>
        private DeviceIdentificationHeaderViewModel _IdentificationHeader;
        protected IUDtmUIConnector2 _UDTMUIConnector;
        private string _ManufacturerLogo;
        private string _DeviceLogo;
        /// <summary>
        /// Full path of Device.png or Device.jpg in the package resources; stays null when neither
        /// file exists.
        /// </summary>
        private string _DeviceInfoIcon;
        /// <summary>
        /// Disposed and cleared by Dispose(bool) when set.
        /// </summary>
        private UiDmsHandler _UiDmsHandler;
        private readonly string _CloseText;
        /// <summary>
        /// Localized string table chosen in the constructor and read by both the constructor and
        /// OnLoadDeviceDetail.
        /// </summary>
        private ResourceManager _Resources;
        private string _IdentificationDeviceName;
        private string _IdentificationDescription;
        #endregion

        #region Public Properties

        /// <summary>
        /// Unlike IdentificationDeviceName, this setter raises no PropertyChanged notification.
        /// </summary>
        public DeviceIdentificationHeaderViewModel IdentificationHeader
        {
            get { return _IdentificationHeader; }
            set
            {
                _IdentificationHeader = value;
            }
        }

        /// <summary>
        /// Set by the constructor before InitializeComponent, and raises no change notification.
        /// </summary>
        public string DeviceInfoIcon
        {
            get { return _DeviceInfoIcon; }
            set
            {
                _DeviceInfoIcon = value;
            }
        }

        /// <summary>
        /// Read-only; holds the localized "Res_Close" text fixed at construction.
        /// </summary>
        public string CloseText
        {
            get { return _CloseText; }
        }
        /// <summary>
        /// Gets or sets the device name.
        /// </summary>
        /// <value>The name of the device.</value>
        public string IdentificationDeviceName
        {
            get { return _IdentificationDeviceName; }
            set
            {
                _IdentificationDeviceName = value;
                // Notifies bindings; OnLoadDeviceDetail fills it with the localized label for
                // Res_Device_Name, not the device's own name.
                OnPropertyChanged("IdentificationDeviceName");
            }
        }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string IdentificationDescription
        {
            get { return _IdentificationDescription; }
            set
            {
                _IdentificationDescription = value;
                // Also filled with a localized label, the Res_Description text.
                OnPropertyChanged("IdentificationDescription");
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached; with none it does
        /// nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Occurs when [close].
        /// </summary>
        public event CloseEventDelegate Close
        {
            // Subscriptions go to _OnClose, which OnCancel invokes and Dispose(bool) clears.
            add { this._OnClose += value; }
            remove { this._OnClose -= value; }
        }

        #endregion

        #region Private Members
        private string _InvokeId = string.Empty;
        private ILogger _Log;
        private DtmInfo _DtmInfo;
        private CloseEventDelegate _OnClose;
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AboutView" /> class.
        /// </summary>
        public AboutView(ILogger log, DtmInfo dtmInfo, IUDtmUIConnector2 dtmUIConnector)
        {
            // The language ID is used as a culture identifier. This runs before the try block, so
            // an exception here leaves the constructor.
            _Resources = GetResourceManger(CultureInfo.GetCultureInfo((int)dtmInfo.LanguageID));
            // The close text is read before any early return, so CloseText has a value even when
            // the view is not fully built.
            _CloseText = _Resources.GetString("Res_Close");
            _DtmInfo = dtmInfo;
            _Log = log;
            string packageInfo = dtmUIConnector.GetPackageInstanceInfo();
            // On empty package info the constructor logs and returns before the theme, DataContext
            // and InitializeComponent steps, so the control gets none of its markup content.
            if (string.IsNullOrEmpty(packageInfo) && this._Log != null)
            {
                this._Log.Error(@"DeviceUiHost::BeginLoadDeviceUI:" + "Failed to initialize the view, PackageInstanceInfo is null or invalid");
                return;
            }

            uFdiDtm.Common.PackageInfo info = DataContractSerializer<uFdiDtm.Common.PackageInfo>.Deserialize(packageInfo);
            if (info == null && this._Log != null)
            {
                this._Log.Error(@"DeviceUiHost::BeginLoadDeviceUI:" + "Failed to initialize the view, unbale to deserialize PackageInstanceInfo");
                return;
            }
            // Every step from the theme load to OnLoadDeviceDetail sits in this block; an
            // exception logs its message and leaves the control partly built.
            try
            {
                string[] themeFiles;
                string themeFilePath = string.Empty;
                // Themes are looked up in a "Theme" folder beside the executing assembly.
                string assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (Directory.Exists(Path.Combine(assemblyPath, @"Theme")))
                {
                    themeFiles = Directory.GetFiles(Path.Combine(assemblyPath, @"Theme\"));
                    if (themeFiles.Count() != 0)
                    {
                        // Only the first file whose extension equals ".xaml" exactly is merged.
                        // For a folder holding "a.txt" and "b.xaml", b.xaml is used. If the folder
                        // has files but none end in ".xaml", nothing is merged and the existing
                        // resources stay.
                        themeFilePath = themeFiles.Where(file => Path.GetExtension(file).Equals(".xaml")).FirstOrDefault();
                        if (!string.IsNullOrEmpty(themeFilePath))
                        {
                            this.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(themeFilePath, UriKind.Absolute) });
                        }

                    }
                    else
                    {
                        // An empty Theme folder clears the local resources and merges the built-in
                        // standard theme from the assembly.
                        this.Resources.Clear();
                        this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri("pack://application:,,,/TelsaTra.Ui;Component/Theme/StandardTheme.xaml") });
                    }
                }
                else
                {
                    // With no Theme folder at all, the same built-in fallback applies.
                    this.Resources.Clear();
                    this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri("pack://application:,,,/TelsaTra.Ui;Component/Theme/StandardTheme.xaml") });
                }
                // Set before InitializeComponent so that bindings in the markup resolve against
                // this control's own properties.
                this.DataContext = this;

                // Each package keeps its resources under a subfolder named by
                // CatalogItem.PackageId. A PNG is preferred over a JPG, and nothing is set when
                // CatalogItem is null.
                string destDir = Path.Combine(_DtmInfo.AppDataPath, "Package");
                // device.png
                if (info.CatalogItem != null && File.Exists(Path.Combine(destDir, info.CatalogItem.PackageId + "\\\\Resources\\\\Device.png")))
                {
                    DeviceInfoIcon = Path.Combine(destDir, info.CatalogItem.PackageId + "\\\\Resources\\\\Device.png");
                }
                else if (info.CatalogItem != null && File.Exists(Path.Combine(destDir, info.CatalogItem.PackageId + "\\\\Resources\\\\Device.jpg")))
                {
                    DeviceInfoIcon = Path.Combine(destDir, info.CatalogItem.PackageId + "\\\\Resources\\\\Device.jpg");
                }

                // OnLoadDeviceDetail must follow InitializeComponent because it writes to elements
                // that the markup creates.
                this.InitializeComponent();
                this.OnLoadDeviceDetail(dtmInfo, info);
            }
            catch (Exception ex)
            {
                this._Log.Exception($"AboutView::Error in loading Theme File: {ex.Message} ", ex);
            }

        }

        /// <summary>
        /// Maps an exact culture name to an embedded string table. Only eight names match, so any
        /// other name, for example "en-GB" or "de-AT", falls back to the English table.
        /// </summary>
        private ResourceManager GetResourceManger(CultureInfo culture)
        {
            if (culture.Name == "en-US")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-EN", typeof(AboutView).Assembly);
            }
            else if (culture.Name == "ru-RU")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-RU", typeof(AboutView).Assembly);
            }
            else if (culture.Name == "zh-CN")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-ZH", typeof(AboutView).Assembly);
            }
            else if (culture.Name == "fr-FR")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-FR", typeof(AboutView).Assembly);
            }
            else if (culture.Name == "de-DE")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-DE", typeof(AboutView).Assembly);
            }
            else if (culture.Name == "es-ES")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-ES", typeof(AboutView).Assembly);
            }
            else if (culture.Name == "it-IT")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-IT", typeof(AboutView).Assembly);
            }
            else if (culture.Name == "ja-JP")
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-JA", typeof(AboutView).Assembly);
            }
            else
            {
                return new ResourceManager("TelsaTra.Ui.Resources.Strings.Resources-EN", typeof(AboutView).Assembly);
            }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// First fills the static labels from the localized table, then the values from dtmInfo,
        /// then the identification header, its icons and the trial-license banner.
        /// </summary>
        private void OnLoadDeviceDetail(DtmInfo dtmInfo, uFdiDtm.Common.PackageInfo packageInfo)
        {
            grp_DTMInformation.Header = _Resources.GetString("Res_DTM_Information");
            grp_DeviceInformation.Header = _Resources.GetString("Res_Device_Information");
            txt_Vendor.Text = _Resources.GetString("Res_Vendor");
            txt_DtmVersion.Text = _Resources.GetString("Res_DTM_Version");
            txt_Date.Text = _Resources.GetString("Res_Date");
            txt_FDTVersion.Text = _Resources.GetString("Res_FDT_Version");

            txt_DeviceName.Text = _Resources.GetString("Res_Device_Name");
            tb_Version.Text = _Resources.GetString("Res_Version");
            // The DTM group reuses the Res_Vendor and Res_Date keys that the device group uses.
            txt_DtmVendor.Text = _Resources.GetString("Res_Vendor");
            txt_DtmDate.Text = _Resources.GetString("Res_Date");
            IdentificationDeviceName = _Resources.GetString("Res_Device_Name");
            IdentificationDescription = _Resources.GetString("Res_Description");

            tb_DeviceName.Text = dtmInfo.Name;
            tb_Vendor.Text = dtmInfo.VendorName;
            // Dates use a fixed year-month-day pattern, whatever language was selected.
            tb_Date.Text = dtmInfo.Date.ToString("yyyy-MM-dd");
            tb_DeviceVersion.Text = dtmInfo.Version.ToString();
            tb_DtmVendorName.Text = dtmInfo.VendorName;
            tb_DtmDate.Text = dtmInfo.Date.ToString("yyyy-MM-dd");
            // The DTM and FDT version texts are fixed literals, not values taken from dtmInfo.
            tb_DtmVersion.Text = "1.0.2";
            tb_FdtVersion.Text = "1.2";

            if (dtmInfo != null)
            {
                this.IdentificationHeader = new DeviceIdentificationHeaderViewModel()
                {
                    DeviceName = dtmInfo.Name,
                    Description = dtmInfo.Descriptor
                };

                // The trailing separator is needed because the format strings below join
                // packagePath and the PackageId directly.
                String packagePath = Path.Combine(_DtmInfo.AppDataPath, "Package\\");
                // The device icon is taken only from Device.ico, with no fallback format.
                if (packageInfo.CatalogItem != null && File.Exists(string.Format("{0}{1}\\Resources\\Device.ico", packagePath, packageInfo.CatalogItem.PackageId)))
                {
                    this.IdentificationHeader.DeviceIcon = string.Format("{0}{1}\\Resources\\Device.ico", packagePath, packageInfo.CatalogItem.PackageId);
                }
                // Manufacturer.png is preferred, and Manufacturer.jpg is tried only when no PNG
                // exists.
                if (packageInfo.CatalogItem != null && File.Exists(string.Format("{0}{1}\\Resources\\Manufacturer.png", packagePath, packageInfo.CatalogItem.PackageId)))
                {
                    this.IdentificationHeader.ManufactureIcon = string.Format("{0}{1}\\Resources\\Manufacturer.png", packagePath, packageInfo.CatalogItem.PackageId);
                }
                else if (packageInfo.CatalogItem != null && File.Exists(string.Format("{0}{1}\\Resources\\Manufacturer.jpg", packagePath, packageInfo.CatalogItem.PackageId)))
                {
                    this.IdentificationHeader.ManufactureIcon = string.Format("{0}{1}\\Resources\\Manufacturer.jpg", packagePath, packageInfo.CatalogItem.PackageId);
                }
                if (packageInfo != null && packageInfo.InstanceInfo != null)
                {
                    this.IdentificationHeader.LicenseType = packageInfo.InstanceInfo.LicenseType;
                }
                // The trial banner is shown when the license is unknown (no package or instance
                // info) or is Trial; otherwise it keeps the visibility set in the markup.
                if (packageInfo == null || packageInfo.InstanceInfo == null || packageInfo.InstanceInfo.LicenseType == uFdiDtm.Common.LicenseType.Trial)
                {
                    this.TrailLicenseStack.Visibility = System.Windows.Visibility.Visible;
                }
            }
            this._Log.Info("AboutView (-) OnLoadDeviceDetail");
        }
            #endregion

            #region IDeviceUIView Members

        /// <summary>
        /// Does no work and always reports success.
        /// </summary>
        public bool Initialize()
        {
            // Initialize things that are not dependant on tool or instance info
            return true;
        }

        /// <summary>
        /// The online state has no effect on this view.
        /// </summary>
        public void OnOnlineStateChanged(bool state)
        {
        }

        /// <summary>
        /// Nothing is reloaded, because all content is set once during construction.
        /// </summary>
        public void Refresh() { }


        /// <summary>
        /// Always returns true, so it never blocks the host from releasing the view.
        /// </summary>
        public bool PrepareToRelease()
        { return true; }

        #endregion

        #region IDisposable Members


        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup, then tells the garbage collector not to finalize this
            // object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Releases only when called with true. It clears the image source, disposes the handler
        /// and drops references to host objects; once _OnClose is cleared, a later OnCancel does
        /// nothing.
        /// </summary>
        protected void Dispose(bool isDisposable)
        {
            if (isDisposable)
            {
                if (this.Img_Device != null)
                {
                    if (this.Img_Device.Source != null)
                    {
                        this.Img_Device.Source = null;
                    }
                    this.Img_Device = null;
                }
                // Call inner implementation
                // to dispose managed resources.
                if (this._UiDmsHandler != null)
                {
                    this._UiDmsHandler.Dispose();
                    this._UiDmsHandler = null;
                }
                // Release references.
                this._IdentificationHeader = null;
                this._UDTMUIConnector = null;
                this._DtmInfo = null;
                this._OnClose = null;
                this._Log = null;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Raises Close to its subscribers; with none attached it simply returns.
        /// </summary>
        private void OnCancel(object sender, RoutedEventArgs e)
        {
            if (this._OnClose != null)
            {
                this._OnClose();
            }
        }
        #endregion
    }
}
