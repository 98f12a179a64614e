/*
 * Runs the libraries end to end in a console and prints one line per step. It wipes a temp data
 * folder and initializes the console platform and the example register. It then exercises the
 * container, the local SQLite data accesses, a round trip through the in-process mobile backend,
 * and a loading page's lifecycle. The steps share the container and the config saved early on,
 * whose GUID and Host feed the timeline and cloud steps. Order matters: the platform and register
 * come before any GetService, and the offline store is initialized before the manager is resolved
 * and synced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Stubs.FormsPlatform;
using SyviRia.Educonnect.AzureService;
using SyviRia.Educonnect.AzureSync.Store.Interface;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model;
using SyviRia.Educonnect.Model.AzureModel;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages.Interface;
using SyviRia.Lib.Xamarin.Forms.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Model.Interface;
using Xamarin.Forms;

namespace SyviRia.Example
{
    /// <summary>
    /// Starts the libraries as an app does and uses a few of their jobs on data it makes.
    /// </summary>
    public static class Program
    {
        public static async Task Main()
        {
            var folder = Path.Combine(Path.GetTempPath(), "syviria-example");
            // Deleting the previous run's folder means the config, notices and tables start empty,
            // so the printed results depend only on this run.
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);

            ConsolePlatform.Init();
            new ExampleDependencyRegister(folder).Initialize();
            var container = RMSDependencyResolver.Container;

            // The ?? covers GetService returning null for an interface that has no registration,
            // and prints the text null instead.
            Console.WriteLine($"Registry: IRMSSettings -> {container.GetService<IRMSSettings>().GetType().Name}, " +
                              $"IEduConnectSettings -> {container.GetService<IEduConnectSettings>().GetType().Name}, " +
                              $"unregistered -> {container.GetService<IDisposable>() ?? (object)"null"}");

            // Installation config, kept in the local database and published to the session.
            var configs = container.GetService<IConfigDataAccess>();
            configs.Save(new Config { Host = "https://school.example", GUID = "demo-institution" });
            var config = configs.Get();
            // APIAdrres and _id are printed as Get returns them; neither was set on the object
            // passed to Save.
            Console.WriteLine($"Config: host {config.Host}, api {config.APIAdrres}, record {config._id}");

            // Timeline: two notices, one read (the images' table is made by its data access).
            container.GetService<IImagemNotifDataAccess>();
            var notices = container.GetService<IMensagemNotifDataAccess>();
            // The two notices differ in send time and read state, which gives the listing and the
            // unread count something to tell apart.
            notices.Save(new MensagemNotif { Id = "n1", CodInstituicao = config.GUID, CodUsuario = "u1", Assunto = "Field trip", DataEnvioMensagem = DateTimeOffset.Now.AddDays(-1) });
            notices.Save(new MensagemNotif { Id = "n2", CodInstituicao = config.GUID, CodUsuario = "u1", Assunto = "Exam dates", DataEnvioMensagem = DateTimeOffset.Now, MensagemLida = true });
            var users = new List<string> { "u1" };
            Console.WriteLine("Timeline: " + string.Join(", ", notices.GetMensagens(config.GUID, users).Select(m => m.Assunto)) +
                              $"; unread {notices.GetTotalDeMensagensNaoLidas(config.GUID, users)}");

            // Cloud: a notice put on the backend reaches the signed-in user's offline store.
            await new AzureService<MensagemIndividual>(config.Host).AzureSaveAsync(new MensagemIndividual { CodUsuario = "u1", Assunto = "Welcome", DataEnvioMensagem = DateTimeOffset.Now });
            // The settings are held by the container, so the user set here is what every later
            // resolve of IEduConnectSettings sees.
            container.GetService<IEduConnectSettings>().Usuario = new Usuario { CodUsuario = "u1" };
            container.GetService<IAzureStoreService>().Initialize(config.Host, "u1", "token");
            var manager = container.GetService<IMensagemIndividualManager>();
            // The predicate limits the sync to u1's rows. The listing after it uses m => true, so
            // it prints every stored notice.
            var sync = await manager.AzureSyncAsync(m => m.CodUsuario == "u1");
            Console.WriteLine($"Sync: {sync.StatusCode}, stored " + string.Join(", ", (await manager.GetTasksAsync(m => true)).Select(m => m.Assunto)));

            // Loading page showing a view model's busy message.
            var page = container.GetService<IRMSLoadingPage>();
            var loading = container.GetService<IRMSLoadingViewModel>();
            // A plain RMSViewModelBase is enough here: it only carries the busy message that the
            // loading view model shows.
            loading.MessageContext = new RMSViewModelBase { BusyMessage = "Loading your school..." };
            ((IInternalViewModel)loading).CreatePageContext(page, loading);
            RMSPageContext.DoLifeCycle((Page)page, loading);
            ConsolePlatform.LoadApplication(new Application { MainPage = (Page)page });
            // This expects the page's content to be a StackLayout holding at least one Label;
            // First throws otherwise.
            var label = ((StackLayout)((ContentPage)page).Content).Children.OfType<Label>().First();
            Console.WriteLine($"Loading page: \"{label.Text}\"");
        }
    }
}
