using System.ComponentModel;
using Simply.Domain.General;

namespace SimplySDK.Support
    {
    /// <summary>
    /// Lets a scripted wrapper press OK on the dialog model it exposes, without any window.
    /// </summary>
    public abstract class DialogMimic
        {
        protected abstract GenericDialogModel DialogModel { get; }

        public bool Save()
            {
            // this is the code that would be called when we hit the OK button on a dialog
            var cancel = new CancelEventArgs();
            DialogModel.OnOKClicked(null, cancel);
            // True only when no handler set Cancel, which means the dialog's validation let the
            // save go ahead.
            return !cancel.Cancel;
            }
        }
    } // end of SimplySDK.Support namespace
