/*
 * Checks the dependency container reached through App.Container in three ways. Each library and
 * app interface must resolve to its expected concrete type. Some registrations must give a new
 * object on every resolve while the rest return one shared instance. Resolving something never
 * registered must give null or the type's default instead of throwing.
 */
using System;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Example;
using SyviRia.Lib.Xamarin.Data.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Lib.Xamarin.Forms.View.Pages.Interface;
using SyviRia.Lib.Xamarin.Forms.ViewModel;
using SyviRia.Lib.Xamarin.Forms.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization.Translator;
using SyviRia.Lib.Xamarin.Localization.Translator.Interface;
using SyviRia.Lib.Xamarin.Model.Interface;
using Xunit;

namespace SyviRia.Tests
{
    public class DependencyRegistryTests
    {
        [Fact]
        public void Initialize_registers_the_lib_and_the_app()
        {
            var container = App.Container;

            // Library registrations come first and app registrations follow in the block below;
            // both the generic GetService<T>() form and the GetService(Type) form are used.
            Assert.IsType<RMSSettings>(container.GetService<IRMSSettings>());
            Assert.IsType<RMSPageContext>(container.GetService(typeof(IPageContext)));
            Assert.IsType<RMSLoadingPage>(container.GetService<IRMSLoadingPage>());
            Assert.IsType<RMSLoadingViewModel>(container.GetService<IRMSLoadingViewModel>());
            Assert.IsType<RMSOAuthPage>(container.GetService<IRMSOAuthPage>());
            Assert.IsType<RMSOAuthViewModel>(container.GetService(typeof(IRMSOAuthViewModel)));
            Assert.IsType<RMSViewModelBase>(container.GetService<IRMSViewModelBase>());
            Assert.IsType<RMSResourceDictionary>(container.GetService<IRMSTranslatorDictionary>());

            Assert.IsType<ExampleSQLite>(container.GetService<ISQLite>());
            // This overload also takes arguments as name and value pairs, here "dbName" with
            // "other.db"; the test checks only that a Config still comes back.
            Assert.IsType<Config>(container.GetService<IConfig>("dbName", "other.db"));
            Assert.IsType<EduConnectSettings>(container.GetService<IEduConnectSettings>());
        }

        [Fact]
        public void Only_transient_registrations_give_a_new_object_on_each_resolve()
        {
            var container = App.Container;

            // Two resolves of IConfig or IPageContext give two distinct objects, while each of the
            // four services after them gives the same object both times.
            Assert.NotSame(container.GetService<IConfig>(), container.GetService<IConfig>());
            Assert.NotSame(container.GetService<IPageContext>(), container.GetService<IPageContext>());
            Assert.Same(container.GetService<IEduConnectSettings>(), container.GetService<IEduConnectSettings>());
            Assert.Same(container.GetService<IRMSSettings>(), container.GetService<IRMSSettings>());
            Assert.Same(container.GetService<IConfigDataAccess>(), container.GetService<IConfigDataAccess>());
            Assert.Same(container.GetService<ISQLite>(), container.GetService<ISQLite>());
        }

        [Fact]
        public void Unregistered_types_give_null_or_default()
        {
            var container = App.Container;

            // An unknown interface gives null through every overload, including the one with extra
            // arguments, and a value type such as int gives 0.
            Assert.Null(container.GetService<IDisposable>());
            Assert.Null(container.GetService(typeof(IServiceProvider)));
            Assert.Equal(0, container.GetService<int>());
            Assert.Null(container.GetService<IDisposable>("value", 1));
        }
    }
}
