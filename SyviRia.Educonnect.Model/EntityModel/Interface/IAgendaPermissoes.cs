/*
 * Defines five boolean flags that gate agenda access, named for professor, responsavel, recado and
 * lote actions.
 */
namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IAgendaPermissoes
    {
        bool IsAcessoProfessor { get; set; }
        bool IsAcessoResponsavel { get; set; }
        bool IsAcessoEnviarRecadoRespParaProf { get; set; }
        bool IsAcessoVisualizarRecadoDoResp { get; set; }
        bool IsAcessoLiberarEventoEmLote { get; set; }
    }
}
