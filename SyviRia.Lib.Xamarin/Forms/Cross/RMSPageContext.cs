/*
 * Builds pages with their view models and moves between them on a Xamarin.Forms page's navigation
 * stack. Push methods resolve a page and a view model from RMSDependencyResolver.Container, attach
 * a page context to the view model, run the fixed binding sequence in DoLifeCycle, optionally add
 * child pages to a container page, and then push the result normally or modally. Pop methods work
 * through the stored page's INavigation, and the plain pops clear the popped page's binding
 * context and content. Init must run first, because the other members read the page it stores.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Lib.Xamarin.Model;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.Cross
{
    /// <summary>
    /// Navigation and dialog context bound to one page; AfterLifeCycle is virtual so a derived
    /// context can add a final step to the binding sequence.
    /// </summary>
    public class RMSPageContext : IPageContext
    {
        /// <summary>
        ///     the page where this context is assinged
        /// </summary>
        private Page page;

        private IRMSViewModelBase viewModel;

        private IRMSViewModelBase ViewModel
        {
            set => this.viewModel = value;
        }

        /// <summary>
        ///     the IRMSPage for internal solution
        /// </summary>
        /// <value>The page.</value>
        public IRMSPage Page => (IRMSPage)this.page;

        /// <summary>
        ///     Inits the context with the page and the viewmodel.
        /// </summary>
        /// <param name="page">Page.</param>
        /// <param name="vm">Vm.</param>
        public void Init(IRMSPage page, IRMSViewModelBase vm)
        {
            // The page is stored as a Xamarin.Forms Page, so the IRMSPage passed in must also
            // derive from Page or this cast throws InvalidCastException; the Page property casts
            // it back.
            this.page = (Page)page;
            this.ViewModel = vm;
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            try
            {
                return this.page.DisplayAlert(title, message, cancel);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The returned bool is true when the accept button is chosen and false when cancel is
        /// chosen.
        /// </summary>
        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            try
            {
                return this.page.DisplayAlert(title, message, accept, cancel);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Empty hook called as the last step of DoLifeCycle through the view model's PageContext,
        /// after the view model has been bound to its page.
        /// </summary>
        public virtual void AfterLifeCycle(IRMSViewModelBase viewModel)
        {
        }

        /// <summary>
        /// Pops only when the modal stack has entries; with an empty stack nothing is navigated and
        /// the stored page itself is returned.
        /// </summary>
        public async Task<IRMSPage> PopModalAsync()
        {
            if (this.page.Navigation.ModalStack.Any())
            {
                return await this.page.Navigation.PopModalAsync(this.useAnimations).Then(p => Task.FromResult((IRMSPage)p));
            }

            return this.Page;
        }

        public async Task<IRMSPage> PopModalAsync(bool animate)
        {
            if (this.page.Navigation.ModalStack.Any())
            {
                return await this.page.Navigation.PopModalAsync(animate).Then(p => Task.FromResult((IRMSPage)p));
            }

            return this.Page;
        }

        /// <summary>
        /// The popped page is passed to ReleaseResources before it is returned, so its
        /// BindingContext is already null when the caller receives it.
        /// </summary>
        public async Task<IRMSPage> PopAsync()
        {
            return await this.page.Navigation.PopAsync(this.useAnimations).Then(p => this.ReleaseResources((IRMSPage)p)).Then(p =>
                                                                                                             Task
                                                                                                                 .FromResult
                                                                                                                 (p));
        }

        /// <summary>
        /// afterPop runs before ReleaseResources, while the popped page's view model is still
        /// bound; that BindingContext must be an IRMSViewModelBase whose Parent can be cast to T,
        /// or the callback step throws.
        /// </summary>
        public async Task<IRMSPage> PopAsync<T>(Action<T> afterPop)
            where T : IRMSViewModelBase
        {
            return await this.page.Navigation.PopAsync(this.useAnimations).Then(p =>
            {
                var parent = (p.BindingContext as IRMSViewModelBase).Parent;
                afterPop((T)parent);
                return Task.FromResult((IRMSPage)p);
            }).Then(p => this.ReleaseResources(p));
        }

        public async Task<IRMSPage> PopAsync(int levelsToPop)
        {
            // Each iteration pops the top page of the application's main page navigation, not the
            // stored page's, so levelsToPop = 3 pops three pages; zero or a negative count pops
            // nothing.
            for (var i = 0; i < levelsToPop; i++)
            {
                //we only need the last, but the task return the previous
                var toBePopedPages = global::Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack
                                            .Reverse()
                                            .Take(1)
                                            .ToArray();
                foreach (var page in toBePopedPages)
                {
                    await global::Xamarin.Forms.Application.Current.MainPage.Navigation.PopAsync(this.useAnimations);
                }
            }

            // The stored page is returned rather than any of the pages popped above it.
            return (IRMSPage)this.page;
        }

        public async Task PopToRootAsync()
        {
            await this.page.Navigation.PopToRootAsync(this.useAnimations);
        }

        /// <summary>
        /// No children are passed here, so the empty array passes ValidateParams and no child pages
        /// are added.
        /// </summary>
        public async Task PushAsync<TPage, TModel>()
            where TPage : IRMSPage where TModel : class, IRMSViewModelBase
        {
            var nextPage = this.CreateBoundedView<TPage, TModel>(null, null);

            await this.InternalPushAsync(nextPage);
        }

        /// <summary>
        /// For a container TPage, viewModels must alternate page and view-model types, e.g. (PageA,
        /// VmA, PageB, VmB), or the build fails and nothing is pushed.
        /// </summary>
        public async Task PushAsync<TPage, TModel>(params Type[] viewModels)
            where TPage : IRMSPage where TModel : class, IRMSViewModelBase
        {
            var nextPage = this.CreateBoundedView<TPage, TModel>(null, null, viewModels);

            await this.InternalPushAsync(nextPage);
        }

        /// <summary>
        /// selectedModel is assigned to the new view model before DoLifeCycle, so it is available
        /// in BeforeBinding.
        /// </summary>
        public async Task PushAsync<TPage, TModel>(RMSModelBase selectedModel, params Type[] childrenParams)
            where TPage : IRMSPage where TModel : class, IRMSViewModelBase
        {
            var nextPage = this.CreateBoundedView<TPage, TModel>(selectedModel, null, childrenParams);

            await this.InternalPushAsync(nextPage);
        }

        /// <summary>
        /// postConstructorAction runs after the page context and SelectedModel are set but before
        /// the view model is bound to the page.
        /// </summary>
        public async Task PushAsync<TPage, TModel>(Action<TModel> postConstructorAction, params Type[] childrenParams)
            where TPage : IRMSPage where TModel : class, IRMSViewModelBase
        {
            var nextPage = this.CreateBoundedView<TPage, TModel>(null, postConstructorAction, childrenParams);

            await this.InternalPushAsync(nextPage);
        }

        public async Task PushModalAsync<TPage, TModel>()
            where TPage : IRMSPage where TModel : class, IRMSViewModelBase
        {
            var nextPage = this.CreateBoundedView<TPage, TModel>(null, null);
            await this.InternalPushAsync(nextPage, true);
        }

        public async Task PushModalAsync<TPage, TModel>(Action<TModel> postConstructorAction, params Type[] childrenParams)
            where TPage : IRMSPage where TModel : class, IRMSViewModelBase
        {
            var nextPage = this.CreateBoundedView<TPage, TModel>(null, postConstructorAction, childrenParams);

            await this.InternalPushAsync(nextPage, true);
        }

        /// <summary>
        /// Runtime-type variant of PushAsync; building fails and nothing is pushed if either type
        /// cannot be resolved or the view model is not an IInternalViewModel.
        /// </summary>
        public async Task PushAsync(Type tPage, Type tVM)
        {
            var nextPage = this.CreateBoundedView(tPage, tVM, null, null);

            await this.InternalPushAsync(nextPage);
        }
        public async Task PushModalAsync(Type tPage, Type tVM)
        {
            var nextPage = this.CreateBoundedView(tPage, tVM, null, null);

            await this.InternalPushAsync(nextPage, true);
        }

        /// <summary>
        /// Order matters: the view model gets its page context first, then SelectedModel and the
        /// callback, then DoLifeCycle binds it, and child pages are added last; any exception in
        /// these steps is written to Debug and null is returned instead.
        /// </summary>
        protected Page CreateBoundedView(Type tPage, Type tVM, RMSModelBase selectedModel, Action<IRMSViewModelBase> postConstructorAction, params Type[] childrenParams)

        {
            try
            {
                var page = (Page)RMSDependencyResolver.Container.GetService(tPage);

                var viewModel = RMSDependencyResolver.Container.GetService(tVM) as IRMSViewModelBase;

                var inter = viewModel as IInternalViewModel;
                // The page context is created before DoLifeCycle, which calls AfterLifeCycle
                // through viewModel.PageContext.
                inter.CreatePageContext((IRMSPage)page, viewModel);

                viewModel.SelectedModel = selectedModel;

                postConstructorAction?.Invoke(viewModel);

                DoLifeCycle(page, viewModel);

                CreateBoundedChildren<IRMSViewModelBase>(page, selectedModel, postConstructorAction, childrenParams);

                return page;
            }
            catch (Exception ex)
            {
                // Failures, including the ArgumentException from ValidateParams, end up here, so
                // callers see only a null page and InternalPushAsync then skips the push.
                Debug.WriteLine(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Creates the bounded view.
        /// </summary>
        /// <returns>The bounded view.</returns>
        /// <param name="selectedModel">Use model.</param>
        /// <typeparam name="TPage">The 1st type parameter.</typeparam>
        /// <typeparam name="TViewModel">The 2nd type parameter.</typeparam>
        protected Page CreateBoundedView<TPage, TViewModel>(RMSModelBase selectedModel, Action<TViewModel> postConstructorAction, params Type[] childrenParams)
            where TPage : IRMSPage where TViewModel : IRMSViewModelBase

        {
            try
            {
                var page = (Page)RMSDependencyResolver.Container.GetService(typeof(TPage));

                // Generic variant of the same sequence; the view model is resolved by its type
                // parameter rather than by a Type argument.
                var viewModel = (IRMSViewModelBase)RMSDependencyResolver.Container.GetService<TViewModel>();

                var inter = viewModel as IInternalViewModel;
                inter.CreatePageContext((IRMSPage)page, viewModel);

                viewModel.SelectedModel = selectedModel;

                postConstructorAction?.Invoke((TViewModel)viewModel);

                DoLifeCycle(page, viewModel);

                CreateBoundedChildren(page, selectedModel, postConstructorAction, childrenParams);

                return page;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// After validation, only the page type at each even index is resolved and added to the
        /// container's Children; the view-model type at each odd index is checked by ValidateParams
        /// but not resolved here.
        /// </summary>
        private void CreateBoundedChildren<TViewModel>(Page previousPage, RMSModelBase selectedModel, Action<TViewModel> postConstructorAction, params Type[] childrenParams)
        {
            this.ValidateParams(previousPage, childrenParams);

            // Pages that are not IViewContainer<ContentPage> get no children, even when types were
            // passed.
            if (previousPage is IViewContainer<ContentPage>)
            {
                for (var i = 0; i < childrenParams.Length; i += 2)
                {
                    var childPage = (ContentPage)RMSDependencyResolver.Container.GetService(childrenParams[i]);

                    (previousPage as IViewContainer<ContentPage>).Children.Add(childPage);
                }
            }
        }

        /// <summary>
        /// 	Does the life cycle.
        /// </summary>
        /// <param name="p">P.</param>
        /// <param name="viewModel">View model.</param>
        public static void DoLifeCycle(Page p, IRMSViewModelBase viewModel)
        {
            // BeforeBinding runs while the page still has its old BindingContext, and AfterBinding
            // runs once the view model is assigned.
            viewModel.BeforeBinding();

            p.BindingContext = viewModel;

            viewModel.AfterBinding();

            // viewModel.PageContext must already be assigned, or this step throws
            // NullReferenceException.
            viewModel.PageContext.AfterLifeCycle(viewModel);
        }

        /// <summary>
        /// Animation flag used by every push and by the pops that take no animate argument.
        /// </summary>
        private bool useAnimations = true;

        /// <summary>
        /// Checks only container and RMSMasterDetailPage pages: the array must hold (page, view
        /// model) pairs. Length 3 fails the even-length test, (PageA, VmA) passes, and (VmA, PageA)
        /// fails the type test; an empty array passes. Other page types are not checked.
        /// </summary>
        private void ValidateParams(Page previousPage, Type[] childrenParams)
        {
            var valid = false;

            if (previousPage is IViewContainer<ContentPage> || previousPage is RMSMasterDetailPage)
            {
                // The even-length test comes first, so the loop can read childrenParams[i + 1]
                // without running past the end.
                valid = childrenParams.Length % 2 == 0;

                if (valid)
                {
                    for (var i = 0; i < childrenParams.Length; i += 2)
                    {
                        valid = typeof(IRMSPage).GetTypeInfo().IsAssignableFrom(childrenParams[i].GetTypeInfo()) && typeof(IRMSViewModelBase).GetTypeInfo().IsAssignableFrom(childrenParams[i + 1].GetTypeInfo());

                        if (!valid)
                        {
                            break;
                        }
                    }
                }

                if (!valid)
                {
                    throw new ArgumentException(
                        "Os parametros para uma página container devem ser em pares (IPage, IViewModel).");
                }
            }
        }

        /// <summary>
        /// Returns a completed task holding the same page so it can be chained with Then; a view
        /// model that implements IDisposable is disposed before the binding is cleared.
        /// </summary>
        private Task<IRMSPage> ReleaseResources(IRMSPage p)
        {          
            if (p.BindingContext is IDisposable)
            {
                ((IDisposable)p.BindingContext).Dispose();
            }

            p.BindingContext = null;

            // Clearing Content drops the page's reference to its visual tree.
            if (p is RMSContentPage)
            {
                (p as RMSContentPage).Content = null;
            }

            // Forces a full garbage collection right after the references have been dropped.
            GC.Collect();
            return Task.FromResult(p);
        }

        /// <summary>
        /// A null nextPage, which is what a failed CreateBoundedView returns, pushes nothing and
        /// completes normally.
        /// </summary>
        protected async Task InternalPushAsync(Page nextPage, bool modal = false)
        {
            try
            {
                if (nextPage != null)
                {
                    // A modal push returns right away, so the normal push below runs only when
                    // modal is false.
                    if (modal)
                    {
                        await this.page.Navigation.PushModalAsync(nextPage, this.useAnimations);
                        return;
                    }

                    await this.page.Navigation.PushAsync(nextPage, this.useAnimations);
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
    }
}
