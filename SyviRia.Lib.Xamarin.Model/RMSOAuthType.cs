/*
 * Maps OAuth providers to integer codes and back: Indefinido 0, Facebook 1, Google 2. Both
 * directions fall back to Indefinido, so only the three known values round-trip.
 */
namespace SyviRia.Lib.Xamarin.Model
{
    public enum RMSOAuthTypeEnum
    {
        Indefinido,
        Facebook,
        Google,
    }

    public static class RMSOAuthType
    {
        /// <summary>
        /// An enum value cast from an out-of-range int reaches default and yields 0.
        /// </summary>
        public static int Code(RMSOAuthTypeEnum oAuthEnum)
        {
            switch (oAuthEnum)
            {
                case RMSOAuthTypeEnum.Indefinido:
                    return 0;

                case RMSOAuthTypeEnum.Facebook:
                    return 1;

                case RMSOAuthTypeEnum.Google:
                    return 2;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Unknown codes such as 7 or -1 become Indefinido instead of throwing.
        /// </summary>
        public static RMSOAuthTypeEnum Enum(int code)
        {
            switch (code)
            {
                case 0:
                    return RMSOAuthTypeEnum.Indefinido;

                case 1:
                    return RMSOAuthTypeEnum.Facebook;

                case 2:
                    return RMSOAuthTypeEnum.Google;

                default:
                    return RMSOAuthTypeEnum.Indefinido;
            }
        }
    }
}
