/*
 * Implements IParametros as a cloud model. It holds the settings keyed by CodColigada, CodFilial
 * and NivelEnsino, such as Nome, Token, VersaoRM, the UrlEducaMobile address and its login and
 * logout routes, and the RequerAtualizacaoApp flag.
 */
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.AzureModel
{
    public class Parametros : RMSCloudModelBase, IParametros
    {
        /// <summary>
        /// Overrides Id only to pass reads and writes straight through to the base property, so it
        /// behaves exactly as the inherited RMSCloudModelBase.Id does.
        /// </summary>
        public override string Id
        {
            get
            {
                return base.Id;
            }
            set
            {
                base.Id = value;
            }
        }

        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string NivelEnsino { get ; set ; }
        public string Nome { get ; set ; }
        public string Token { get ; set ; }
        public string VersaoRM { get ; set ; }
        public string UrlEducaMobile { get; set ; }
        public string RouteLoginEducaMobile { get ; set ; }
        public string RouteLogoutEducaMobile { get ; set ; }
        public bool RequerAtualizacaoApp { get; set; }
    }

}
