/*
 * Holds notification texts per platform plus a version and a status, with value equality based on
 * Texto, Chamada and StatusNotificacao only.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public  class NotificationModel
    {
        public string Texto { get; set; }
        public string TextoAndroid { get; set; }
        public string TextoIOS { get; set; }
        public string NovaVersao { get; set; }
        public string Chamada { get; set; }
        public ENotificationStatus StatusNotificacao { get; set; }

        /// <summary>
        /// Returns false for null or other types; TextoAndroid, TextoIOS and NovaVersao are
        /// ignored, so notifications differing only there are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is NotificationModel))
            {
                return false;
            }
            // The is check above ensures this cast succeeds, so notification is not null here.
            NotificationModel notification = obj as NotificationModel;
            if (this.Texto != notification.Texto || this.Chamada != notification.Chamada ||
                this.StatusNotificacao.ToString() != notification.StatusNotificacao.ToString())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Built from the fields that Equals compares, so equal notifications hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return System.HashCode.Combine(Texto, Chamada, StatusNotificacao);
        }
    }
}
