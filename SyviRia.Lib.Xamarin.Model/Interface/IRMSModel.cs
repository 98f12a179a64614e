namespace SyviRia.Lib.Xamarin.Model.Interface
{
    /// <summary>
    /// Marker for every model the lib stores or syncs.
    /// </summary>
    public interface IRMSModel
    {
    }
}
