using System.Collections.Generic;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Contexto de Agenda da Turma
    /// </summary>
    public class AgendaTurma : AgendaTurmaBase
    {
        #region Properties

        /// <summary>
        /// Indica se a Turma esta selecionado
        /// </summary>
        private bool _isChecked;
        /// <summary>
        /// Selection state of the class in the view.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Indica se a Turma esta aberta ou fechada na view
        /// </summary>
        private bool _isCollapsed;
        /// <summary>
        /// Tracks whether the class is shown open or closed.
        /// </summary>
        public bool IsCollapsed
        {
            get { return _isCollapsed; }
            set
            {
                _isCollapsed = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Representa se a agenda está em execução de requisição
        /// </summary>
        private bool _isRunning;
        /// <summary>
        /// Starts false, unlike AgendaAluno.IsRunning, which starts true.
        /// </summary>
        public bool IsRunning
        {
            get { return _isRunning; }
            set
            {
                _isRunning = value;
                RaisePropertyChanged();
            }
        }


        /// <summary>
        /// Lista de Contextos de alunos
        /// </summary>
        public List<AgendaAluno> Alunos { get; set; }

        #endregion Properties

    }
}
