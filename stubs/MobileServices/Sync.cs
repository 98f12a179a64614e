// Stand-in for Microsoft.WindowsAzure.MobileServices.Sync: the sync context, sync tables over the
// local store (SQLiteStore.cs) and the push with its conflict errors. Local insert, update and
// delete queue an operation; PushAsync sends the queue to the backend and ends in
// MobileServicePushFailedException when some operations fail, which stay queued until the caller
// cancels them; PullAsync pushes that table's queue, then brings the rows changed since the last
// pull with the same query id.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices.Eventing;
using Microsoft.WindowsAzure.MobileServices.SQLiteStore;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices.Sync
{
    [Flags]
    public enum StoreTrackingOptions
    {
        None = 0,
        NotifyLocalOperations = 1,
        NotifyLocalConflictResolutionOperations = 2,
        NotifyServerPullOperations = 4,
        NotifyServerPushOperations = 8,
        NotifyServerPullBatch = 16,
        NotifyServerPushBatch = 32
    }

    public enum MobileServiceTableOperationKind
    {
        Insert,
        Update,
        Delete
    }

    public interface IMobileServiceSyncContext
    {
        Task InitializeAsync(MobileServiceSQLiteStore store, StoreTrackingOptions trackingOptions);

        Task PushAsync();
    }

    public interface IMobileServiceSyncTable<T>
    {
        string TableName { get; }

        MobileServiceClient MobileServiceClient { get; }

        IMobileServiceTableQuery<T> CreateQuery();

        IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate);

        Task InsertAsync(T instance);

        Task UpdateAsync(T instance);

        Task DeleteAsync(T instance);

        Task<T> LookupAsync(string id);

        Task PullAsync(string queryId, IMobileServiceTableQuery<T> query);
    }

    internal class MobileServiceSyncContext : IMobileServiceSyncContext
    {
        readonly MobileServiceClient client;
        StoreTrackingOptions options;

        public MobileServiceSyncContext(MobileServiceClient client) => this.client = client;

        internal MobileServiceSQLiteStore Store { get; private set; }

        public Task InitializeAsync(MobileServiceSQLiteStore store, StoreTrackingOptions trackingOptions)
        {
            Store = store;
            options = trackingOptions;
            return Task.CompletedTask;
        }

        internal MobileServiceSQLiteStore RequireStore(string tableName)
        {
            if (Store == null)
                throw new InvalidOperationException("SyncContext is not yet initialized.");
            if (!Store.IsDefined(tableName))
                throw new InvalidOperationException($"Table '{tableName}' is not defined.");
            return Store;
        }

        /// <summary>
        /// Every event here is a plain named MobileServiceEvent. The real client publishes typed
        /// events, such as StoreOperationCompletedEvent, that carry the operation, and in this stub
        /// the batch and conflict-resolution flags never lead to an event.
        /// </summary>
        internal void Notify(StoreTrackingOptions kind, string name)
        {
            if ((options & kind) != 0)
                ((MobileServiceEventManager)client.EventManager).Publish(new MobileServiceEvent(name));
        }

        public Task PushAsync() => PushAsync(null);

        internal Task PushAsync(string onlyTable)
        {
            if (Store == null)
                throw new InvalidOperationException("SyncContext is not yet initialized.");
            var errors = new List<MobileServiceTableOperationError>();
            foreach (var operation in Store.PendingOperations(onlyTable))
            {
                try
                {
                    var local = Store.Read(operation.TableName, operation.ItemId);
                    switch (operation.Kind)
                    {
                        case MobileServiceTableOperationKind.Insert:
                            Store.Write(operation.TableName, client.Backend.Insert(operation.TableName, local));
                            break;
                        case MobileServiceTableOperationKind.Update:
                            Store.Write(operation.TableName, client.Backend.Update(operation.TableName, local));
                            break;
                        default:
                            client.Backend.Delete(operation.TableName, operation.Item);
                            break;
                    }
                    Store.Dequeue(operation);
                    Notify(StoreTrackingOptions.NotifyServerPushOperations, "PushOperationCompleted");
                }
                catch (MobileServiceInvalidOperationException ex)
                {
                    var serverCopy = (ex as MobileServicePreconditionFailedException)?.Value ?? (ex as MobileServiceConflictException)?.Value;
                    errors.Add(new MobileServiceTableOperationError(Store, operation, serverCopy));
                }
            }
            if (errors.Count > 0)
                throw new MobileServicePushFailedException(new MobileServicePushCompletionResult(errors));
            return Task.CompletedTask;
        }
    }

    internal class MobileServiceSyncTable<T> : IMobileServiceSyncTable<T>
    {
        public MobileServiceSyncTable(MobileServiceClient client) => MobileServiceClient = client;

        public string TableName => MobileServiceClient.TableNameOf<T>();

        public MobileServiceClient MobileServiceClient { get; }

        MobileServiceSyncContext Context => (MobileServiceSyncContext)MobileServiceClient.SyncContext;

        MobileServiceSQLiteStore Store => Context.RequireStore(TableName);

        public IMobileServiceTableQuery<T> CreateQuery()
        {
            var store = Store;
            return new MobileServiceTableQuery<T>(() => store.Rows(TableName));
        }

        public IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate) => CreateQuery().Where(predicate);

        public Task InsertAsync(T instance)
        {
            var item = JObject.FromObject(instance);
            if (string.IsNullOrEmpty((string)item["Id"]))
            {
                item["Id"] = Guid.NewGuid().ToString("N");
                Newtonsoft.Json.JsonConvert.PopulateObject(item.ToString(), instance);
            }
            return Local(MobileServiceTableOperationKind.Insert, item);
        }

        public Task UpdateAsync(T instance) => Local(MobileServiceTableOperationKind.Update, JObject.FromObject(instance));

        public Task DeleteAsync(T instance) => Local(MobileServiceTableOperationKind.Delete, JObject.FromObject(instance));

        Task Local(MobileServiceTableOperationKind kind, JObject item)
        {
            Store.Enqueue(TableName, kind, item);
            Context.Notify(StoreTrackingOptions.NotifyLocalOperations, "StoreOperationCompleted");
            return Task.CompletedTask;
        }

        public Task<T> LookupAsync(string id)
        {
            var row = Store.Read(TableName, id);
            return Task.FromResult(row == null ? default(T) : row.ToObject<T>());
        }

        public async Task PullAsync(string queryId, IMobileServiceTableQuery<T> query)
        {
            var store = Store;
            await Context.PushAsync(TableName);
            var since = queryId == null ? null : store.Checkpoint(TableName, queryId);
            var changed = MobileServiceClient.Backend.Rows(TableName, since, since != null);
            var filter = (MobileServiceTableQuery<T>)query;
            var brought = new List<JObject>();
            foreach (var row in changed)
            {
                var id = (string)row["Id"];
                if ((bool)row["Deleted"])
                    store.Remove(TableName, id);
                else if (filter.Matches(row.ToObject<T>()))
                    store.Write(TableName, row);
                else
                    continue;
                brought.Add(row);
                Context.Notify(StoreTrackingOptions.NotifyServerPullOperations, "PullOperationCompleted");
            }
            // The checkpoint moves only over the rows this pull wrote or removed.
            if (queryId != null && brought.Count > 0)
                store.SetCheckpoint(TableName, queryId, brought.Max(r => r["UpdatedAt"].ToObject<DateTimeOffset>()));
        }
    }

    /// <summary>
    /// This result carries only the errors; the real result also reports a push status.
    /// </summary>
    public class MobileServicePushCompletionResult
    {
        internal MobileServicePushCompletionResult(List<MobileServiceTableOperationError> errors) =>
            Errors = new ReadOnlyCollection<MobileServiceTableOperationError>(errors);

        public ReadOnlyCollection<MobileServiceTableOperationError> Errors { get; }
    }

    public class MobileServicePushFailedException : Exception
    {
        public MobileServicePushFailedException(MobileServicePushCompletionResult pushResult)
            : base("Push operation has failed. See the PushResult for details.") => PushResult = pushResult;

        public MobileServicePushCompletionResult PushResult { get; }
    }

    /// <summary>
    /// One queued operation the server refused; it stays queued until one of the Cancel calls.
    /// </summary>
    public class MobileServiceTableOperationError
    {
        readonly MobileServiceSQLiteStore store;
        readonly MobileServiceSQLiteStore.Operation operation;

        internal MobileServiceTableOperationError(MobileServiceSQLiteStore store, MobileServiceSQLiteStore.Operation operation, JObject serverCopy)
        {
            this.store = store;
            this.operation = operation;
            Result = serverCopy;
        }

        public MobileServiceTableOperationKind OperationKind => operation.Kind;

        /// <summary>
        /// The server's copy of the item, when the server sent one back.
        /// </summary>
        public JObject Result { get; }

        public string RawResult => Result?.ToString();

        /// <summary>
        /// Drops the queued operation and keeps the given item (the server's copy) locally.
        /// </summary>
        public Task CancelAndUpdateItemAsync(JObject item)
        {
            store.Dequeue(operation);
            store.Write(operation.TableName, item);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Drops the queued operation and the local change with it; the next pull brings the server's row back.
        /// </summary>
        public Task CancelAndDiscardItemAsync()
        {
            store.Dequeue(operation);
            store.Remove(operation.TableName, operation.ItemId);
            return Task.CompletedTask;
        }
    }
}
