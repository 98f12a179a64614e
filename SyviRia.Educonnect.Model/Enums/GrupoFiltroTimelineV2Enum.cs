/*
 * Lists three groups for timeline filters: Mensagens, Periodos and Categorias.
 */
namespace SyviRia.Educonnect.Model.Enums
{
    public enum GrupoFiltroTimelineV2Enum
    {
        Mensagens,
        Periodos,
        Categorias
    }
}
