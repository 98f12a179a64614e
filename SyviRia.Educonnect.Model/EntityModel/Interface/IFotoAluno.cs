/*
 * Holds photo bytes keyed by CodColigada and RA, plus an IsRunning flag.
 */
namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IFotoAluno
    {
        byte[] Imagem { get; set; }
        int CodColigada { get; set; }
        string RA { get; set; }
        bool IsRunning { get; set; }
    }
}
