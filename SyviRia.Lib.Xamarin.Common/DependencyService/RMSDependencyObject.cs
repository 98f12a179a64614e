/*
 * Holds the data for one registration, which RMSDependencyContainerFactory.GetContainer reads to
 * choose between instance and type registration.
 */
using System;
using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;

namespace SyviRia.Lib.Xamarin.Common.DependencyService
{
    public enum CicloVidaEnum
    {
        Transiente = 0,
        Controlador = 1,
        PerResolve = 2,
        PerThread = 3
    }

    public class RMSDependencyObject : IRMSDependencyObject
    {
        private bool _interceptado;

        /// <summary>
        /// Instance registration: TipoClasse stays null and CicloVida keeps its default,
        /// Transiente, which the factory ignores because it registers the instance directly.
        /// </summary>
        public RMSDependencyObject(Type tipoInterface, object instancia, bool interceptado = false)
        {
            TipoInterface = tipoInterface;
            Instancia = instancia;
            Interceptado = interceptado;
        }

        /// <summary>
        /// Type registration: with no lifetime given, CicloVida is Controlador, which the factory
        /// turns into one shared instance.
        /// </summary>
        public RMSDependencyObject(Type tipoInterface, Type classType, CicloVidaEnum cicloVida = CicloVidaEnum.Controlador, bool interceptado = false)
        {
            TipoInterface = tipoInterface;
            TipoClasse = classType;
            CicloVida = cicloVida;
            Interceptado = interceptado;
        }

        public Type TipoClasse { get; private set; }

        public Type TipoInterface { get; private set; }

        /// <summary>
        /// Because this is publicly settable, assigning an instance later makes the factory
        /// register that instance instead of the type mapping.
        /// </summary>
        public object Instancia { get; set; }
        
        private bool Interceptado { set => _interceptado = value; }
        
        public CicloVidaEnum CicloVida { get; private set; }
    }
}
