namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    using SyviRia.Lib.Xamarin.Forms.Utils;
    using System.Diagnostics.CodeAnalysis;
    using global::Xamarin.Forms;
    using global::Xamarin.Forms.Internals;

    /// <summary>
    /// Defines the <see cref="RMSLabelIcon" />.
    /// </summary>
    public class RMSLabelIcon : RMSBaseLabel
    {
        /// <summary>
        /// Defines the IconText.
        /// </summary>
        public static readonly BindableProperty IconTextProperty =
            BindableProperty.Create(nameof(IconText), typeof(string), typeof(RMSLabelIcon), default(string), propertyChanging: (bindable, oldValue, newValue) =>
            {
                // The cast is unchecked, so this callback expects to be registered only on
                // RMSLabelIcon instances.
                RMSLabelIcon rmsLabel = (RMSLabelIcon)bindable;
                if (rmsLabel == null)
                {
                    return;
                }

                // The earlier glyph, with its separator, is taken out of Text first, so a new glyph
                // replaces it and a null or blank icon value removes it.
                var oldIcon = oldValue?.ToString();
                if (!string.IsNullOrWhiteSpace(oldIcon) && !string.IsNullOrWhiteSpace(rmsLabel.Text))
                {
                    if (rmsLabel.Text == oldIcon)
                        rmsLabel.Text = string.Empty;
                    else if (rmsLabel.Text.StartsWith(oldIcon + " ", System.StringComparison.Ordinal))
                        rmsLabel.Text = rmsLabel.Text.Substring(oldIcon.Length + 1);
                    else if (rmsLabel.Text.EndsWith(" " + oldIcon, System.StringComparison.Ordinal))
                        rmsLabel.Text = rmsLabel.Text.Substring(0, rmsLabel.Text.Length - oldIcon.Length - 1);
                }

                if (newValue == null || string.IsNullOrWhiteSpace(newValue.ToString()))
                {
                    return;
                }

                // This runs in propertyChanging, before the new IconText is stored. The glyph is
                // merged into Text at that point rather than drawn separately.
                if (string.IsNullOrWhiteSpace(rmsLabel.Text))
                {
                    // With no caption yet, Text becomes the glyph alone, with no separator.
                    rmsLabel.Text = newValue.ToString();
                }
                else
                {
                    // The glyph and caption are joined with one space.
                    if (rmsLabel.IconTextFirst)
                    {
                        // For example, glyph G and caption "Sair" give "G Sair" here and "Sair G"
                        // below.
                        rmsLabel.Text = $"{newValue.ToString()} {rmsLabel.Text}";
                    }
                    else
                    {
                        rmsLabel.Text = $"{rmsLabel.Text} {newValue.ToString()}";
                    }
                }
            });

        /// <summary>
        /// Defines the IconTextFirstProperty.
        /// </summary>
        public static readonly BindableProperty IconTextFirstProperty =
                    BindableProperty.Create(nameof(IconTextFirst), typeof(bool), typeof(RMSLabelIcon), true, propertyChanged: (bindable, oldValue, newValue) =>
            {
                // The unchecked cast assumes this is only attached to RMSLabelIcon.
                RMSLabelIcon rmsLabel = (RMSLabelIcon)bindable;
                // Runs once IconTextFirst holds its new value: clearing IconText takes the glyph out
                // and setting it again re-runs the composition above in the new order.
                var iconText = rmsLabel.IconText;
                rmsLabel.IconText = null;
                rmsLabel.IconText = iconText;
            });

        /// <summary>
        /// Initializes a new instance of the <see cref="RMSLabelIcon"/>.
        /// </summary>
        public RMSLabelIcon()
        {
            // The icon font is applied to the whole label, so any caption in Text is drawn with it
            // too.
            this.FontFamily = RMSFont.DefaultIconFontFamily;
        }

        /// <summary>
        /// Gets or sets the IconText.
        /// </summary>
        public string IconText
        {
            get
            {
                return (string)this.GetValue(IconTextProperty);
            }

            set
            {
                this.SetValue(IconTextProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IconTextFirst.
        /// </summary>
        public bool IconTextFirst
        {
            get
            {
                return (bool)this.GetValue(IconTextFirstProperty);
            }

            set
            {
                this.SetValue(IconTextFirstProperty, value);
            }
        }
    }

    /// <summary>
    /// Defines the <see cref="RMSLabelIcons" />.
    /// </summary>
    public class RMSLabelIcons
    {
        /// <summary>
        /// Gets the Notificacao.
        /// </summary>
        public static string Notificacao { get { return "\uE971"; } }

        /// <summary>
        /// Gets the PasswordLogin.
        /// </summary>
        public static string PasswordLogin { get { return "\uE9E4"; } }

        /// <summary>
        /// Gets the UserLogin.
        /// </summary>
        public static string UserLogin { get { return "\uEA5C"; } }

        /// <summary>
        /// Gets the Financeiro.
        /// </summary>
        public static string Financeiro { get { return "\uE9F8"; } }

        /// <summary>
        /// Gets the Carteira.
        /// </summary>
        public static string Carteira { get { return "\uE976"; } }

        /// <summary>
        /// Gets the Academico.
        /// </summary>
        public static string Academico { get { return "\uE904"; } }

        /// <summary>
        /// Gets the MsgPessoal.
        /// </summary>
        public static string MsgPessoal { get { return "\uE9F0"; } }

        /// <summary>
        /// Gets the Configuracoes.
        /// </summary>
        public static string Configuracoes { get { return "\uEA2D"; } }

        /// <summary>
        /// Gets the Sair.
        /// </summary>
        public static string Sair { get { return "\uEA71"; } }

        /// <summary>
        /// Gets the Excluir.
        /// </summary>
        public static string Excluir { get { return "\uEA4E"; } }

        /// <summary>
        /// Gets the Confirmar.
        /// </summary>
        public static string Confirmar { get { return "\uE982"; } }

        /// <summary>
        /// Gets the Executar.
        /// </summary>
        public static string Executar { get { return "\uE9E0"; } }

        /// <summary>
        /// Gets the ChevronRight.
        /// </summary>
        public static string ChevronRight { get { return "\uE986"; } }

        /// <summary>
        /// Gets the Filtro.
        /// </summary>
        public static string Filtro { get { return "\uE9C5"; } }

        /// <summary>
        /// Gets the Menu.
        /// </summary>
        public static string Menu { get { return "\uE9EC"; } }

        /// <summary>
        /// Gets the CalendarioAdicionar.
        /// </summary>
        public static string CalendarioAdicionar { get { return "\uE903"; } }

        /// <summary>
        /// Gets the Calendario.
        /// </summary>
        public static string Calendario { get { return "\uE97C"; } }

        /// <summary>
        /// Gets the QRCode.
        /// </summary>
        public static string QRCode { get { return "\uEA20"; } }

        /// <summary>
        /// Gets the ChevronDown.
        /// </summary>
        public static string ChevronDown { get { return "\uE984"; } }

        /// <summary>
        /// Gets the ChevronUp.
        /// </summary>
        public static string ChevronUp { get { return "\uE98B"; } }

        /// <summary>
        /// Gets the FileCopy.
        /// </summary>
        public static string FileCopy { get { return "\uE998"; } }

        /// <summary>
        /// Gets the CheckBox.
        /// </summary>
        public static string CheckBox { get { return "\uE983"; } }

        /// <summary>
        /// Gets the UnCheckBox.
        /// </summary>
        public static string UnCheckBox { get { return "\uEA3B"; } }

        /// <summary>
        /// Gets the Check.
        /// </summary>
        public static string Check { get { return "\uE981"; } }

        /// <summary>
        /// Gets the CheckCircular.
        /// </summary>
        public static string CheckCircular { get { return "\uE982"; } }

        /// <summary>
        /// Gets the Users.
        /// </summary>
        public static string Users { get { return "\uEA60"; } }

        /// <summary>
        /// Gets the Attachment.
        /// </summary>
        public static string Attachment { get { return "\uEA08"; } }

        /// <summary>
        /// Gets the Camera.
        /// </summary>
        public static string Camera { get { return "\uE97E"; } }

        /// <summary>
        /// Gets the SendMessage.
        /// </summary>
        public static string SendMessage { get { return "\uE967"; } }

        /// <summary>
        /// Gets the TrashBin.
        /// </summary>
        public static string TrashBin { get { return "\uEA4E"; } }

        /// <summary>
        /// Gets the Close.
        /// </summary>
        public static string Close { get { return "\uEA70"; } }

        /// <summary>
        /// Gets the Document.
        /// </summary>
        public static string Document { get { return "\uE9C2"; } }

        /// <summary>
        /// Gets the Imagem.
        /// </summary>
        public static string Imagem { get { return "\uE9D5"; } }

        /// <summary>
        /// Gets the FileDownload.
        /// </summary>
        public static string FileDownload { get { return "\uE9BC"; } }

        /// <summary>
        /// Gets the DownloadCloud.
        /// </summary>
        public static string DownloadCloud { get { return "\uE9AD"; } }

        /// <summary>
        /// Gets the PlusCircle.
        /// </summary>
        public static string PlusCircle { get { return "\uEA1B"; } }

        /// <summary>
        /// Gets the Circle.
        /// </summary>
        public static string Circle { get { return "\uE98D"; } }

        /// <summary>
        /// Gets the PagamentoAutomatico.
        /// </summary>
        public static string PagamentoAutomatico { get { return "\uEA24"; } }

        /// <summary>
        /// Gets the Card.
        /// </summary>
        public static string Card { get { return "\uEA76"; } }

        /// <summary>
        /// Gets the List.
        /// </summary>
        public static string List { get { return "\uE9EC"; } }

        /// <summary>
        /// Gets the Biblioteca.
        /// </summary>
        public static string Biblioteca { get { return "\uE976"; } }

        /// <summary>
        /// Gets the Agenda.
        /// </summary>
        public static string Agenda { get { return "\uE978"; } }

        /// <summary>
        /// Gets the Compartilhar.
        /// </summary>
        public static string Compartilhar { get { return "\uEA2F"; } }

        /// <summary>
        /// Gets the Visualizar.
        /// </summary>
        public static string Visualizar { get { return "\uE9B4"; } }

        /// <summary>
        /// Gets the Maximizar.
        /// </summary>
        public static string Maximizar { get { return "\uE9EB"; } }

        /// <summary>
        /// Gets the Minimizar.
        /// </summary>
        public static string Minimizar { get { return "\uE9F4"; } }

        /// <summary>
        /// Gets the Lixeira.
        /// </summary>
        public static string Lixeira { get { return "\uEA4E"; } }

        /// <summary>
        /// Gets the Cancelar.
        /// </summary>
        public static string Cancelar { get { return "\uEA70"; } }

        /// <summary>
        /// Gets the ArrowUp.
        /// </summary>
        public static string ArrowUp { get { return "\uE968"; } }

        /// <summary>
        /// Gets the Copiar.
        /// </summary>
        public static string Copiar { get { return "\uE9BB"; } }

        /// <summary>
        /// Gets the Recado.
        /// </summary>
        public static string Recado { get { return "\uE9E7"; } }

        /// <summary>
        /// Gets the Alerta.
        /// </summary>
        public static string Alerta { get { return "\uE95A"; } }

        /// <summary>
        /// Gets the CirculoAlerta.
        /// </summary>
        public static string CirculoAlerta { get { return "\uE958"; } }

        /// <summary>
        /// Gets the Voltar.
        /// </summary>
        public static string Voltar { get { return "\uE985"; } }

        /// <summary>
        /// Gets the CheckIn.
        /// </summary>
        public static string CheckIn { get { return "\uE9E9"; } }

        /// <summary>
        /// Gets the Carteirinha.
        /// </summary>
        public static string Carteirinha { get { return "\uE905"; } }
    }
}
