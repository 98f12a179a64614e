/*
 * Holds card payment data for a selected bill and binds it to a payment page: serialized fields
 * carry amount, installments, card, holder and transaction details, while JsonIgnore members drive
 * the screen. Automatic payment is offered only for credit cards on a bill whose recurrence is not
 * already enabled. Setting CardType to debit clears that flag and raises change notices for the
 * dependent bindings. NumeroParcelas feeds both the serialized Installments and the
 * per-installment amount computed from the Amount string.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Newtonsoft.Json;
using SyviRia.Educonnect.Model.DTO;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Views.Page.Financeiro
{
    public class DadosCartaoDTO : RMSNotifyObject
    {
        private ObservableCollection<DigitalWalletDto> _listaCarteiraDigital;

        public List<BankBilletDto> BankBilletList { get; set; }

        /// <summary>
        /// Assigning this raises no change notice, so bindings on the automatic payment members
        /// refresh only when another setter raises them.
        /// </summary>
        [JsonIgnore]
        public BoletoItem BoletoSelecionado { get; set; }

        private bool _habilitarPagamentoAutomatico;
        [JsonIgnore]
        public bool HabilitarPagamentoAutomatico
        {
            // True only when the stored flag is set, a bill is selected and its recurrence is not
            // enabled; a null RecurrenceEnabled counts as false, so a set flag with null
            // recurrence gives true.
            get
            {
                return _habilitarPagamentoAutomatico && BoletoSelecionado != null ? !BoletoSelecionado.RecurrenceEnabled.GetValueOrDefault() : false;
            }
            set
            {
                // Notifies only on an actual change, so the repeated false written by the CardType
                // setter does not re-notify.
                if (value != _habilitarPagamentoAutomatico)
                {
                    _habilitarPagamentoAutomatico = value;
                    RaisePropertyChanged(nameof(HabilitarPagamentoAutomatico));
                }
            }
        }

        [JsonIgnore]
        public bool HabilitarPagamentoAutomaticoEnabled
        {
            get
            {
                // Requires a credit card and a selected bill without recurrence; debit, any other
                // card type, or no bill gives false.
                return CardType == CardTypeEnum.Credito && BoletoSelecionado != null ? !BoletoSelecionado.RecurrenceEnabled.GetValueOrDefault() : false;
            }
        }

        [JsonIgnore]
        public bool EscolheuPagamentoAutomatico { get; set; }

        [JsonIgnore]
        public string TextColorPagAutomaticoEnabled
        {
            get
            {
                if (HabilitarPagamentoAutomaticoEnabled)
                    return "Gray";

                return "LightGray";
            }
        }

        [JsonIgnore]
        public ObservableCollection<DigitalWalletDto> ListaCarteiraDigital
        {
            get => _listaCarteiraDigital;
            set
            {
                _listaCarteiraDigital = value;
                RaisePropertyChanged(nameof(ListaCarteiraDigital));
            }
        }

        /// <summary>
        /// Kept as text and parsed by ValorDasParcelas; setting it raises no change notice.
        /// </summary>
        public string Amount { get; set; }

        [JsonIgnore]
        public int MaxNumberInstallments { get; set; }

        /// <summary>
        /// Serialized view of NumeroParcelas, whose setter raises this notice; never null despite
        /// the nullable type.
        /// </summary>
        public int? Installments
        {
            get
            {
                return NumeroParcelas;
            }
        }
        public string PaymentType { get; set; }
        public string CardHolderName { get; set; }
        public string CardNumber { get; set; }
        public string CardToken { get; set; }
        public int? ExpirationMonth { get; set; }
        public int? ExpirationYear { get; set; }

        [JsonIgnore]
        public string ExpiraEm
        {
            get
            {
                // Convert.ToString of a null int? gives an empty string, so a missing month and
                // year yield just "/"; 5 and 2030 give "5/2030", with no zero padding.
                return Convert.ToString(ExpirationMonth) + "/" + Convert.ToString(ExpirationYear);
            }
        }
        public string SecurityCode { get; set; }
        public CardFlagEnum CardFlag { get; set; }

        private CardTypeEnum _cardType;
        [JsonIgnore]
        public CardTypeEnum CardType
        {
            get => _cardType;
            set
            {
                _cardType = value;

                // Debit turns automatic payment off; the notices below refresh the color and the
                // enabled flag, whose getters read CardType.
                if (_cardType == CardTypeEnum.Debito)
                    HabilitarPagamentoAutomatico = false;

                RaisePropertyChanged("TextColorPagAutomaticoEnabled");
                RaisePropertyChanged("HabilitarPagamentoAutomaticoEnabled");
            }
        }
        [JsonIgnore]
        public string TextoTipoCartao 
        {
            get
            {
                // Only credit gets a translated label; every other type shows nothing.
                if(CardType == CardTypeEnum.Credito)
                    return RMSTranslator.Instance["SEduCredito"];

                return string.Empty;
            }
        }
        public string ReferenceId { get; set; }
        public int? DigitalWalletCode { get; set; }
        public bool? SaveCard { get; set; }
        public string FirstNameHolder { get; set; }
        public string LastNameHolder { get; set; }
        public string EmailHolder { get; set; }
        public string PhoneHolder { get; set; }
        public string CpfHolder { get; set; }
        public string AddressHolder { get; set; }
        public string AddressNumberHolder { get; set; }
        public string AddresComplementHolder { get; set; }
        public string ZipCodeHolder { get; set; }
        public string NeighbourhoodHolder { get; set; }
        public string CityHolder { get; set; }
        public string StateHolder { get; set; }
        public string CountryHolder { get; set; }
        public string AuthenticationTransactionId { get; set; }
        public string Payload { get; set; }
        public object AntifraudFields { get; set; }
        public bool CopiedCard { get; set; }
        public string SessionCode { get; set; }
        public string ProductDescription { get; set; }
        public string IpAddress { get; set; }

        private int _numeroParcelas;

        [JsonIgnore]
        public int NumeroParcelas
        {
            get => _numeroParcelas;
            set
            {
                // Raising all three notices keeps the Installments and ValorDasParcelas bindings
                // in step, since both derive from this field.
                _numeroParcelas = value;
                RaisePropertyChanged(nameof(NumeroParcelas));
                RaisePropertyChanged(nameof(Installments));
                RaisePropertyChanged(nameof(ValorDasParcelas));
            }
        }

        [JsonIgnore]
        public decimal ValorDasParcelas
        {
            get
            {
                // Zero installments count as one so the division cannot fail; Amount "300" with 3
                // installments gives 100.
                var quantidadeParcelas = NumeroParcelas == 0 ? 1 : NumeroParcelas;

                // decimal.Parse uses the current culture and throws when Amount is null or not a
                // number.
                return decimal.Parse(Amount) / quantidadeParcelas;
            }
        }

        [JsonIgnore]
        public string TituloPagina { get; set; }

        [JsonIgnore]
        public string LabelConfirmacaoPorFuncao
        {
            get
            {
                // Payment mode shows the payment confirmation label; any other mode shows the
                // save-card label.
                if (FuncaoPagina == FuncaoPaginaDadosCartaoEnum.Pagamento)
                    return RMSTranslator.Instance["SEduLabelConfirmacaoDePagamento"];

                return RMSTranslator.Instance["SEduLabelSalvarCartao"];
            }
        }

        [JsonIgnore]
        public FuncaoPaginaDadosCartaoEnum FuncaoPagina { get; set; }

        [JsonIgnore]
        public bool HabilitaPagamento { get; set; }

        private decimal _valorLiquidoBoleto;

        [JsonIgnore]
        public decimal ValorLiquidoBoleto 
        { 
            get => _valorLiquidoBoleto;
            set
            {
                _valorLiquidoBoleto = value;
                RaisePropertyChanged(nameof(ValorLiquidoBoleto));
            }

        }

        [JsonIgnore]
        public byte[] ImagemUsuario { get; set; }

        [JsonIgnore]
        public DateTime DataVencimento { get; set; }
        public int TransactionCode { get; set; }
        public string TransactionMode { get; set; }

        #region Criptografia

        /// <summary>
        /// These encrypted values are left out when the object is serialized.
        /// </summary>
        [JsonIgnore]
        public string EncryptedCardNumber { get; set; }

        [JsonIgnore]
        public string EncryptedExpiryMonth { get; set; }

        [JsonIgnore]
        public string EncryptedExpiryYear { get; set; }

        [JsonIgnore]
        public string EncryptedSecurityCode { get; set; }
        #endregion
    }
}
