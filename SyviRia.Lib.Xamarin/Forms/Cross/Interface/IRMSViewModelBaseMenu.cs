/*
 * Extends the base view-model contract with write-only menu state: selection, icon, labels and a
 * numeric ID.
 */
namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSViewModelBaseMenu : IRMSViewModelBase
    {
        bool IsSelectedMenu { set; }
        string IconMenu { set; }
        string LabelMenu { set; }
        string LabelSubMenu { set; }
        int IdMenu { set; }
    }
}
