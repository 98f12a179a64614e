using System.Collections.Generic;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Common.DependencyService.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Lib.Xamarin.Forms.View.Pages.Interface;
using SyviRia.Lib.Xamarin.Forms.ViewModel;
using SyviRia.Lib.Xamarin.Forms.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Forms;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Localization.Translator;
using SyviRia.Lib.Xamarin.Localization.Translator.Interface;
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Lib.Xamarin {

    /// <summary>
    /// Essa classe deve ser sempre extendida no projeto principal do APP. Exemplo, SyviRia.App.Xamarin.EduCONNECTDependencyRegister.cs
    /// para que o Xamarine nao crie uma classe com esse namespace na pasta Boin do android e IOS
    /// e todas as implementaçãoes de navegação minhas seja chamada no lugar da nativa.
    /// </summary>
    /// <example>
    ///  SyviRia.App.Xamarin.EduCONNECTDependencyRegister.cs
    /// </example>
    public class RMSDependencyRegister {

        /// <summary>
        /// Dependências nessesárias para a biblioteca funcionar.
        /// </summary>
        private readonly List<IRMSDependencyObject> dependencies = new List<IRMSDependencyObject>();

        public RMSDependencyRegister() {

            
        }

        /// <summary>
        /// Realiza a injecão de dependecias do lib e do projeto em seguida cria a instancia do unity RMSDependencyService.Container
        /// </summary>
        public virtual void Initialize() {
            // Order matters: the lib's registrations are collected before the app's, so the app's
            // entries come later in the list passed to the container factory.
            List<IRMSDependencyObject> dependenciasDoApp = new List<IRMSDependencyObject>();
            // The returned list is always empty. The lib's registrations are added to the shared
            // "dependencies" field and reach the container only through CreateDependencies below.
            dependenciasDoApp.AddRange(this.CreateLibDependencies());
            // An override must return base.CreateDependencies() or a list that contains it.
            // Otherwise every lib registration (settings, pages, view models, dictionary) is
            // dropped.
            dependenciasDoApp.AddRange(this.CreateDependencies());
            // Calling Initialize twice adds the lib registrations to the field again, so the list
            // then holds each one twice.
            var container = RMSDependencyContainerFactory.GetContainer(dependenciasDoApp);
            RMSDependencyResolver.Container.UnityInjection(container);
        }


        /// <summary>
        /// Dependências adicionais do projeto
        /// </summary>
        protected virtual List<IRMSDependencyObject> CreateDependencies() {
            // This one list holds both the lib's and the app's registrations, because both
            // RMSInject overloads write here.
            return this.dependencies;
        }

        /// <summary>
        /// Cria todas as dependencias do lib
        /// </summary>
        private List<IRMSDependencyObject> CreateLibDependencies() {
            List<IRMSDependencyObject> dependencias = new List<IRMSDependencyObject>();
            // The settings are registered PerResolve rather than with the PerThread default of the
            // other overload.
            this.RMSInject<IRMSSettings, RMSSettings>(CicloVidaEnum.PerResolve);

            /***
             * Interface com o contexto da plataforma
             * é a classe que resolve o problema da navegação entre as pagina
             * temo casos que sempre sera criado uma classe para cada plataforma
             * e nelas as implementações da Plataforma nativa
             * que nela criamos implementação de abrir uma nova pagina. A base é a RMSBasePage
             * **/
            // Transiente: each page gets a context of its own, so a push runs on the page that asks for it.
            this.RMSInject<IPageContext, RMSPageContext>(CicloVidaEnum.Transiente);

            // Página de carregamento - Splash do aplicativo
            this.RMSInject<IRMSLoadingPage, RMSLoadingPage>(CicloVidaEnum.PerResolve);

            // Base das ViewModels
            this.RMSInject<IRMSViewModelBase, RMSViewModelBase>();

            // View model do carregamento
            this.RMSInject<IRMSLoadingViewModel, RMSLoadingViewModel>(CicloVidaEnum.PerResolve);

            // Página padrão do OAuth do usuário.
            // OBS: Reescreva o RMSOauthPage e RMSOauthViewModel caso o seu oauth seja diferente do  template do RM.
            this.RMSInject<IRMSOAuthPage, RMSOAuthPage>(CicloVidaEnum.Transiente);

            // View model da página OAuth do usuário.
            // OBS: Reescreva o RMSOauthPage e RMSOauthViewModel caso o seu oauth seja diferente do template do RM.
            this.RMSInject<IRMSOAuthViewModel, RMSOAuthViewModel>(CicloVidaEnum.Transiente);

            // Tradução dele Dicionario de Resources do Aplicatico
            this.RMSInject<IRMSTranslatorDictionary>(new RMSResourceDictionary(typeof(Dictionary)));

            return dependencias;
        }

        /// <summary>
        /// Registers a ready-made instance for T. Every resolve of T gets this same object.
        /// </summary>
        protected void RMSInject<T>(T instancia) {
            this.dependencies.Add(new RMSDependencyObject(typeof (T), instancia, false));
        }

        /// <summary>
        /// T2 needs a public parameterless constructor (new()). Without a lifecycle argument the
        /// registration is PerThread.
        /// </summary>
        protected virtual void RMSInject<T1, T2>(CicloVidaEnum cicloVida = CicloVidaEnum.PerThread) where T2 : class, T1, new() {
            this.dependencies.Add(new RMSDependencyObject(typeof(T1), typeof(T2), cicloVida, false));
        }
    }
}
