using System;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Dados comuns do aluno na agenda
    /// </summary>
    public class AgendaAlunoBase : RMSNotifyObject
    {
        /// <summary>
        /// Nome do aluno
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Foto do aluno
        /// </summary>
        private byte[] _imagem;
        /// <summary>
        /// Raises the change so bound views redraw the photo when it is set.
        /// </summary>
        public byte[] Imagem
        {
            get { return _imagem; }
            set
            {
                _imagem = value;
                RaisePropertyChanged(nameof(Imagem));
            }
        }

        /// <summary>
        /// Idade calculada a partir da data de nascimento
        /// </summary>
        public int Idade
        {
            get
            {
                // Age is zero when no birth date was set, since DataNascimento stays MinValue.
                int idade = 0;
                if (DataNascimento != DateTime.MinValue)
                {
                    var hoje = DateTime.Today;
                    idade = hoje.Year - DataNascimento.Year;
                    // One is subtracted if this year's birthday has not come yet. For example,
                    // born 2010-12-20, on 2024-06-01 the age is 13.
                    if (DataNascimento > hoje.AddYears(-idade))
                        idade--;
                }
                return idade;
            }
        }

        /// <summary>
        /// Curso do aluno
        /// </summary>
        public string Curso { get; set; }

        /// <summary>
        /// Define a data de nascimento a partir de um texto no formato ano-mês-dia
        /// </summary>
        public void SetDataNascimentoStr(string dataNascimentoStr)
        {
            if (!string.IsNullOrEmpty(dataNascimentoStr))
            {
                // Input such as "2010-05-07" splits into year, month and day. Text without three
                // parts leaves the date unchanged. Non-numeric parts make Convert.ToInt32 throw,
                // and an impossible date makes the DateTime constructor throw.
                var partes = dataNascimentoStr.Split(new[] { '-' }, 3);
                if (partes.Length == 3)
                    DataNascimento = new DateTime(Convert.ToInt32(partes[0]), Convert.ToInt32(partes[1]), Convert.ToInt32(partes[2]));
            }
        }

        /// <summary>
        /// Data de nascimento do aluno
        /// </summary>
        public DateTime DataNascimento { get; set; } = DateTime.MinValue;
    }
}
