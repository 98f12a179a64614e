/*
 * Holds one IdMsgPessoal with arrays of attachment ids and destination user codes.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMsgRetornoEnvio: IRMSModelBase, IRMSModel
    {
        int IdMsgPessoal { get; set; }
        int[] IdMsgPessoalAnexo { get; set; }
        string[] CodUsrDestino { get; set; }
    }
}
