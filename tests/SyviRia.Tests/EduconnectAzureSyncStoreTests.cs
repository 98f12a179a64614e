/*
 * Checks the offline message store end to end. AzureStoreService names its local store file per
 * installation and user, and takes its URL from the saved Config. The category, image and message
 * managers pull backend rows into that store and push a local change back. Once another user's
 * store is opened, that user sees none of the first user's messages. Rows reach the backend only
 * through AzureService, so the local store starts empty and fills only by sync.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SyviRia.Educonnect.AzureService;
using SyviRia.Educonnect.AzureSync.Store;
using SyviRia.Educonnect.AzureSync.Store.Interface;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model;
using SyviRia.Educonnect.Model.AzureModel;
using SyviRia.Educonnect.Model.EntityModel;
using Xunit;

namespace SyviRia.Tests
{
    public class OfflineMessageStoreTests
    {
        [Fact]
        public async Task Store_is_named_per_installation_and_user_and_managers_sync_through_it()
        {
            var container = App.Container;
            // A fresh URL and installation GUID keep this test's backend and store names apart
            // from those of other tests.
            var url = "https://school-" + Guid.NewGuid().ToString("N") + ".example";
            container.GetService<IConfigDataAccess>().Save(new Config { GUID = "inst-" + Guid.NewGuid(), Host = url });
            var settings = container.GetService<IEduConnectSettings>();
            var store = (AzureStoreService)container.GetService<IAzureStoreService>();
            string StoreFor(string user)
            {
                settings.Usuario = new Usuario { CodUsuario = user };
                store.Initialize("ignored", user, "token-" + user);
                return store.Store.FileName;
            }

            // u2 is opened first so that the store is left on u1 for the syncs below. The two
            // names must differ, and reopening u1 must give the same name again.
            var otherUser = StoreFor("u2");
            var name = StoreFor("u1");
            Assert.Matches(new Regex("^[0-9a-f]{32}\\.db$"), name);
            Assert.NotEqual(otherUser, name);
            Assert.Equal(name, StoreFor("u1"));
            // The URL comes from the Host of the saved Config, not from the first argument passed
            // to Initialize.
            Assert.Equal(url, store.AppTablesURL);
            Assert.Equal("u1", store.Client.CurrentUser.UserId);

            var now = DateTimeOffset.Now;
            await new AzureService<Categoria>(url).SaveAsync(new Categoria { NomeCategoria = "Events" });
            await new AzureService<ImagemMensagem>(url).SaveAsync(new ImagemMensagem { Imagem = new byte[] { 4 } });
            var backend = new AzureService<MensagemIndividual>(url);
            await backend.SaveAsync(new MensagemIndividual { CodUsuario = "u1", Assunto = "Older", DataEnvioMensagem = now.AddDays(-2) });
            await backend.SaveAsync(new MensagemIndividual { CodUsuario = "u1", Assunto = "Newer", DataEnvioMensagem = now });

            var categories = container.GetService<ICategoriaManger>();
            var images = container.GetService<IImagemMensagemManager>();
            var messages = container.GetService<IMensagemIndividualManager>();
            Assert.Empty(await messages.GetTasksAsync(m => true));
            Assert.True((await categories.AzureSyncAsync(null)).Success);
            Assert.True((await images.AzureSyncAsync(null)).Success);
            Assert.True((await messages.AzureSyncAsync(m => m.CodUsuario == "u1")).Success);

            Assert.Equal("Events", (await categories.GetTasksAsync(c => true)).Single().NomeCategoria);
            Assert.Equal(new byte[] { 4 }, (await images.GetTasksAsync(i => true)).Single().Imagem);
            var synced = await messages.GetTasksAsync(m => true);
            // Synced messages come back newest first: Newer is dated now and Older two days back.
            Assert.Equal(new[] { "Newer", "Older" }, synced.Select(m => m.Assunto));

            synced[0].MensagemLida = true;
            await ((MensagemIndividualManager)messages).SaveAsync(synced[0]);
            // The backend is checked only after AzurePushAsync, which must report success for the
            // local change to reach it.
            Assert.True((await messages.AzurePushAsync()).Success);
            Assert.True((await backend.AzureGetAsync(synced[0].Id)).Content.MensagemLida);

            // Switching to u2 opens that user's own store, which holds none of the messages synced
            // for u1.
            StoreFor("u2");
            Assert.Empty(await container.GetService<IMensagemIndividualManager>().GetTasksAsync(m => true));
        }
    }
}
