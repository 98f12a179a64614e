/*
 * An answer record holding Resposta against IdMensagemOrigem, scoped by CodInstituicao,
 * CodColigada, CodFilial and NivelEnsino and built on BaseCloudDTO; ItensRespostaEnqueteDTO wraps
 * a page of answers with a hasNext flag.
 */
using System;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class ItensRespostaEnqueteDTO
    {
		public bool hasNext { get; set; }
		public List<RespostaEnqueteDTO> items { get; set; }
    }

	public class RespostaEnqueteDTO : BaseCloudDTO
	{
		public string CodInstituicao { get; set; }
		public int CodColigada { get; set; }
		public int CodFilial { get; set; }
		public string NivelEnsino { get; set; }
		public string CodUsuario { get; set; }
		public string IdMensagemOrigem { get; set; }
		public string Resposta { get; set; }
		public DateTimeOffset DataEnvioMensagem { get; set; }
	}
}
