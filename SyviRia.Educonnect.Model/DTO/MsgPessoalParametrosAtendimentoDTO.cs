/*
 * Bundles a logged-in user, company, branch, course type and RA with a service room whose Id is
 * derived from its codes.
 */
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalParametrosAtendimentoDTO
    {
        public SocialLoginDTO UsuarioLogado { get; set; }
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public string CodTipoCurso { get; set; }
        public string RA { get; set; }
        public SalaAtendimentoDTO SalaAtendimento { get; set; }
    }

    public class SalaAtendimentoDTO
    {
        public string CodColigada { get; set; }
        public string CodFilial { get; set; }
        public string CodTipoCurso { get; set; }
        public string CodSala { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// Codes "1", "2", "3" and "10" give "1|2|3|10"; null parts join as empty text, so null
        /// first two give "||3|10".
        /// </summary>
        public string Id
        {
            get
            {
                return CodColigada + "|" + CodFilial + "|" + CodTipoCurso + "|" + CodSala;
            }
        }
    }
}
