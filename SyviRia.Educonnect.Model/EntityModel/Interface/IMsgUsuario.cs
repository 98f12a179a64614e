/*
 * Declares a user record on top of IRMSModelBase with identity fields, image bytes and two lists
 * of context DTOs.
 */
using System;
using System.Collections.Generic;

using SyviRia.Lib.Xamarin.Model.Interface;
using SyviRia.Educonnect.Model.DTO;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IMsgUsuario : IRMSModelBase
    {
        int CodColigada { get; set; }

        string RA { get; set; }
        string CodUsuario { get; set; }
        string Nome { get; set; }

        byte[] Imagem { get; set; }

        /// <summary>
        /// Only a getter, so callers cannot set IsAluno; implementers work it out.
        /// </summary>
        bool IsAluno { get; }

        String TipoResponsavel { get; set; }
        List<EduContextUserDTO> ContextosPermitidos { get; set; }
        List<ContextoAlunoDTO> ContextosAluno { get; set; }
    }
}
