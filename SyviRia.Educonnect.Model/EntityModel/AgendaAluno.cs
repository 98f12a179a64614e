using System.Collections.Generic;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Contexto de Agenda do Aluno
    /// </summary>
    public class AgendaAluno : AgendaAlunoBase, IFotoAluno
    {
        /// <summary>
        /// Lista de Id de turmas disciplinas dos aluno
        /// </summary>
        private List<int> _lstIdTurmaDisc = new List<int>();

        /// <summary>
        /// Representa se a agenda está em execução de requisição
        /// </summary>
        private bool _isRunning = true;

        #region IAgendaAlunoContexto Properties

        /// <summary>
        /// Código da Coligada.
        /// </summary>
        public int CodColigada { get; set; }

        /// <summary>
        /// RA
        /// </summary>
        public string RA { get; set; }

        /// <summary>
        /// Indica se o aluno esta selecionado
        /// </summary>
        private bool _isChecked;
        /// <summary>
        /// Raises the change so bound selection views update.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// Defaults to an empty list, but the setter can replace it with null.
        /// </summary>
        public List<int> LstIdTurmaDisc
        {
            get { return _lstIdTurmaDisc; }
            set { _lstIdTurmaDisc = value; }
        }

        /// <summary>
        /// Alerta avisando que o aluno possui recado.
        /// </summary>
        private bool _alertaRecadoIsVisible;

        /// <summary>
        /// Raises the change so the message alert shows or hides at once.
        /// </summary>
        public bool AlertaRecadoIsVisible
        {
            get { return _alertaRecadoIsVisible; }
            set
            {
                _alertaRecadoIsVisible = value;
                RaisePropertyChanged(nameof(AlertaRecadoIsVisible));
            }
        }

        /// <summary>
        /// Representa se a agenda está em execução de requisição
        /// </summary>
        public bool IsRunning
        {
            // Starts true, so a new student shows as loading until this is set to false.
            get { return _isRunning; }
            set
            {
                _isRunning = value;
                RaisePropertyChanged(nameof(IsRunning));
            }
        }

        #endregion IAgendaAlunoContexto Properties

    }
}
