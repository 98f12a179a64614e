using System;
using SyviRia.Lib.Xamarin.Model;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// One invoice (billet). Nullable fields stay null when the response leaves them out.
    /// </summary>
    public class BoletoItem : RMSNotifyObject
    {
        /// <summary>
        /// ID Interno do boleto
        /// </summary>
        public string InternalId { get; set; }

        /// <summary>
        /// Código da Coligada
        /// </summary>
        public int? companyCode { get; set; }

        /// <summary>
        /// Código da Filial
        /// </summary>
        public int? branchCode { get; set; }

        /// <summary>
        /// Código do nível de ensino
        /// </summary>
        public int? levelEducationCode { get; set; }

        /// <summary>
        /// RA's
        /// </summary>
        public string[] studentCodes { get; set; }

        /// <summary>
        /// Código do período letivo da fatura
        /// </summary>
        public int? termCode { get; set; }

        /// <summary>
        /// Descrição do período letivo da fatura
        /// </summary>
        public string termCodeDescription { get; set; }

        /// <summary>
        /// Código da Habilitação selecionada
        /// </summary>
        public int? specializationBranchCode { get; set; }

        /// <summary>
        /// Valor de bolsa VAV
        /// </summary>
        public decimal? scholarshipVAV { get; set; }

        /// <summary>
        /// Valor de Bolsa ESC
        /// </summary>
        public decimal? scholarshipESC { get; set; }

        /// <summary>
        /// Data de vencimento
        /// </summary>
        public DateTime? dueDate { get; set; }

        /// <summary>
        /// Data de vencimento em formato string
        /// </summary>
        public string dueDateString { get; set; }

        /// <summary>
        /// CNPJ - Centro de Custo
        /// </summary>
        public string companyCodeCFO { get; set; }

        /// <summary>
        /// Código do Centro de Custo
        /// </summary>
        public string CFOCode { get; set; }

        /// <summary>
        /// Descrição do Centro de Custo
        /// </summary>
        public string CFOCodeDescription { get; set; }

        /// <summary>
        /// Valor da Parcela
        /// </summary>
        public decimal? paymentValue { get; set; }

        /// <summary>
        /// Valor Liquido
        /// </summary>
        private decimal? _paymentNetTotalAmount;
        /// <summary>
        /// Raises the change so the displayed net amount updates when it is recalculated.
        /// </summary>
        public decimal? paymentNetTotalAmount 
        { 
            get => _paymentNetTotalAmount;
            set
            {
                _paymentNetTotalAmount = value;
                RaisePropertyChanged(nameof(paymentNetTotalAmount));
            }
        }

        /// <summary>
        /// Valor de desconto
        /// </summary>
        public decimal? discountValue { get; set; }

        /// <summary>
        /// Código de Boleto do Banco
        /// </summary>
        public int? bankBilletCode { get; set; }

        /// <summary>
        /// Indica se está baixado
        /// </summary>
        public bool bankBilletPaid { get; set; }

        /// <summary>
        /// Exibe o status do CNAB 
        /// </summary>
        public string CNABStatus { get; set; }

        /// <summary>
        /// Código de Controle
        /// </summary>
        public string bankDocumentNumber { get; set; }

        /// <summary>
        /// Data e hora da baixa do movimento
        /// </summary>
        public DateTime? paymentProcessingDate { get; set; }

        /// <summary>
        /// Status 
        /// </summary>
        public int? financialEntryStatus { get; set; }

        /// <summary>
        /// Acréscimo
        /// </summary>
        public decimal? agreementAddedValue { get; set; }

        /// <summary>
        /// Juros
        /// </summary>
        public decimal? agreementInterestValue { get; set; }

        /// <summary>
        /// Desconto
        /// </summary>
        public decimal? agreementDiscountValue { get; set; }

        /// <summary>
        /// Pagável através de cartão de crédito
        /// </summary>
        public bool canPayWithCredit { get; set; }

        /// <summary>
        /// Pagável através de cartão de débito
        /// </summary>
        public bool canPayWithDebit { get; set; }

        /// <summary>
        /// Pagável através de PIX
        /// </summary>
        public bool canPayWithPix { get; set; }

        /// <summary>
        /// Pagável através de código de barras
        /// </summary>
        public bool canPayWithBarCode { get; set; }

        /// <summary>
        /// Indica se o boleto é recorrente.
        /// </summary>        
        private bool? _recurrenceEnabled = false;
        /// <summary>
        /// Starts false. DadosCartaoDTO treats null the same as false, meaning not recurrent.
        /// </summary>
        public bool? RecurrenceEnabled 
        {
            get
            {
                return _recurrenceEnabled;
            }
            set
            {
                _recurrenceEnabled = value;
                RaisePropertyChanged(nameof(RecurrenceEnabled));
            }
        }

        /// <summary>
        /// Indica se o cliente é terceirizado
        /// </summary>
        public bool outSourcedBankBillet { get; set; }

        /// <summary>
        /// Número do segmento do PIX
        /// </summary>
        public string ipte { get; set; }

        /// <summary>
        /// Indica se o boleto foi registrado
        /// </summary>
        public bool? bankSlipRegistered { get; set; }

        /// <summary>
        /// Informa se é permitido registrar o boleto
        /// </summary>
        public bool? allowBankSlipRegister { get; set; }


        /// <summary>
        /// Data do servidor
        /// </summary>
        public DateTime? serverDate { get; set; }


        public byte[] ImagemUsuario { get; set; }

        /// <summary>
        /// Serviços do boletos
        /// </summary>
        public List<ServicoItem> billetServices { get; set; } = new List<ServicoItem>();

        /// <summary>
        /// Indica se está selecionado na tela
        /// </summary>
        private bool _isSelected;
        public bool IsSelected 
        { 
            get => _isSelected;
            set
            {
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Cor do Frame
        /// </summary>
        private string _colorFrame = "LightGray";
        /// <summary>
        /// Frame colour starts as LightGray until selection logic changes it.
        /// </summary>
        public string ColorFrame
        {
            get => _colorFrame;
            set
            {
                _colorFrame = value;
                RaisePropertyChanged("ColorFrame");
            }
        }

        /// <summary>
        /// Cor do calendário
        /// </summary>
        public string CorCalendario
        {
            get
            {
                // The order of checks matters. Due today wins over overdue, so a bill due earlier
                // today shows Orange, not Red.
                if (VencendoHoje(dueDate))
                    return "Orange";

                // Compares full date and time. If either date is null the comparison is false, and
                // the result is Green.
                if (dueDate < serverDate)
                    return "Red";

                return "Green";
            }
        }

        /// <summary>
        /// Retorna um boolean se a data passado é vence hoje levando em consideração o horário do servidor
        /// </summary>
        private bool VencendoHoje(DateTime? data)
        {
            // A null date becomes DateTime.MinValue. If serverDate is also null, both are MinValue
            // and the method returns true.
            var dia = data.GetValueOrDefault().Day;
            var mes = data.GetValueOrDefault().Month;
            var ano = data.GetValueOrDefault().Year;

            var dataServidor = serverDate.GetValueOrDefault();

            // Compares the calendar day only and ignores the time of day.
            return dia == dataServidor.Day && mes == dataServidor.Month && ano == dataServidor.Year;
        }

        /// <summary>
        /// Indica se o boleto foi cancelado
        /// </summary>
        public bool bankBilletCanceled { get; set; }

        /// <summary>
        /// Indica se o boleto está inativo
        /// </summary>
        public bool bankBilletInactive { get; set; }
	}
}
