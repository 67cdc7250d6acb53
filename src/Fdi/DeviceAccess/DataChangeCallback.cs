/*
 * Receives a batch of change notifications for one subscription.
 */
using Fdi.DataTypes;

namespace Fdi.DeviceAccess
{
    public delegate void DataChangeCallback(SubscriptionId subscriptionId, FdiList<ChangeNotificationData> values);
}
