/// <summary>
/// Declares a screen capture that returns the result as raw bytes.
/// </summary>
public interface IRMSScreenShotService
{
    byte[] Capture();
}
