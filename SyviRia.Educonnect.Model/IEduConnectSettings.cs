/*
 * Defines the app-wide settings object on top of IRMSSettings. It holds the current user and
 * dependents, the device, theme, parameters and config, one permission set per feature,
 * received-notification state, sync bookmarks, menus and banners. Get-only members such as
 * TagUsuario, UsuarioLogado and IsNewRegistryPush expose state that only the implementation
 * controls. InicializaPermissoesRM is the only method.
 */
using System;
using System.Collections.Generic;
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Educonnect.Model.DTO;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model
{
    public interface IEduConnectSettings : IRMSSettings
    {
        string TagUsuario { get; }
        IDispositivosUsuario DispositivoUsuario { get; set; }
        IUsuario Usuario { get; set; }
        IAppTheme Theme { get; set; }
        IParametros Parametros { get; set; }
        IConfig Config { get; set; } 
         List<IUsuario> Dependentes { get; set; }
        IMensagemIndividual MensagemIndividualReceived { get; set; }
        /// <summary>
        /// Get-only, so callers can read the login state but cannot set it through this contract.
        /// </summary>
        bool LogadoNoFacebook { get;}
        bool LogadoNoGoogle { get; }
        bool UsuarioLogado { get; }
        /// <summary>
        /// String form kept alongside the typed MensagemIndividualReceived property.
        /// </summary>
        string MensagemIndividualReceivedJson { get; set; }
        DateTime LastSQLiteSyncDate { get; set; }
        DateTime LastRunServiceDate { get; set; }
        IControleInterno ControleInterno { get; set; }
        int IdNotify { get; set; }
        int IdNotifySelected { get; set; }
        /// <summary>
        /// Values are typed as object, so readers must cast each one back to its stored type.
        /// </summary>
        Dictionary<int,object> ListNotifyReceived { get; set; }
        bool UserAccessExpired { get; set; }
        IMsgPermissoes PermissoesRM{ get; set; }

        string LastCodUsuario { get; set; }
        DateTime LastLoginDate { get; set; }
        ParametrizacaoDTO Parametrizacao { get; set; } // de acordo com a Instituição de Ensino
        IBibliotecaPermissoes PermissoesBiblioteca { get; set; }
        IAgendaPermissoes PermissoesAgenda { get; set; }
        ICheckInAulaPermissoes PermissoesCheckInAula { get; set; }
        ICarteirinhaDigitalPermissoes PermissoesCarteirinhaDigital { get; set; }
        DateTime LastDeviceRegistryDate { get; set; }
        /// <summary>
        /// Get-only, like the login flags above.
        /// </summary>
        bool IsNewRegistryPush { get; }
        int LastIndiceTemplateTimelineV2 { get; set; }
        DateTime LastSyncDate { get; set;}
        List<string> ListUserSync { get; set; }
        int LastSyncPage { get; set; }
        List<MenuContextoAppDTO> MenuContextoApp { get; set; }
        List<BannerDTO> ListaBanner { get; set; }
        string MenuPermitido { get; set; }
        string GUIDLoginLoja { get; set; }
        List<string> LstCategoriasNaoExistentes { get; set; }

        /// <summary>
        /// The only method in the contract; implementations define what it initializes.
        /// </summary>
        void InicializaPermissoesRM();

    }
}
