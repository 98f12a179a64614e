/*
 * Declares an asynchronous scan that yields the read result as a string.
 */
using System.Threading.Tasks;

namespace SyviRia.Lib.Forms.Cross.Interface
{
    public interface IRMSQrCodeScanningService
    {
        Task<string> ScanAync();
    }
}
