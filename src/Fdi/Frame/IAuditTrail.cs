using Fdi.DataTypes;

namespace Fdi.Frame
{
    /// <summary>
    /// Functions to pass audit trail notifications to the calling application.
    /// </summary>
    public interface IAuditTrail
    {
        /// <summary>
        /// Several notifications share one description, and the flag marks online or offline
        /// origin.
        /// </summary>
        void Notify(FdiList<Fdi.Frame.AuditTrail.AuditTrailNotification> auditTrailNotifications, string description, bool isOnlineNotification);
    }
}
