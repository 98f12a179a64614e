/*
 * Joins the view-model and lifecycle contracts and adds a step that builds the page context from a
 * page and a view model.
 */
namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IInternalViewModel : IRMSViewModelBase, ICommonModel
    {
        void CreatePageContext(IRMSPage page, IRMSViewModelBase viewModel);
    }
}
