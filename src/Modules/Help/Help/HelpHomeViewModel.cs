/*
 * Backs the help page. On construction it looks for the user guide PDF in a Help folder beside the
 * running assembly and exposes its path through PDFHelpUri. When the file is missing it shows a
 * notification with the online address instead, leaving PDFHelpUri null. BackCommand returns the
 * main content region to the dashboard view.
 */
using System.IO;
using Microsoft.Extensions.Logging;
using Pegasus.Common.Utilities;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;
using Prism.Services.Dialogs;
using Pegasus.Client.Core.Resources.Localization;
using System.Windows;

namespace Pegasus.Client.Modules.Help
{
    public class HelpHomeViewModel : BindableBase
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly IDialogService _dialogService;
        private readonly ILogger _logger;
        public DelegateCommand BackCommand { get; }
        public string PDFHelpUri { get; set; }

        /// <summary>
        /// Online address shown and logged when the local copy is missing.
        /// </summary>
        private string userGuideOnline = "https://manuals.example/nanodrop-one-user-guide-EN-309102.pdf";
        /// <summary>
        /// Starts with a separator because it is appended straight to a directory name, which has
        /// none at its end.
        /// </summary>
        private string userGuideNative= "\\Help\\nanodrop-one-user-guide-EN-309102.pdf";
        public HelpHomeViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IDialogService dialogService)
        {
             _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _dialogService = dialogService;
            _logger = CommonLogger.GetCurrent(this.GetType());
            BackCommand = new DelegateCommand(NavigateBack);
            // Example: an assembly at C:\App\Pegasus.dll gives C:\App plus the relative part, so
            // C:\App\Help\ followed by the guide's file name.
            string path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + userGuideNative; //generate PDF path       
            if (!File.Exists(path))
            {
                DialogParameters dialogs = new DialogParameters
                                           {
                                               {
                                                   "Message",
                                                   Strings.UserManualIsNotFoundPleaseDownloadItOnline + " " + userGuideOnline
                                               }
                                           };
                // Runs during construction, so the notification appears as soon as the view model
                // is created.
                _dialogService.ShowDialog("NotificationDialog", dialogs, null);
                _logger.LogInformation(Strings.UserManualIsNotFoundPleaseDownloadItOnline + " " + userGuideOnline);
            }
            else
            {
                PDFHelpUri = path; 
            }
        }

        private void NavigateBack()
        {
            // Navigates the region named "ContentRegion" to the view registered as
            // "PegasusDashboardView".
            this._regionManager.RequestNavigate(
                                                "ContentRegion",
                                                "PegasusDashboardView",
                                                nr =>
                                                    {
                                                        #pragma warning disable 168
                                                        var error = nr.Error;
                                                        var result = nr.Result;
                                                        #pragma warning restore 168
                                                    });
        }
    }
}
