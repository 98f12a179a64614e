/*
 * Declares a user record on top of IRMSModelBase that groups CodInstituicao, CodColigada,
 * CodFilial and NivelEnsino keys, identity and credential fields, Token and TokenRM, image bytes
 * and two lists of context DTOs.
 */
using System;
using System.Collections.Generic;
using SyviRia.Lib.Xamarin.Model.Interface;
using SyviRia.Educonnect.Model.DTO;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IUsuario : IRMSModelBase
    {
        String CodInstituicao { get; set; }

        Int32 CodColigada { get; set; }

        Int32 CodFilial { get; set; }

        String NivelEnsino { get; set; }

        String CodUsuario { get; set; }

        /// <summary>
        /// Kept apart from CodUsuario, so the two values may differ.
        /// </summary>
        String CodUsuarioInformado { get; set; }

        String NomeUsuario { get; set; }

        String Senha { get; set; }

        Byte[] ImagemUsuario { get; set; }

        /// <summary>
        /// TipoUsuario is an int, while TipoUsuarioMsgPessoal is a string.
        /// </summary>
        Int32 TipoUsuario { get; set; }

        String CodUsuarioResponsavel { get; set; }

        String Token { get; set; }

        String CodDispostivo { get; set; }

        String CodDepentente { get; set; }

        /// <summary>
        /// A single string, so any structure inside it is up to implementers.
        /// </summary>
        String DadosAcademicos { get; set; }

        String TokenRM { get; set; }

        String TipoUsuarioMsgPessoal { get; set; }

        String RA { get; set; }

        List<ContextoAlunoDTO> ContextosAluno { get; set; }

        List<EduContextUserDTO> ContextosPermitidos { get; set; }
    }
}
