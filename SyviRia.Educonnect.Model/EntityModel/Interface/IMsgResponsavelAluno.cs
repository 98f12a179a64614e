/*
 * Holds a responsavel's user code, name, photo bytes and TipoRelacionamento for the student
 * identified by CodColigada and Ra.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMsgResponsavelAluno : IRMSModelBase, IRMSModel
    {
        string CodUsuario { get; set; }
        string Nome { get; set; }
        byte[] Imagem { get; set; }
        string TipoRelacionamento { get; set; }
        int CodColigada { get; set; }
        string Ra { get; set; }
    }
}
