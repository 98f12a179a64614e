// Stand-in for Microsoft.WindowsAzure.MobileServices (Azure Mobile Apps client) and the mobile
// backend it talks to. The backend is in-process: one set of tables per application URL, rows held
// as JSON. Insert assigns Id, CreatedAt, UpdatedAt and Version; an update or delete carrying a
// stale Version fails with MobileServicePreconditionFailedException; a missing Id fails with
// MobileServiceInvalidOperationException carrying a 404 response; deletes are soft (Deleted).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
    internal class MobileServiceBackend
    {
        static readonly ConcurrentDictionary<string, MobileServiceBackend> backends = new ConcurrentDictionary<string, MobileServiceBackend>();
        static readonly object clockLock = new object();
        static DateTimeOffset lastStamp = DateTimeOffset.MinValue;
        static long lastVersion;

        readonly Dictionary<string, Dictionary<string, JObject>> tables = new Dictionary<string, Dictionary<string, JObject>>();

        public static MobileServiceBackend For(string applicationURL) =>
            backends.GetOrAdd(applicationURL.Trim().TrimEnd('/').ToLowerInvariant(), _ => new MobileServiceBackend());

        Dictionary<string, JObject> Table(string name)
        {
            if (!tables.TryGetValue(name, out var table))
                tables[name] = table = new Dictionary<string, JObject>();
            return table;
        }

        /// <summary>
        /// Every write gets a later UpdatedAt than the one before, so incremental pulls never miss a row.
        /// </summary>
        static void Stamp(JObject row)
        {
            lock (clockLock)
            {
                var now = DateTimeOffset.UtcNow;
                lastStamp = now > lastStamp ? now : lastStamp.AddTicks(1);
                row["UpdatedAt"] = lastStamp;
                row["Version"] = Convert.ToBase64String(BitConverter.GetBytes(++lastVersion));
            }
        }

        public JObject Insert(string tableName, JObject item)
        {
            lock (this)
            {
                var row = (JObject)item.DeepClone();
                var id = (string)row["Id"];
                if (string.IsNullOrEmpty(id))
                    row["Id"] = id = Guid.NewGuid().ToString("N");
                var table = Table(tableName);
                if (table.ContainsKey(id))
                    throw new MobileServiceConflictException(Failure(HttpStatusCode.Conflict, table[id]), table[id]);
                Stamp(row);
                row["CreatedAt"] = row["UpdatedAt"];
                row["Deleted"] = false;
                table[id] = row;
                return (JObject)row.DeepClone();
            }
        }

        public JObject Update(string tableName, JObject item)
        {
            lock (this)
            {
                var row = Current(tableName, (string)item["Id"], (string)item["Version"]);
                foreach (var property in item.Properties().Where(p => p.Name != "CreatedAt" && p.Name != "UpdatedAt" && p.Name != "Version"))
                    row[property.Name] = property.Value.DeepClone();
                Stamp(row);
                return (JObject)row.DeepClone();
            }
        }

        public void Delete(string tableName, JObject item)
        {
            lock (this)
            {
                var row = Current(tableName, (string)item["Id"], (string)item["Version"]);
                row["Deleted"] = true;
                Stamp(row);
            }
        }

        public JObject Lookup(string tableName, string id)
        {
            lock (this)
                return (JObject)Current(tableName, id, null).DeepClone();
        }

        /// <summary>
        /// Rows changed after the given time (all rows when null), deleted ones included when asked.
        /// </summary>
        public List<JObject> Rows(string tableName, DateTimeOffset? changedAfter, bool includeDeleted)
        {
            lock (this)
                return Table(tableName).Values
                    .Where(r => includeDeleted || !(bool)r["Deleted"])
                    .Where(r => changedAfter == null || r["UpdatedAt"].ToObject<DateTimeOffset>() > changedAfter)
                    .Select(r => (JObject)r.DeepClone())
                    .ToList();
        }

        JObject Current(string tableName, string id, string version)
        {
            if (id == null || !Table(tableName).TryGetValue(id, out var row) || (bool)row["Deleted"])
                throw new MobileServiceInvalidOperationException("The item does not exist.", Failure(HttpStatusCode.NotFound, null));
            if (version != null && version != (string)row["Version"])
                throw new MobileServicePreconditionFailedException(Failure(HttpStatusCode.PreconditionFailed, row), (JObject)row.DeepClone());
            return row;
        }

        static HttpResponseMessage Failure(HttpStatusCode status, JObject row) =>
            new HttpResponseMessage(status) { Content = new StringContent(row?.ToString() ?? string.Empty) };
    }

    public class MobileServiceInvalidOperationException : InvalidOperationException
    {
        /// <summary>
        /// Unlike the Azure Mobile Apps client, whose exception also takes the HttpRequestMessage
        /// and exposes it as Request, this stub keeps only the message and Response.
        /// </summary>
        public MobileServiceInvalidOperationException(string message, HttpResponseMessage response)
            : base(message)
        {
            Response = response;
        }

        public HttpResponseMessage Response { get; }
    }

    /// <summary>
    /// The item's Version is not the server's: Value holds the server's copy.
    /// </summary>
    public class MobileServicePreconditionFailedException : MobileServiceInvalidOperationException
    {
        public MobileServicePreconditionFailedException(HttpResponseMessage response, JObject value)
            : base("The item has been changed on the server since it was read.", response) => Value = value;

        public JObject Value { get; }
    }

    public class MobileServiceConflictException : MobileServiceInvalidOperationException
    {
        public MobileServiceConflictException(HttpResponseMessage response, JObject value)
            : base("An item with this Id already exists.", response) => Value = value;

        public JObject Value { get; }
    }
}
