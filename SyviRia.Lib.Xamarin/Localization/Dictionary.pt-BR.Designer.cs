namespace SyviRia.Lib.Xamarin.Localization {
}
