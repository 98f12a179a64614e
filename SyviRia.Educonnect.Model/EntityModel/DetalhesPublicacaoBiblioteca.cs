using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// One labelled detail field of a library publication.
    /// </summary>
    public class DetalhesPublicacaoBiblioteca : RMSNotifyObject
    {
        /// <summary>
        /// Nome do campo
        /// </summary>
        public string NomeCampo { get; set; }

        /// <summary>
        /// Texto do campo
        /// </summary>
        public string Texto { get; set; }

        /// <summary>
        /// Indica se o campo é uma url
        /// </summary>
        private bool _isUrl { get; set; }

        /// <summary>
        /// Raises the change so the view switches between link and plain text.
        /// </summary>
        public bool IsUrl
        { 
            get => _isUrl; 
            set
            {
                _isUrl = value;
                RaisePropertyChanged(nameof(IsUrl));
            }
        }


    }
}
