/*
 * Checks that AzureService<T> saves and reads app models through the cloud client. Two services
 * share one URL: one is built empty and then Initialized, the other is given a user and token. The
 * test saves two messages, reads them filtered and paged, updates one through the second service
 * and reads the change back through the first, then counts the rows from a third service.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SyviRia.Educonnect.AzureService;
using SyviRia.Educonnect.Model.AzureModel;
using Xunit;

namespace SyviRia.Tests
{
    public class AppCloudServiceTests
    {
        [Fact]
        public async Task App_models_are_saved_and_read_through_the_cloud_service()
        {
            _ = App.Container;
            // A fresh URL for each run gives this test its own in-process backend, so rows from
            // other tests never show up here.
            var url = "https://school-" + Guid.NewGuid().ToString("N") + ".example";
            var sender = new AzureService<MensagemIndividual>();
            sender.Initialize(url);
            var reader = new AzureService<MensagemIndividual>(url, "guardian", "token-1");
            Assert.Equal(url, sender.BaseAzureAddress);
            Assert.Equal(url, reader.BaseAzureAddress);

            var older = new MensagemIndividual { CodUsuario = "u7", Assunto = "Meeting", DataEnvioMensagem = DateTimeOffset.Now.AddDays(-1) };
            Assert.True((await sender.AzureSaveAsync(older)).Success);
            await sender.SaveAsync(new MensagemIndividual { CodUsuario = "u7", Assunto = "Grades" });
            reader.SetAuth("guardian", "token-2");

            // Grades was saved with no date given, and it is expected ahead of Meeting, which is
            // dated a day back.
            Assert.Equal(new[] { "Grades", "Meeting" }, (await reader.GetTasksAsync(m => m.CodUsuario == "u7", 10, 0)).Select(m => m.Assunto));
            older.MensagemLida = true;
            await reader.SaveAsync(older);
            Assert.True((await sender.AzureGetAsync(older.Id)).Content.MensagemLida);
            // A third service that knows only the URL still sees both rows, because the data
            // belongs to the URL and not to any one service instance.
            Assert.Equal(2, (await new AzureService<MensagemIndividual>(url).AzureGetAsync(m => true)).Content.Count);
        }
    }
}
