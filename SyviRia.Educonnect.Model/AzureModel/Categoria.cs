/*
 * Describes a category within a CodInstituicao, CodColigada and CodFilial scope, with name,
 * colour, image and flags for push, read confirmation and calendar adding, and hides the inherited
 * Version from JSON.
 */
using Newtonsoft.Json;
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.AzureModel
{
    public class Categoria : RMSAzureModelBase, ICategoria
    {
        public string CodInstituicao { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string IdCategoria { get; set; }
        public string NivelEnsino { get; set; }
        public string NomeCategoria { get; set; }
        public string CorCategoria { get; set; }
        public byte[] Imagem { get; set; }
        public bool PermitePush { get; set; }
        public bool ExigeConfirmacaoLeitura { get; set; }
        public bool PermiteAdicionarCalendario { get; set; }

        /// <summary>
        /// JsonIgnore on the override leaves Version out of Json.NET output and input while the
        /// base value stays readable and writable in code.
        /// </summary>
        [JsonIgnore]
        public override byte[] Version { get => base.Version; set => base.Version = value; }
    }
}
