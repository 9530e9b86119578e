using Prism.Services.Dialogs;

namespace Pegasus.Client.Core.CommonUI.Dialogs
{
    public static class DialogServiceExtensions
    {
        /// <summary>
        ///     Shows the dialog that the shell registers as "WibHelpWebDialog".
        /// </summary>
        public static void ShowWibHelpWebDialog(this IDialogService dialogService, IDialogParameters parameters)
        {
            // No callback is passed, so the caller never learns how or with what result the dialog
            // closed.
            dialogService.ShowDialog("WibHelpWebDialog", parameters, null);
        }
    }
}
