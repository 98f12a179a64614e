/*
 * Describes one registration: the service type, its implementation class or ready instance, and
 * lifetime.
 */
using System;

namespace SyviRia.Lib.Xamarin.Common.DependencyService.Interface
{
    public interface IRMSDependencyObject
    {
        Type TipoInterface { get; }

        Type TipoClasse { get; }

        object Instancia { get; }
        CicloVidaEnum CicloVida { get; }
    }
}
