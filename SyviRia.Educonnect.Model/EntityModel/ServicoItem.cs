namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// A service billed in a BoletoItem.
    /// </summary>
    public class ServicoItem
    {
    }
}
