/*
 * Lists timeline filters by read state, kind, attachments, images, day windows, period and
 * category.
 */
namespace SyviRia.Educonnect.Model.Enums
{
    public enum FiltroTimelineV2Enum
    {
        /// <summary>
        /// First member, so Default is zero.
        /// </summary>
        Default,
        NaoLidas,
        Lidas,
        Enquete,
        Mensagem,
        SemAnexo,
        ComAnexo,
        SemImagem,
        ComImagem,
        Hoje,
        Dias3,
        Dias7,
        Dias15,
        Dias30,
        Dias60,
        Dias90,
        Periodo,
        Categoria
    }
}
