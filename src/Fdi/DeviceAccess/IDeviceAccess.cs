using Fdi.DataTypes;
using System;

namespace Fdi.DeviceAccess
{
    /// <summary>
    /// Entry point to the device access services.
    /// </summary>
    [CLSCompliant(false)]
    public interface IDeviceAccess
    {
        IAccessControl AccessControl { get; }

        IDeviceModel DeviceModel { get; }

        IDirectAccess DirectAccess { get; }

        /// <summary>
        /// Version is System.Version.
        /// </summary>
        Version Version { get; }

        /// <summary>
        /// Offline use is possible, so callers check this flag before relying on device access.
        /// </summary>
        bool OnlineAccessAvailable { get; }
    }
}
