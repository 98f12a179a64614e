using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// A recipient of a personal message and whether they have read it.
    /// </summary>
    public class MsgDestinatario : RMSModelBase, IMsgDestinatario
    {
        public string CodUsuario { get; set; }
        public string Nome { get; set; }
        public byte[] Imagem { get; set; }
        public int IdMsgPessoal { get; set; }
        public bool MensagemLida { get; set; }
    }
}
