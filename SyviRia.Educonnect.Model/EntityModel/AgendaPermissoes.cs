using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Agenda access flags. Each flag is false unless it is set.
    /// </summary>
    public class AgendaPermissoes : IAgendaPermissoes
    {
        /// <summary>
        /// Professor
        /// </summary>
        public bool IsAcessoProfessor { get; set; }

        /// <summary>
        /// Responsável
        /// </summary>
        public bool IsAcessoResponsavel { get; set; }

        /// <summary>
        /// permissão 4606 é true para poder enviar recado em uma atividade
        /// </summary>
        public bool IsAcessoEnviarRecadoRespParaProf { get; set; }

        /// <summary>
        /// Informe se o responsável(ou aluno) pode ter acesso a exibição dos recados
        /// </summary>
        public bool IsAcessoVisualizarRecadoDoResp { get; set; }

        /// <summary>
        /// Permissão que libera abrir agendas do proprio professor para agendar um evento em lote por disciplina/aluno
        /// </summary>
        public bool IsAcessoLiberarEventoEmLote { get; set; }
    }
}
