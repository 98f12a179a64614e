// Stand-in for Microsoft.WindowsAzure.MobileServices.SQLiteStore: the local store of the offline
// sync tables, kept in memory and keyed by its name, so two stores opened with the same name share
// their rows, their queue of pending operations and their pull checkpoints, as one file would.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices.SQLiteStore
{
    public class MobileServiceSQLiteStore
    {
        static readonly ConcurrentDictionary<string, Data> stores = new ConcurrentDictionary<string, Data>();

        readonly Data data;

        public MobileServiceSQLiteStore(string fileName)
        {
            FileName = fileName;
            data = stores.GetOrAdd(fileName, _ => new Data());
        }

        public string FileName { get; }

        /// <summary>
        /// A table can be defined at any time and more than once in this stub. The real local store
        /// throws when a table is defined after it has been initialized.
        /// </summary>
        public void DefineTable<T>()
        {
            lock (data)
                data.Defined.Add(MobileServiceClient.TableNameOf<T>());
        }

        internal bool IsDefined(string tableName)
        {
            lock (data)
                return data.Defined.Contains(tableName);
        }

        Dictionary<string, JObject> Table(string name)
        {
            if (!data.Tables.TryGetValue(name, out var table))
                data.Tables[name] = table = new Dictionary<string, JObject>();
            return table;
        }

        internal List<JObject> Rows(string tableName)
        {
            lock (data)
                return Table(tableName).Values.Select(r => (JObject)r.DeepClone()).ToList();
        }

        internal JObject Read(string tableName, string id)
        {
            lock (data)
                return id != null && Table(tableName).TryGetValue(id, out var row) ? (JObject)row.DeepClone() : null;
        }

        internal void Write(string tableName, JObject row)
        {
            lock (data)
                Table(tableName)[(string)row["Id"]] = (JObject)row.DeepClone();
        }

        internal void Remove(string tableName, string id)
        {
            lock (data)
                Table(tableName).Remove(id);
        }

        /// <summary>
        /// Applies a local change and queues it for the next push. A change to an item that is still
        /// waiting to be inserted stays one insert; deleting it drops the insert.
        /// </summary>
        internal void Enqueue(string tableName, MobileServiceTableOperationKind kind, JObject item)
        {
            lock (data)
            {
                var id = (string)item["Id"];
                var pending = data.Queue.FirstOrDefault(o => o.TableName == tableName && o.ItemId == id);
                if (kind == MobileServiceTableOperationKind.Delete)
                    Table(tableName).Remove(id);
                else
                    Table(tableName)[id] = (JObject)item.DeepClone();

                // When a delete is already queued for the item, a later insert or update here only
                // rewrites the local row and leaves the delete queued. The real client rejects a
                // change to an item whose delete is still queued.
                if (pending == null)
                    data.Queue.Add(new Operation(tableName, kind, id, (JObject)item.DeepClone()));
                else if (pending.Kind == MobileServiceTableOperationKind.Insert && kind == MobileServiceTableOperationKind.Delete)
                    data.Queue.Remove(pending);
                else if (kind == MobileServiceTableOperationKind.Delete)
                    pending.Become(kind, item);
            }
        }

        internal List<Operation> PendingOperations(string tableName)
        {
            lock (data)
                return data.Queue.Where(o => tableName == null || o.TableName == tableName).ToList();
        }

        internal void Dequeue(Operation operation)
        {
            lock (data)
                data.Queue.Remove(operation);
        }

        internal DateTimeOffset? Checkpoint(string tableName, string queryId)
        {
            lock (data)
                return data.Checkpoints.TryGetValue(tableName + "/" + queryId, out var at) ? at : (DateTimeOffset?)null;
        }

        internal void SetCheckpoint(string tableName, string queryId, DateTimeOffset at)
        {
            lock (data)
                data.Checkpoints[tableName + "/" + queryId] = at;
        }

        class Data
        {
            public readonly HashSet<string> Defined = new HashSet<string>();
            public readonly Dictionary<string, Dictionary<string, JObject>> Tables = new Dictionary<string, Dictionary<string, JObject>>();
            public readonly List<Operation> Queue = new List<Operation>();
            public readonly Dictionary<string, DateTimeOffset> Checkpoints = new Dictionary<string, DateTimeOffset>();
        }

        internal class Operation
        {
            public Operation(string tableName, MobileServiceTableOperationKind kind, string itemId, JObject item)
            {
                TableName = tableName;
                ItemId = itemId;
                Become(kind, item);
            }

            public string TableName { get; }
            public string ItemId { get; }
            public MobileServiceTableOperationKind Kind { get; private set; }

            /// <summary>
            /// The item as it was queued; a delete sends it (its Version) to the server.
            /// </summary>
            public JObject Item { get; private set; }

            public void Become(MobileServiceTableOperationKind kind, JObject item)
            {
                Kind = kind;
                Item = (JObject)item.DeepClone();
            }
        }
    }
}
