using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// One library copy, with its title and detail fields.
    /// </summary>
    public  class ExemplarPublicacaoBiblioteca : RMSNotifyObject
    {
        /// <summary>
        /// Titulo com identificação do exemplar 
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Lista dos detalhes do exemplar
        /// </summary>
        public List<ItemExemplarPublicacaoBiblioteca> CamposExemplar { get; set; }

        /// <summary>
        /// Indica se a publicação está selecionada
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Raises the change so the view redraws the copy's selection.
        /// </summary>
        public bool IsSelected 
        { 
            get => _isSelected;
            set
            {
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

    }
}
