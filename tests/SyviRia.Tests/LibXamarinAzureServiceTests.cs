/*
 * Tests for the generic mobile-service wrapper, which runs in two modes. Online mode is built from
 * a server address and reads and writes server rows directly. Offline mode is built from a sync
 * table of a local store: it saves locally and pushes or pulls on request. Every call made before
 * a mode is set, or in offline mode without a query id, gives a translated error. The Azure* calls
 * return a result carrying Success, StatusCode and Message, while the plain calls throw. Each test
 * instance uses a fresh server address, so its rows do not mix with other tests. LessonStore
 * defines the Lesson table in a named local store and records the event names the client raises.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.Eventing;
using SyviRia.Lib.Xamarin.AzureService;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model;
using Xunit;

namespace SyviRia.Tests
{
    /// <summary>
    /// The tests' own cloud table.
    /// </summary>
    public class Lesson : RMSAzureModelBase
    {
        public string Title { get; set; }
        public int Room { get; set; }
    }

    public class LessonStore : RMSAzureStoreServiceBase
    {
        /// <summary>
        /// Names of the store events seen so far, in the order they were raised.
        /// </summary>
        public List<string> Events { get; } = new List<string>();

        public LessonStore(string url, string storageName, string user, string token) : base(url, storageName, user, token)
        {
        }

        /// <summary>
        /// The Lesson table has to be defined in the store before a sync table for it can be used.
        /// </summary>
        public override void DefineTableSyncTable() => Store.DefineTable<Lesson>();

        public override void AzurreMobileServiceEvent(IMobileServiceEvent e) => Events.Add(e.Name);
    }

    public class CloudTableTests
    {
        readonly string url = "https://cloud-" + Guid.NewGuid().ToString("N") + ".example";

        public CloudTableTests()
        {
            _ = App.Container;
        }

        /// <summary>
        /// Fills the {0} placeholder of the translated text with the model name, for example
        /// "Lesson".
        /// </summary>
        static string Text(string key, string model = null) => string.Format(RMSTranslator.Instance[key], model);

        /// <summary>
        /// Saves L1 to Ln one at a time with Room i % 2, so odd-numbered lessons are in room 1.
        /// </summary>
        async Task<List<Lesson>> Seed(RMSAzureServiceBase<Lesson> service, int count)
        {
            var lessons = Enumerable.Range(1, count).Select(i => new Lesson { Title = "L" + i, Room = i % 2 }).ToList();
            foreach (var lesson in lessons)
                await service.SaveAsync(lesson);
            return lessons;
        }

        [Fact]
        public async Task Online_service_writes_rows_another_client_reads()
        {
            // The writer is made online by its constructor, and the reader by
            // InitializeOnlineTableData with a signed-in user.
            var writer = new RMSAzureServiceBase<Lesson>(url, null);
            var reader = new RMSAzureServiceBase<Lesson>();
            reader.InitializeOnlineTableData(url, new MobileServiceUser("teacher") { MobileServiceAuthenticationToken = "t" });

            var lessons = await Seed(writer, 5);
            // SaveAsync gives each new row a server Id.
            Assert.All(lessons, l => Assert.NotNull(l.Id));
            lessons[0].Title = "Renamed";
            Assert.True((await writer.AzureSaveAsync(lessons[0])).Success);

            Assert.Equal(5, (await reader.GetTasksAsync(l => true)).Count);
            Assert.Equal("Renamed", (await reader.GetFirstTasksAsync(l => l.Id == lessons[0].Id)).Title);
            // Rows come back in the order L5, L4, L3 and so on: skipping 1 and taking 2 gives L4
            // and L3.
            Assert.Equal(new[] { "L4", "L3" }, (await reader.GetTasksAsync(l => true, 2, 1)).Select(l => l.Title));
            var page = await reader.AzureGetAsync(l => l.Room == 1, 2, 0);
            Assert.True(page.Success);
            // Room 1 holds L1, L3 and L5. Taking 2 and skipping 0 gives L5 and L3, and with no
            // paging all three come back.
            Assert.Equal(new[] { "L5", "L3" }, page.Content.Select(l => l.Title));
            Assert.Equal(3, (await reader.AzureGetAsync(l => l.Room == 1)).Content.Count);
            Assert.Equal("L2", (await reader.AzureGetFirstAsync(l => l.Title == "L2")).Content.Title);
            Assert.Equal("L3", (await reader.AzureGetAsync(lessons[2].Id)).Content.Title);

            await writer.DeleteAsync(lessons[1]);
            Assert.True((await writer.AzureDeleteAsync(lessons[2])).Success);
            // Two of the five rows are deleted, leaving three.
            Assert.Equal(3, (await reader.GetTasksAsync(l => true)).Count);

            await Seed(writer, 100);
            // The server now has 103 rows, but unpaged reads return 100 of them.
            Assert.Equal(100, (await reader.GetTasksAsync(l => true)).Count);
            Assert.Equal(100, (await reader.AzureGetAsync(l => true)).Content.Count);
        }

        [Fact]
        public async Task Online_errors_become_the_status_and_translated_message()
        {
            var service = new RMSAzureServiceBase<Lesson>(url, null);
            var lesson = (await Seed(service, 1))[0];
            // A copy holding the current version; the save of "Fresh" below moves the server
            // version past it.
            var stale = new Lesson { Id = lesson.Id, Title = "Stale", Version = lesson.Version };
            lesson.Title = "Fresh";
            await service.SaveAsync(lesson);

            var missing = await service.AzureGetAsync("no-such-id");
            Assert.False(missing.Success);
            Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
            // The message is the translated text followed by the status name.
            Assert.Equal(RMSTranslator.Instance["SLibAzureOperacaoInvalida"] + "NotFound", missing.Message);
            var conflict = await service.AzureSaveAsync(stale);
            Assert.Equal(HttpStatusCode.PreconditionFailed, conflict.StatusCode);
            // The same conflict throws from DeleteAsync instead of becoming a result.
            await Assert.ThrowsAsync<MobileServicePreconditionFailedException>(() => service.DeleteAsync(stale));
            Assert.Equal(HttpStatusCode.NotFound, (await service.AzureDeleteAsync(new Lesson { Id = "gone" })).StatusCode);

            // An online service has nothing to push or pull: each call reports ExpectationFailed
            // with the translated sync error.
            foreach (var refused in new[] { await service.AzurePushAsync(), await service.AzureSyncAsync(null), await service.AzureSyncAsync(l => true, "q") })
            {
                Assert.Equal(HttpStatusCode.ExpectationFailed, refused.StatusCode);
                Assert.Equal(RMSTranslator.Instance["SLibAzureErroSincAsync"], refused.Message);
            }
            // In online mode SyncAsync returns without throwing.
            await service.SyncAsync(null);
        }

        [Fact]
        public async Task Calls_before_a_mode_is_set_give_the_translated_message()
        {
            // Neither an address nor a sync table is given, so no mode is set.
            var service = new RMSAzureServiceBase<Lesson>();
            var notDefined = Text("SLibAzureEstrategiaServiceBaseNaoDefinida", "Lesson");

            // The plain calls throw an Exception carrying the message that names the model.
            Assert.Equal(notDefined, (await Assert.ThrowsAsync<Exception>(() => service.GetTasksAsync(l => true))).Message);
            Assert.Equal(notDefined, (await Assert.ThrowsAsync<Exception>(() => service.SaveAsync(new Lesson()))).Message);
            Assert.Equal(notDefined, (await Assert.ThrowsAsync<Exception>(() => service.SyncAsync(null))).Message);
            // The Azure* calls turn the same case into an InternalServerError result instead.
            foreach (var result in new[] { await service.AzureGetAsync(l => true), await service.AzureSaveAsync(new Lesson()), await service.AzurePushAsync(), await service.AzureSyncAsync(null) })
            {
                Assert.False(result.Success);
                Assert.Equal(HttpStatusCode.InternalServerError, result.StatusCode);
                Assert.Equal(notDefined, result.Message);
            }

            var store = new LessonStore(url, "store-" + Guid.NewGuid(), "u1", "t");
            // A query id of only whitespace counts as not defined, for both kinds of call.
            var offline = new RMSAzureServiceBase<Lesson>(store.Client.GetSyncTable<Lesson>()) { QueryID = " " };
            Assert.Equal(Text("SLibAzureQueryIdNaoDefinida", "Lesson"), (await offline.AzureGetAsync(l => true)).Message);
            Assert.Equal(Text("SLibAzureQueryIdNaoDefinida", "Lesson"), (await Assert.ThrowsAsync<Exception>(() => offline.GetTasksAsync(l => true))).Message);
        }

        [Fact]
        public async Task Offline_service_saves_locally_pushes_and_pulls()
        {
            var store = new LessonStore(url, "store-" + Guid.NewGuid(), "student", "token");
            var offline = new RMSAzureServiceBase<Lesson>(store.Client.GetSyncTable<Lesson>());
            var server = new RMSAzureServiceBase<Lesson>(url, null);
            // The default query id is "All" followed by the model name.
            Assert.Equal("AllLessons", offline.QueryID);
            Assert.Equal("student", store.Client.CurrentUser.UserId);
            Assert.Equal("token", store.AuthUser.MobileServiceAuthenticationToken);

            var local = new Lesson { Title = "Local" };
            // An offline save goes to the local table only; the server sees the row only after a
            // sync.
            await offline.SaveAsync(local);
            Assert.Equal("Local", (await offline.AzureGetAsync(local.Id)).Content.Title);
            Assert.Empty(await server.GetTasksAsync(l => true));

            // SyncAsync with a null predicate pushes the queued local row to the server.
            await offline.SyncAsync(null);
            Assert.Equal(new[] { "Local" }, (await server.GetTasksAsync(l => true)).Select(l => l.Title));

            await server.SaveAsync(new Lesson { Title = "Server A", Room = 1 });
            await server.SaveAsync(new Lesson { Title = "Server B", Room = 2 });
            // The pull is filtered: room 1 brings Server A, not Server B.
            Assert.True((await offline.AzureSyncAsync(l => l.Room == 1)).Success);
            Assert.Equal(new[] { "Local", "Server A" }, (await offline.GetTasksAsync(l => true)).Select(l => l.Title).OrderBy(t => t));
            // Same default query id: the last pull's checkpoint moved only over the row it brought.
            Assert.True((await offline.AzureSyncAsync(l => l.Room == 2)).Success);
            Assert.Equal(3, (await offline.GetTasksAsync(l => true)).Count);
            // A pull under its own query id finds no new rows, so the count stays at 3.
            Assert.True((await offline.AzureSyncAsync(l => l.Room == 2, "room2")).Success);
            Assert.Equal(3, (await offline.GetTasksAsync(l => true)).Count);

            local = await offline.GetFirstTasksAsync(l => l.Title == "Local");
            local.Title = "Local edited";
            // The edit is queued locally and only reaches the server on the push.
            Assert.True((await offline.AzureSaveAsync(local)).Success);
            Assert.True((await offline.AzurePushAsync()).Success);
            Assert.Equal("Local edited", (await server.AzureGetAsync(local.Id)).Content.Title);

            // Both deletions reach the server on the next push, leaving only Server B.
            await offline.DeleteAsync(await offline.GetFirstTasksAsync(l => l.Id == local.Id));
            Assert.True((await offline.AzureDeleteAsync(await offline.GetFirstTasksAsync(l => l.Title == "Server A"))).Success);
            await offline.AzurePushAsync();
            Assert.Equal(new[] { "Server B" }, (await server.GetTasksAsync(l => true)).Select(l => l.Title));
            Assert.Contains("StoreOperationCompleted", store.Events);
            Assert.Contains("PushOperationCompleted", store.Events);
            Assert.Contains("PullOperationCompleted", store.Events);
        }

        [Fact]
        public async Task Push_conflicts_keep_the_server_copy_of_updates_and_discard_other_changes()
        {
            var store = new LessonStore(url, "store-" + Guid.NewGuid(), "student", "token");
            var offline = new RMSAzureServiceBase<Lesson>(store.Client.GetSyncTable<Lesson>());
            var server = new RMSAzureServiceBase<Lesson>(url, null);
            var lesson = new Lesson { Title = "Draft" };
            await offline.SaveAsync(lesson);
            // The draft is pushed, so the server and the local store hold the same version.
            await offline.SyncAsync(null);

            var serverCopy = (await server.AzureGetAsync(lesson.Id)).Content;
            serverCopy.Title = "Teacher's edit";
            await server.SaveAsync(serverCopy);
            lesson = await offline.GetFirstTasksAsync(l => l.Id == lesson.Id);
            lesson.Title = "Student's edit";
            await offline.SaveAsync(lesson);
            // The server changed the row after the local copy was read, so the push fails with the
            // translated sync error and the local row is replaced by the server's copy.
            var pushed = await offline.AzurePushAsync();
            Assert.False(pushed.Success);
            Assert.Equal(RMSTranslator.Instance["SLibAzureErroSincAsync"], pushed.Message);
            Assert.Equal("Teacher's edit", (await offline.GetFirstTasksAsync(l => l.Id == lesson.Id)).Title);

            var removed = new Lesson { Title = "Removed on the server" };
            await offline.SaveAsync(removed);
            await offline.AzurePushAsync();
            // The row is deleted on the server while a local edit is queued.
            await server.DeleteAsync(await server.GetFirstTasksAsync(l => l.Id == removed.Id));
            removed = await offline.GetFirstTasksAsync(l => l.Id == removed.Id);
            removed.Title = "Edited here";
            await offline.SaveAsync(removed);
            // The pull matches no rows, but the queued update of the row deleted on the server is
            // discarded and the local row is removed.
            await offline.SyncAsync(l => l.Id == "none");
            Assert.Null(await offline.GetFirstTasksAsync(l => l.Id == removed.Id));
            // The queue no longer holds the failed change, so the next push succeeds, and the
            // server keeps the teacher's edit.
            Assert.True((await offline.AzurePushAsync()).Success);
            Assert.Equal("Teacher's edit", (await server.AzureGetAsync(lesson.Id)).Content.Title);
        }
    }
}
