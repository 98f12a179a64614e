// Stand-in for Microsoft.WindowsAzure.MobileServices' client: tables and queries against the
// in-process backend of its application URL (see Backend.cs), and sync tables over a local store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices.Eventing;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
    public class MobileServiceUser
    {
        public MobileServiceUser(string userId) => UserId = userId;

        public string UserId { get; }

        public string MobileServiceAuthenticationToken { get; set; }
    }

    public class MobileServiceClient
    {
        public MobileServiceClient(string applicationURL)
        {
            Backend = MobileServiceBackend.For(applicationURL);
            SyncContext = new MobileServiceSyncContext(this);
        }

        internal MobileServiceBackend Backend { get; }

        public MobileServiceUser CurrentUser { get; set; }

        public IMobileServiceSyncContext SyncContext { get; }

        public IMobileServiceEventManager EventManager { get; } = new MobileServiceEventManager();

        public IMobileServiceTable<T> GetTable<T>() => new MobileServiceTable<T>(this);

        public IMobileServiceSyncTable<T> GetSyncTable<T>() => new MobileServiceSyncTable<T>(this);

        /// <summary>
        /// The table name is always the type's name in this stub. It ignores a DataTable attribute,
        /// which the real client uses to name the table.
        /// </summary>
        internal static string TableNameOf<T>() => typeof(T).Name;
    }

    public interface IMobileServiceTableQuery<T>
    {
        IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate);

        IMobileServiceTableQuery<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> keySelector);

        IMobileServiceTableQuery<T> Take(int count);

        IMobileServiceTableQuery<T> Skip(int count);

        Task<List<T>> ToListAsync();
    }

    public interface IMobileServiceTable<T>
    {
        string TableName { get; }

        IMobileServiceTableQuery<T> CreateQuery();

        IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate);

        Task InsertAsync(T instance);

        Task UpdateAsync(T instance);

        Task DeleteAsync(T instance);

        Task<T> LookupAsync(object id);
    }

    /// <summary>
    /// Keeps Where, OrderByDescending, Take and Skip as options and, like the service, applies the
    /// filters, then the order, then skip, then take, whatever order they were given in.
    /// </summary>
    internal class MobileServiceTableQuery<T> : IMobileServiceTableQuery<T>
    {
        readonly Func<IEnumerable<JObject>> rows;
        readonly List<Func<T, bool>> filters = new List<Func<T, bool>>();
        readonly List<Func<T, object>> descendingKeys = new List<Func<T, object>>();
        int skip;
        int? take;

        public MobileServiceTableQuery(Func<IEnumerable<JObject>> rows) => this.rows = rows;

        public IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate)
        {
            // Any predicate is compiled and run in memory here. The real client translates it into
            // an OData filter and throws on expressions it cannot translate.
            filters.Add(predicate.Compile());
            return this;
        }

        public IMobileServiceTableQuery<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> keySelector)
        {
            var key = keySelector.Compile();
            descendingKeys.Add(item => key(item));
            return this;
        }

        public IMobileServiceTableQuery<T> Take(int count)
        {
            take = count;
            return this;
        }

        public IMobileServiceTableQuery<T> Skip(int count)
        {
            skip = count;
            return this;
        }

        public Task<List<T>> ToListAsync()
        {
            IEnumerable<T> items = rows().Select(r => r.ToObject<T>()).Where(Matches);
            if (descendingKeys.Count > 0)
            {
                var ordered = items.OrderByDescending(descendingKeys[0]);
                foreach (var key in descendingKeys.Skip(1))
                    ordered = ordered.ThenByDescending(key);
                items = ordered;
            }
            items = items.Skip(skip);
            if (take != null)
                items = items.Take(take.Value);
            return Task.FromResult(items.ToList());
        }

        internal bool Matches(T item) => filters.All(f => f(item));
    }

    internal class MobileServiceTable<T> : IMobileServiceTable<T>
    {
        readonly MobileServiceClient client;

        public MobileServiceTable(MobileServiceClient client) => this.client = client;

        public string TableName => MobileServiceClient.TableNameOf<T>();

        public IMobileServiceTableQuery<T> CreateQuery() =>
            new MobileServiceTableQuery<T>(() => client.Backend.Rows(TableName, null, false));

        public IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate) => CreateQuery().Where(predicate);

        public Task InsertAsync(T instance) => Send(instance, client.Backend.Insert(TableName, JObject.FromObject(instance)));

        public Task UpdateAsync(T instance) => Send(instance, client.Backend.Update(TableName, JObject.FromObject(instance)));

        public Task DeleteAsync(T instance)
        {
            client.Backend.Delete(TableName, JObject.FromObject(instance));
            return Task.CompletedTask;
        }

        public Task<T> LookupAsync(object id) => Task.FromResult(client.Backend.Lookup(TableName, id?.ToString()).ToObject<T>());

        /// <summary>
        /// As the service's answer does, the server's row fills the caller's instance (Id, dates, Version).
        /// </summary>
        static Task Send(T instance, JObject serverRow)
        {
            JsonConvert.PopulateObject(serverRow.ToString(), instance);
            return Task.CompletedTask;
        }
    }
}
