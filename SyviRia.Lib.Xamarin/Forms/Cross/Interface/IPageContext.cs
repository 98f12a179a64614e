using System;
using System.Threading.Tasks;
namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// Navigation and alert facade a view model uses instead of touching the page directly. Init
    /// must run first, because every other member acts on the page it receives. The non-generic
    /// push overloads take Type values, so the page and view model types are only checked at
    /// runtime, while the generic overloads require the page type to implement IRMSPage and the
    /// model to be a class implementing IRMSViewModelBase. The postConstructorAction overloads hand
    /// the new model to the caller, which lets it be configured before the page is shown. The
    /// params Type[] arguments may be left empty. AfterLifeCycle takes a view model rather than a
    /// page, so it can build the context once that model's lifecycle calls are done.
    /// </summary>
    public interface IPageContext
    {

        /// <summary>
        /// Init Context Page
        /// </summary>
        /// <param name="page"></param>
        /// <param name="vm"></param>
        void Init(IRMSPage page, IRMSViewModelBase vm);
        /// <summary>
        /// The page given to Init; it is the target of every alert and navigation call.
        /// </summary>
        IRMSPage Page { get; }

        /// <summary>
        /// Display Alert
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="cancel"></param>
        /// <returns></returns>
        Task DisplayAlert(string title, string message, string cancel);

        /// <summary>
        /// Display Alert
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="accept"></param>
        /// <param name="cancel"></param>
        /// <returns></returns>
        Task<bool> DisplayAlert(string title, string message, string accept, string cancel);

        /// <summary>
        /// Pop Page
        /// </summary>
        /// <returns></returns>
        Task<IRMSPage> PopAsync();

        /// <summary>
        /// Pop Page X levels
        /// </summary>
        /// <param name="levelsToPop"></param>
        /// <returns></returns>
        Task<IRMSPage> PopAsync(int levelsToPop);

        /// <summary>
        /// Pop Modal
        /// </summary>
        /// <returns></returns>
        Task<IRMSPage> PopModalAsync();

        /// <summary>
        /// Pop to Root
        /// </summary>
        /// <returns></returns>
        Task PopToRootAsync();

        /// <summary>
        /// Push Page/ViewModel
        /// </summary>
        /// <param name="tPage"></param>
        /// <param name="tVM"></param>
        /// <returns></returns>
        Task PushAsync(Type tPage, Type tVM);

        /// <summary>
        /// Push Modal of Page/ViewModel
        /// </summary>
        /// <param name="tPage"></param>
        /// <param name="tVM"></param>
        /// <returns></returns>
        Task PushModalAsync(Type tPage, Type tVM);

        /// <summary>
        /// Push with lifecycle
        /// </summary>
        /// <typeparam name="TPage"></typeparam>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="postConstructorAction"></param>
        /// <param name="viewModels"></param>
        /// <returns></returns>
        Task PushAsync<TPage, TModel>(Action<TModel> postConstructorAction, params Type[] viewModels)
            where TPage : IRMSPage
            where TModel : class, IRMSViewModelBase;

        /// <summary>
        /// Push Modal with lifecycle
        /// </summary>
        /// <typeparam name="TPage"></typeparam>
        /// <typeparam name="TModel"></typeparam>
        /// <returns></returns>
        Task PushModalAsync<TPage, TModel>()
            where TPage : IRMSPage
            where TModel : class, IRMSViewModelBase;

        /// <summary>
        /// Push Modal with lifecycle
        /// </summary>
        /// <typeparam name="TPage"></typeparam>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="postConstructorAction"></param>
        /// <param name="childrenParams"></param>
        /// <returns></returns>
        Task PushModalAsync<TPage, TModel>(Action<TModel> postConstructorAction, params Type[] childrenParams)
            where TPage : IRMSPage
            where TModel : class, IRMSViewModelBase;

        /// <summary>
        /// Create Context AfterLifeCycle
        /// </summary>
        /// <param name="viewModel"></param>
        void AfterLifeCycle(IRMSViewModelBase viewModel);
    }
}
