using SyviRia.Educonnect.Model.EntityModel.Interface;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Representa um erro não tratado
    /// </summary>
    public class HttpResponseFlexTokenException
    {
        /// <summary>
        /// Property names become the JSON field names by default, so renaming one changes the
        /// mapping.
        /// </summary>
        public Responsestatus responseStatus { get; set; }
        public _Links _links { get; set; }
    }
}
