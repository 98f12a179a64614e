/*
 * Unit tests of model rules with no database work. They cover the all-false start of the message
 * permissions, a bill's colour by due day and its change events, the card DTO's instalment split
 * and labels, menu value mapping, birth-date parsing, notification equality, the theme colour and
 * the payment DTO texts. The constructor touches App.Container so that the app, which also
 * provides the translator, is set up before any test. Expected labels are read through Text, which
 * fails the test if a translation contains "[".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyviRia.Educonnect.Model;
using SyviRia.Educonnect.Model.AzureModel;
using SyviRia.Educonnect.Model.DTO;
using SyviRia.Educonnect.Model.DTO.Financeiro;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Educonnect.Model.Enums;
using SyviRia.Educonnect.Views.Page.Financeiro;
using SyviRia.Lib.Xamarin.Localization;
using Xunit;

namespace SyviRia.Tests
{
    public class ModelRuleTests
    {
        /// <summary>
        /// The value is discarded; reading App.Container only makes sure it is created.
        /// </summary>
        public ModelRuleTests()
        {
            _ = App.Container;
        }

        static string Text(string key)
        {
            var text = RMSTranslator.Instance[key];
            Assert.DoesNotContain("[", text);
            return text;
        }

        [Fact]
        public void Session_settings_start_message_permissions_all_false()
        {
            var settings = App.Container.GetService<IEduConnectSettings>();
            settings.InicializaPermissoesRM();
            var permissions = Assert.IsType<MsgPermissoes>(settings.PermissoesRM);
            // Every bool property declared on IMsgPermissoes is read by reflection from the new
            // instance and must be false.
            Assert.All(typeof(IMsgPermissoes).GetProperties().Where(p => p.PropertyType == typeof(bool)),
                       p => Assert.False((bool)p.GetValue(permissions)));
        }

        [Fact]
        public void Bill_colour_follows_its_due_date_and_changes_are_raised()
        {
            // The server time is 15:00, so each due date below is compared with it.
            var now = new DateTime(2026, 5, 10, 15, 0, 0);
            BoletoItem Bill(DateTime? due) => new BoletoItem { dueDate = due, serverDate = now };

            // A bill due at 08:00 on the server's day is Orange even though that hour has passed,
            // so the colour follows the day. The day before is Red, the day after is Green, and no
            // due date is Green.
            Assert.Equal("Orange", Bill(now.Date.AddHours(8)).CorCalendario);
            Assert.Equal("Red", Bill(now.AddDays(-1)).CorCalendario);
            Assert.Equal("Green", Bill(now.AddDays(1)).CorCalendario);
            Assert.Equal("Green", Bill(null).CorCalendario);

            var bill = Bill(now);
            var raised = new List<string>();
            bill.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            bill.RecurrenceEnabled = true;
            bill.paymentNetTotalAmount = 10m;
            // Events are raised once per property set, in the order of the sets.
            Assert.Equal(new[] { "RecurrenceEnabled", "paymentNetTotalAmount" }, raised);
        }

        [Fact]
        public void Card_payment_splits_the_amount_and_labels_follow_the_page()
        {
            var card = new DadosCartaoDTO { Amount = "300", FuncaoPagina = FuncaoPaginaDadosCartaoEnum.Pagamento };
            var raised = new List<string>();
            card.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            // Before an instalment count is set, the single instalment is the whole 300.
            Assert.Equal(300m, card.ValorDasParcelas);
            card.NumeroParcelas = 3;
            // 300 split over 3 instalments is 100 each. Setting NumeroParcelas also updates
            // Installments and raises its event and the one for the instalment value.
            Assert.Equal(100m, card.ValorDasParcelas);
            Assert.Equal(3, card.Installments);
            Assert.Equal(new[] { "NumeroParcelas", "Installments", "ValorDasParcelas" }, raised);
            // The confirmation label depends on FuncaoPagina: pay for Pagamento, save card for
            // InclusaoCartao.
            Assert.Equal(Text("SEduLabelConfirmacaoDePagamento"), card.LabelConfirmacaoPorFuncao);
            card.FuncaoPagina = FuncaoPaginaDadosCartaoEnum.InclusaoCartao;
            Assert.Equal(Text("SEduLabelSalvarCartao"), card.LabelConfirmacaoPorFuncao);

            // With a bill selected and a credit card, automatic payment can be switched on.
            // Changing to debit turns it off and greys its label further.
            card.BoletoSelecionado = new BoletoItem();
            card.CardType = CardTypeEnum.Credito;
            card.HabilitarPagamentoAutomatico = true;
            Assert.True(card.HabilitarPagamentoAutomaticoEnabled);
            Assert.Equal("Gray", card.TextColorPagAutomaticoEnabled);
            Assert.Equal(Text("SEduCredito"), card.TextoTipoCartao);
            card.CardType = CardTypeEnum.Debito;
            Assert.False(card.HabilitarPagamentoAutomatico);
            Assert.Equal("LightGray", card.TextColorPagAutomaticoEnabled);
            Assert.Contains("HabilitarPagamentoAutomaticoEnabled", raised);
        }

        [Fact]
        public void Menus_birth_dates_notifications_and_payment_texts()
        {
            Assert.Equal(4, MenuEnumValues.GetValue(MenuEnum.Financeiro));
            Assert.Equal(MenuEnum.Agenda, MenuEnumValues.GetEnum(5));

            var student = new AgendaAluno();
            // Both year-month-day and day/month/year text give day 7 of month 5; text of neither
            // form throws FormatException.
            student.SetDataNascimentoStr("2010-05-07");
            Assert.Equal(new DateTime(2010, 5, 7), student.DataNascimento);
            student.SetDataNascimentoStr("07/05/2010");
            Assert.Equal(new DateTime(2010, 5, 7), student.DataNascimento);
            Assert.Throws<FormatException>(() => student.SetDataNascimentoStr("a-b-c"));

            var notice = new NotificationModel { Texto = "Update", Chamada = "Now", TextoAndroid = "A" };
            // Equality compares Texto and Chamada but not TextoAndroid; a different Chamada or an
            // object of another type is not equal.
            Assert.Equal(notice, new NotificationModel { Texto = "Update", Chamada = "Now", TextoAndroid = "B" });
            Assert.NotEqual(notice, new NotificationModel { Texto = "Update", Chamada = "Later" });
            Assert.False(notice.Equals("Update"));
            Assert.Equal("#333", new AppTheme { MenuTextColor = "#333" }.ThemeColor);

            Assert.Equal("Bahia", new PaymentStateDto { StateName = "Bahia", StateAbbreviation = "BA" }.ToString());
            Assert.Equal("Brasil", new PaymentCountryDto { CountryName = "Brasil" }.ToString());
            // The header is the translated contract word, then the contract code, " - " and the
            // term description.
            Assert.Equal(Text("SEduContrato") + " C-9 - 2026/1", new PaymentRecurringDto { ContractCode = "C-9", TermCodeDescription = "2026/1" }.HeaderText);
        }
    }
}
