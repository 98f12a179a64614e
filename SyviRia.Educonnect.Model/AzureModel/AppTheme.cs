/*
 * Holds an app theme: a display name, menu, divider, page and text colours, a logo as raw bytes
 * and two social app ids. Nome never returns null or empty, and ThemeColor is derived from the
 * colour properties on its first read and then cached, so MenuTextColor, PageBackgroundColor and
 * MenuBackGroundColor should be set before anything reads ThemeColor.
 */
using Newtonsoft.Json;
using SyviRia.Educonnect.Model.AzureModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.AzureModel
{
    public class AppTheme : RMSCloudModelBase, IAppTheme
    {
        private static readonly string NomeEduCONNECTPadrao = "eduCONNECT";
        /// <summary>
        /// Setting Nome to null or empty is stored, but the getter still returns the default, so
        /// callers never see an empty name.
        /// </summary>
        private string _nome = NomeEduCONNECTPadrao;
        private string _menuBackGroundColor;
        private string _menuTextColor;
        private string _themeColor;
        

        public string Nome
        {
            get
            {
                if (!string.IsNullOrEmpty(_nome))
                {
                    return _nome;
                }
                else
                {
                    return NomeEduCONNECTPadrao;
                }
            }
            set
            {
                _nome = value;
            }
        }

        public string MenuBackGroundColor
        {
            get
            {
                return _menuBackGroundColor;
            }
            set
            {
                _menuBackGroundColor = value;
            }
        }
        
        public string MenuTextColor 
        {
            get
            {
                return _menuTextColor;
            }
            set
            {
                _menuTextColor = value;
            }
        }

        public string DividerBottomColor { get; set; }
        public string PageBackgroundColor { get; set; }
        public string TextColorPrimary { get; set; }
        public byte[] Logomarca { get; set; }
        public string FacebookAppId { get; set; }
        public string GoogleAppId { get; set; }

        /// <summary>
        /// Uses MenuTextColor unless it equals PageBackgroundColor ignoring case, then
        /// MenuBackGroundColor; e.g. "#fff" and "#FFF" both upper to "#FFF", so the menu background
        /// wins. The result is cached, so later colour changes are ignored unless it came out null
        /// or empty.
        /// </summary>
        public string ThemeColor
        {
            get
            {
                if (string.IsNullOrEmpty(_themeColor))
                {
                    // An unset MenuTextColor or PageBackgroundColor compares as null instead of throwing.
                    _themeColor = MenuTextColor?.ToUpper() == PageBackgroundColor?.ToUpper() ? MenuBackGroundColor : MenuTextColor;
                }
                return _themeColor;
            }
        }
    }
}
