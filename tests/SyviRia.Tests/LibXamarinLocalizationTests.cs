/*
 * Checks RMSResourceDictionary built from the Dictionary resource type under the default and the
 * pt-BR UI culture, and RMSTranslator.Instance once the container is set up. A key with no text
 * comes back as the key in brackets, so finding no "[" shows that every listed key has text in
 * both cultures.
 */
using System.Globalization;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Localization.Translator;
using Xunit;

namespace SyviRia.Tests
{
    public class TranslationTests
    {
        static readonly string[] Keys =
        {
            "SEduLabelMensagem", "SEduLabelConfirmacao", "SEduCaptionSim", "SEduCaptionNao", "SLibBuscar",
            "SLibAzureAcaoInvalida", "SLibAzureOperacaoInvalida", "SLibAzureErroSincAsync",
            "SLibAzureEstrategiaServiceBaseNaoDefinida", "SLibAzureQueryIdNaoDefinida",
            "SLibAzureEstrategiaSyncTableNaoDefinida", "SLibAzureMobileSeriviceNaoDefinido",
            "SEduContrato", "SEduCredito", "SEduLabelConfirmacaoDePagamento", "SEduLabelSalvarCartao"
        };

        /// <summary>
        /// The culture is switched only around the constructor and restored in finally. The
        /// dictionary picks its language from that culture, while later tests keep the process
        /// culture even if construction throws.
        /// </summary>
        static RMSResourceDictionary For(string culture)
        {
            var previous = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = new CultureInfo(culture);
            try
            {
                return new RMSResourceDictionary(typeof(Dictionary));
            }
            finally
            {
                CultureInfo.CurrentUICulture = previous;
            }
        }

        [Fact]
        public void Every_key_has_a_default_and_a_portuguese_text()
        {
            var english = For("");
            var portuguese = For("pt-BR");

            foreach (var key in Keys)
            {
                Assert.DoesNotContain("[", english[key]);
                Assert.DoesNotContain("[", portuguese.GetResourceByKey(key));
            }
            Assert.Equal("Yes", english["SEduCaptionSim"]);
            Assert.Equal("Sim", portuguese["SEduCaptionSim"]);
            // Translated texts keep their format placeholders, here filled with "Nota".
            Assert.Equal("O id de consulta de Nota não foi definido.", string.Format(portuguese["SLibAzureQueryIdNaoDefinida"], "Nota"));
        }

        [Fact]
        public void Missing_key_shows_in_brackets_and_the_translator_uses_the_registered_dictionary()
        {
            _ = SyviRia.Tests.App.Container;

            Assert.Equal("[SNoSuchKey]", RMSTranslator.Instance["SNoSuchKey"]);
            // The expected text follows the translator's own culture, so this test passes in
            // either language.
            Assert.Equal(RMSTranslator.Instance.CultureLanguage == "pt-BR" ? "Buscar" : "Search", RMSTranslator.Instance["SLibBuscar"]);
        }
    }
}
