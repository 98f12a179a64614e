namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Per the note, stored rows use these positions from 0, so never reorder or insert in the
    /// middle; add new values at the end.
    /// </summary>
    public enum AgendaTipoAcao //Os indices são referenciados no BD
    {
        TextoCurto,
        TextoLongo,
        Data,
        Hora,
        Emotion,
        Numero,
        SimNao
    }
}
