/*
 * Declares a holder that exposes one read-only IDialogView.
 */
using DRARITEC.EntitySystem;

namespace DRARITEC.UI
{
    public interface IDialogViewContainer {
        public IDialogView DialogView { get; }
    }
}
