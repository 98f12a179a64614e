using System.Threading.Tasks;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// Interface to Share App for Forms.
    /// <list type="bullet">
    /// <item>Message</item>
    /// <item>File</item>
    /// </list>
    /// </summary>
    public interface IRMSShareableService
    {
        /// <summary>
        /// Share Text
        /// </summary>
        /// <param name="textToShare"></param>
        void Share(string textToShare);

        /// <summary>
        /// Share Image
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="imageAsBytes"></param>
        /// <returns></returns>
        Task ShareImage(string title, string message, byte[] imageAsBytes);
    }
}
