/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace SyviRia.Lib.Xamarin.Forms.Utils
{
	public class AppColors
	{
		public AppColors()
		{
		}
	}
}
