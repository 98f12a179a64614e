/*
 * Plain data shapes for a status response: Responsestatus holds a numeric status, reason and
 * message, plus an array of Detail entries that each pair a location with a message.
 */
namespace SyviRia.Educonnect.Model.EntityModel
{
    public class Responsestatus
    {
        public int status { get; set; }
        public string reason { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Typed as object, so any kind of value can be held here.
        /// </summary>
        public object correlationId { get; set; }
        public Detail[] details { get; set; }
        public _Embedded _embedded { get; set; }
    }

    public class _Embedded
    {
    }

    public class Detail
    {
        public string location { get; set; }
        public string message { get; set; }
    }

    public class _Links
    {
        public object self { get; set; }
        public object[] documentation { get; set; }
        public object[] next { get; set; }
    }
    
}
