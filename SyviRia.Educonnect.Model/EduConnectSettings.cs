/*
 * Holds the app's session on top of RMSSettings: the signed-in user, their device and dependents,
 * permissions, parametrization, menus, banners, and the sync and notification bookmarks. Most
 * members are plain auto-properties that start null, zero or default(DateTime) until something
 * stores a value. The derived flags (TagUsuario, UsuarioLogado, LogadoNoFacebook, LogadoNoGoogle,
 * IsNewRegistryPush) are worked out again on every read, so they always follow the stored values.
 * The example register keeps one instance per container, so every resolve of IEduConnectSettings
 * sees the same session. PermissoesRM stays null until InicializaPermissoesRM runs.
 */
using System;
using System.Collections.Generic;
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Educonnect.Model.DTO;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;

namespace SyviRia.Educonnect.Model
{
    /// <summary>
    /// The app's session: the lib's stored settings plus what the app keeps while it runs.
    /// </summary>
    public class EduConnectSettings : RMSSettings, IEduConnectSettings
    {
        /// <summary>
        /// The signed-in user's push tag: the user's code.
        /// </summary>
        public string TagUsuario => Usuario?.CodUsuario;
        public IDispositivosUsuario DispositivoUsuario { get; set; }
        public IUsuario Usuario { get; set; }
        public IAppTheme Theme { get; set; }
        public IParametros Parametros { get; set; }
        public IConfig Config { get; set; }
        /// <summary>
        /// Dependentes starts null and nothing in this class creates it, like the other lists here.
        /// </summary>
        public List<IUsuario> Dependentes { get; set; }
        public IMensagemIndividual MensagemIndividualReceived { get; set; }
        /// <summary>
        /// FacebookUser comes from the base settings; a null or empty UserId both count as signed
        /// out.
        /// </summary>
        public bool LogadoNoFacebook => !string.IsNullOrEmpty(FacebookUser.UserId);
        public bool LogadoNoGoogle => !string.IsNullOrEmpty(GoogleUser.UserId);
        /// <summary>
        /// Only the user code decides this: a Usuario with a null or empty CodUsuario counts as
        /// signed out, and so does no Usuario at all.
        /// </summary>
        public bool UsuarioLogado => !string.IsNullOrEmpty(Usuario?.CodUsuario);
        public string MensagemIndividualReceivedJson { get; set; }
        /// <summary>
        /// These dates read as default(DateTime), that is DateTime.MinValue, until a date is
        /// stored.
        /// </summary>
        public DateTime LastSQLiteSyncDate { get; set; }
        public DateTime LastRunServiceDate { get; set; }
        public IControleInterno ControleInterno { get; set; }
        public int IdNotify { get; set; }
        public int IdNotifySelected { get; set; }
        public Dictionary<int, object> ListNotifyReceived { get; set; }
        public bool UserAccessExpired { get; set; }
        public IMsgPermissoes PermissoesRM { get; set; }
        public string LastCodUsuario { get; set; }
        public DateTime LastLoginDate { get; set; }
        public ParametrizacaoDTO Parametrizacao { get; set; }
        public IBibliotecaPermissoes PermissoesBiblioteca { get; set; }
        public IAgendaPermissoes PermissoesAgenda { get; set; }
        public ICheckInAulaPermissoes PermissoesCheckInAula { get; set; }
        public ICarteirinhaDigitalPermissoes PermissoesCarteirinhaDigital { get; set; }
        /// <summary>
        /// IsNewRegistryPush compares this with default(DateTime). Leaving it unset, or setting it
        /// back to default, makes the registration count as new again.
        /// </summary>
        public DateTime LastDeviceRegistryDate { get; set; }

        /// <summary>
        /// No device registration has been recorded yet.
        /// </summary>
        public bool IsNewRegistryPush => LastDeviceRegistryDate == default(DateTime);
        public int LastIndiceTemplateTimelineV2 { get; set; }
        public DateTime LastSyncDate { get; set; }
        public List<string> ListUserSync { get; set; }
        public int LastSyncPage { get; set; }
        public List<MenuContextoAppDTO> MenuContextoApp { get; set; }
        public List<BannerDTO> ListaBanner { get; set; }
        public string MenuPermitido { get; set; }
        public string GUIDLoginLoja { get; set; }
        public List<string> LstCategoriasNaoExistentes { get; set; }

        /// <summary>
        /// Starts the permissions with the set the app registers for IMsgPermissoes.
        /// </summary>
        public void InicializaPermissoesRM()
        {
            // Resolves through the lib's container. The example register makes IMsgPermissoes
            // transient, so each call replaces PermissoesRM with a new MsgPermissoes whose flags
            // are all false.
            PermissoesRM = RMSDependencyResolver.Container.GetService<IMsgPermissoes>();
        }
    }
}
