using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.AzureModel.Interface
{
    /// <summary>
    /// Contract for institution parameters. The key fields are marked VPK in the notes beside them,
    /// and the rest hold name, token, version and routes.
    /// </summary>
    public interface IParametros : IRMSCloudModelBase, IRMSModel
    {
        /// <summary>
        /// Has no column note, unlike the other key fields.
        /// </summary>
        int CodColigada { get; set; }
        //CODFILIAL									VPK	INT				N								
        int CodFilial { get; set; }
        //NIVELENSINO									VPK	VARCHAR(20)		S								
        string NivelEnsino { get; set; }

        //NOMECOLIGADA														S								
        string Nome { get; set; }
        //TOKEN																S								
        string Token { get; set; }
        //VERSAORM															S								
        string VersaoRM { get; set; }
        //URLEDUCAMOBILE													S								
        string UrlEducaMobile { get; set; }
        //ROUTELOGINEDUCAMOBILE												S								
        string RouteLoginEducaMobile { get; set; }
        //ROUTELOGOUTEDUCAMOBILE											S								
        string RouteLogoutEducaMobile { get; set; }
        //REQUERATUALIZACAOAPP												S								
        bool RequerAtualizacaoApp { get; set; }
    }
}
