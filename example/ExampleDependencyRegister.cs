/*
 * Builds the example app's registrations on top of the lib's RMSDependencyRegister.
 * CreateDependencies hands in the platform services as ready-made objects built on the data
 * folder. It registers the Educonnect entities as transient, gives the data accesses the default
 * lifetime, and keeps the session and the offline store as single container-held instances, then
 * returns the base's list. Program builds it with a fresh temp folder and calls Initialize, after
 * which RMSDependencyResolver.Container resolves these interfaces.
 */
using System.Collections.Generic;
using Stubs.FormsPlatform;
using SyviRia.Educonnect.AzureSync.Store;
using SyviRia.Educonnect.AzureSync.Store.Interface;
using SyviRia.Educonnect.Data;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Example
{
    /// <summary>
    /// The app's register: the lib's registrations plus the Educonnect entities, data accesses,
    /// settings, sync store and managers, and the platform services an app hands in.
    /// </summary>
    public class ExampleDependencyRegister : RMSDependencyRegister
    {
        /// <summary>
        /// The folder shared by the SQLite and device services. Program deletes it first, so each
        /// run starts with empty databases.
        /// </summary>
        private readonly string dataFolder;

        public ExampleDependencyRegister(string dataFolder)
        {
            this.dataFolder = dataFolder;
        }

        protected override List<IRMSDependencyObject> CreateDependencies()
        {
            // Platform services.
            RMSInject<ISQLite>(new ExampleSQLite(dataFolder));
            // Both services are built on dataFolder, so the databases and the device's files end
            // up in the same place.
            RMSInject<IRMSDevice>(new ConsoleDevice(dataFolder));
            RMSInject<IRMSQrCodeScanningService>(new ConsoleQrCodeScanningService());

            // Entities: a new object on every resolve.
            RMSInject<IConfig, Config>(CicloVidaEnum.Transiente);
            RMSInject<IEventoMensagem, EventoMensagem>(CicloVidaEnum.Transiente);
            RMSInject<IUsuario, Usuario>(CicloVidaEnum.Transiente);
            RMSInject<INotificationAttachment, NotificationAttachment>(CicloVidaEnum.Transiente);
            RMSInject<IMsgPessoalAttachment, MsgPessoalAttachment>(CicloVidaEnum.Transiente);
            RMSInject<ICategoriaNotif, CategoriaNotif>(CicloVidaEnum.Transiente);
            RMSInject<IMensagemNotif, MensagemNotif>(CicloVidaEnum.Transiente);
            RMSInject<IImagemNotif, ImagemNotif>(CicloVidaEnum.Transiente);
            RMSInject<IRespostaEnqueteNotif, RespostaEnqueteNotif>(CicloVidaEnum.Transiente);
            RMSInject<ITemaApp, TemaApp>(CicloVidaEnum.Transiente);
            RMSInject<IMsgUsuario, MsgUsuario>(CicloVidaEnum.Transiente);
            RMSInject<IMsgTurmaDisciplina, MsgTurmaDisciplina>(CicloVidaEnum.Transiente);
            RMSInject<IMsgTurmaDiscProfessor, MsgTurmaDiscProfessor>(CicloVidaEnum.Transiente);
            RMSInject<IMsgTurmaAluno, MsgTurmaAluno>(CicloVidaEnum.Transiente);
            RMSInject<IMsgResponsaveisAlunos, MsgResponsaveisAlunos>(CicloVidaEnum.Transiente);
            // Because this is transient, EduConnectSettings.InicializaPermissoesRM gets a new,
            // all-false set each time it runs.
            RMSInject<IMsgPermissoes, MsgPermissoes>(CicloVidaEnum.Transiente);

            // Data accesses: one connection each.
            RMSInject<IConfigDataAccess, ConfigDataAccess>();
            RMSInject<ICalendarServiceDataAccess, CalendarServiceDataAccess>();
            RMSInject<IUsuarioDataAccess, UsuarioDataAccess>();
            RMSInject<INotificationAttachmentDataAccess, NotificationAttachmentDataAccess>();
            RMSInject<IMsgPessoalAttachmentDataAccess, MsgPessoalAttachmentDataAccess>();
            RMSInject<ICategoriaNotifDataAccess, CategoriaNotifDataAccess>();
            RMSInject<IMensagemNotifDataAccess, MensagemNotifDataAccess>();
            RMSInject<IImagemNotifDataAccess, ImagemNotifDataAccess>();
            RMSInject<IRespostaEnqueteNotifDataAccess, RespostaEnqueteNotifDataAccess>();
            RMSInject<ITemaAppDataAccess, TemaAppDataAccess>();
            RMSInject<IMsgUsuarioDataAccess, MsgUsuarioDataAccess>();
            RMSInject<IMsgTurmaDiscDataAccess, MsgTurmaDiscDataAccess>();
            RMSInject<IMsgTurmaDiscProfessorDataAccess, MsgTurmaDiscProfessorDataAccess>();
            RMSInject<IMsgTurmaAlunoDataAccess, MsgTurmaAlunoDataAccess>();
            RMSInject<IMsgResponsaveisAlunosDataAccess, MsgResponsaveisAlunosDataAccess>();

            // The session and the offline store are held by the container; the managers take the
            // store's tables when they are built, so each resolve builds a new one.
            RMSInject<IEduConnectSettings, EduConnectSettings>(CicloVidaEnum.Controlador);
            // Program initializes this store with host, user and token before it resolves
            // IMensagemIndividualManager, so the manager is built against the initialized, shared
            // store.
            RMSInject<IAzureStoreService, AzureStoreService>(CicloVidaEnum.Controlador);
            RMSInject<ICategoriaManger, CategoriaManager>(CicloVidaEnum.Transiente);
            RMSInject<IImagemMensagemManager, ImagemMensagemManager>(CicloVidaEnum.Transiente);
            RMSInject<IMensagemIndividualManager, MensagemIndividualManager>(CicloVidaEnum.Transiente);

            // The registrations above go through RMSInject; the list returned is the one the base
            // builds.
            return base.CreateDependencies();
        }
    }
}
