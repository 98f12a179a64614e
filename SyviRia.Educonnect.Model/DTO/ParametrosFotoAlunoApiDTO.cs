/*
 * Groups a logged-in SocialLoginDTO with integer company, branch and course type codes and an RA
 * string.
 */
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ParametrosFotoAlunoApiDTO
    {
        public int CodColigada { get; set; }
        public int CodFilial { get; set; }
        public int CodTipoCurso { get; set; }
        public string RA { get; set; }
        public SocialLoginDTO UsuarioLogado { get; set; }
    }
}
