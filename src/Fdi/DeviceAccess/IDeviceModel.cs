/*
 * Asynchronous browse, read, write and subscription calls on device nodes, each split into a Begin
 * call returning an IAsyncResult and an End call that takes it back to yield the result; browse,
 * read and write can also be cancelled with that IAsyncResult. Subscriptions need a fixed order of
 * calls: EndCreateSubscription yields the SubscriptionId that Subscribe, Unsubscribe and
 * DeleteSubscription take, and changes arrive through the DataChangeCallback given at creation.
 * Unsubscribe names items by MonitoredItemId rather than by the specifiers passed to Subscribe.
 */
using Fdi.DataTypes;
using System;

namespace Fdi.DeviceAccess
{
    /// <summary>
    /// Interface to browse, read, write and subscribe to device nodes.
    /// </summary>
    [CLSCompliant(false)]
    public interface IDeviceModel
    {
        IAsyncResult BeginBrowse(NodeSpecifier nodeToBrowse, AsyncCallback callback, object asyncState);

        void CancelBrowse(IAsyncResult asyncResult);

        FdiList<BrowseResult> EndBrowse(IAsyncResult asyncResult);

        [CLSCompliant(false)]
        IAsyncResult BeginRead(FdiList<ReadSpecifier> attributesToRead, bool returnInnerErrorInfo, uint maxAge, AsyncCallback callback, object asyncState);

        void CancelRead(IAsyncResult asyncResult);

        FdiList<ReadResult> EndRead(IAsyncResult asyncResult);

        IAsyncResult BeginWrite(FdiList<WriteSpecifier> variablesToWrite, bool returnInnerErrorInfo, AsyncCallback callback, object asyncState);

        void CancelWrite(IAsyncResult asyncResult);

        FdiList<WriteResult> EndWrite(IAsyncResult asyncResult);

        [CLSCompliant(false)]
        IAsyncResult BeginCreateSubscription(uint requestedUpdateRate, DataChangeCallback dataChangeCallback, AsyncCallback callback, object asyncState);

        [CLSCompliant(false)]
        SubscriptionId EndCreateSubscription(IAsyncResult asyncResult);

        IAsyncResult BeginSubscribe(SubscriptionId subscriptionId, FdiList<MonitoredItemSpecifier> monitoredItemsToAdd, bool returnInnerErrorInfo, AsyncCallback callback, object asyncState);

        FdiList<SubscribeResult> EndSubscribe(IAsyncResult asyncResult);

        IAsyncResult BeginUnsubscribe(SubscriptionId subscriptionId, FdiList<MonitoredItemId> monitoredItemIds, AsyncCallback callback, object asyncState);

        FdiList<UnsubscribeResult> EndUnsubscribe(IAsyncResult asyncResult);

        IAsyncResult BeginDeleteSubscription(SubscriptionId subscriptionId, AsyncCallback callback, object asyncState);

        void EndDeleteSubscription(IAsyncResult asyncResult);
    }
}
