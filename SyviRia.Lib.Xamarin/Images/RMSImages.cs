/*
 * Lazily loads login logos as Xamarin.Forms Image views and other pictures as raw byte arrays, all
 * from embedded resources named by namespace plus file name. Each getter loads once and then
 * returns its cached value. The logo Images and two of the byte arrays are held in static fields,
 * so they are shared by all instances. ImagemDefaultUsuario is cached per instance.
 */
using System.Reflection;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Images
{
    public class RMSImages
    {
        static Image _logoVALRELIN;
        public static Image _logoEduCONNECT;

        public static Image LogoVALRELIN
        {
            get
            {
                // A null field triggers creation, so later calls return the same Image object
                // rather than a new one.
                if (_logoVALRELIN == null)
                {
                    _logoVALRELIN = new Image
                    {
                        Source = ImageSource.FromResource("SyviRia.Lib.Xamarin.Images.img_login_logo_valrelin.png")
                    };
                }

                return _logoVALRELIN;
            }
        }

        public static Image LogoEduCONNECT
        {
            get
            {
                if (_logoEduCONNECT == null)
                {
                    _logoEduCONNECT = new Image
                    {
                        Source = ImageSource.FromResource("SyviRia.Lib.Xamarin.Images.img_login_logo_educonnect.png")
                    };
                }

                return _logoEduCONNECT;
            }
        }

        /// <summary>
        /// Returns null when no embedded resource has the name resourceName, so the caller gets
        /// null instead of an exception.
        /// </summary>
        private byte[] ImageDataFromResource(string resourceName)
        {
            byte[] data = null;
            // The resource is looked up in the assembly of this instance's runtime type, so the
            // name must match a resource embedded in that assembly.
            using (var stream = this.GetType().GetTypeInfo().Assembly.GetManifestResourceStream(resourceName))
            {
                if (stream != null)
                {
                    var length = stream.Length;
                    data = new byte[length];
                    stream.Read(data, 0, (int)length);
                }
            }
            return data;
        }

        /// <summary>
        /// Static, yet filled through an instance getter, so whichever instance reads it first
        /// fills it for every instance.
        /// </summary>
        static byte[] _msgUsuarioByteArray;
        public byte[] MsgUsuarioByteArray
        {
            get
            {
                // A missing resource yields null, which leaves this check true, so the lookup runs
                // again on every access.
                if (_msgUsuarioByteArray == null)
                {
                    _msgUsuarioByteArray = ImageDataFromResource("SyviRia.Lib.Xamarin.Images.img_msg_usuario.png");
                }

                return _msgUsuarioByteArray;
            }
        }

        /// <summary>
        /// An instance field, unlike its neighbours, so each RMSImages object loads its own copy.
        /// </summary>
        private byte[] _imagemDefaultUsuario;
        public byte[] ImagemDefaultUsuario
        {
            get
            {
                if (_imagemDefaultUsuario == null)
                {
                    _imagemDefaultUsuario = ImageDataFromResource("SyviRia.Lib.Xamarin.Images.img_default_usuario.png");
                }

                return _imagemDefaultUsuario;
            }
        }

        static byte[] _msgComunicadoByteArray;
        public byte[] MsgComunicadoByteArray
        {
            get
            {
                if (_msgComunicadoByteArray == null)
                {
                    _msgComunicadoByteArray = ImageDataFromResource("SyviRia.Lib.Xamarin.Images.img_msg_comunicado.png");
                }

                return _msgComunicadoByteArray;
            }
        }
    }
}
