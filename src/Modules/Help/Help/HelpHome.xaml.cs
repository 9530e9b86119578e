/*
 * Responds to a help hyperlink by opening the linked PDF or, failing that, offering to save a
 * copy. The click handler first asks CallNativeAdobeReader whether the file loads into the
 * embedded PDF viewer. On success it opens the help web dialog with the link address; otherwise it
 * runs a save dialog that copies the file. Any exception raised while opening or saving ends in a
 * notification pointing to the online user guide.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Extensions.Logging;
using Pegasus.Client.Core.CommonUI.Dialogs;
using Pegasus.Common.Utilities;
using Prism.Services.Dialogs;
using CommonServiceLocator;

using Pegasus.Client.Core.Resources.Localization;
using Pegasus.Client.Modules.Help.WpfPDFViewer;
using System.IO;

namespace Pegasus.Client.Modules.Help
{
    /// <summary>
    ///     Interaction logic for HelpHome.xaml
    /// </summary>
    public partial class HelpHome : UserControl
    {
        /// <summary>
        /// Online address put in the notification when opening or saving the guide throws.
        /// </summary>
        private string userGuideOnline = "https://manuals.example/nanodrop-one-user-guide-EN-309102.pdf";
        public HelpHome()
        {
            this.InitializeComponent();
        }

        private void Hyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            string pdfFile = e.Uri.ToString();
            IDialogService dialogService = ServiceLocator.Current.GetInstance<IDialogService>();
            ILogger logger = CommonLogger.GetCurrent(this.GetType());
            try
            {
                // CallNativeAdobeReader catches its own exceptions, so the catch below only sees
                // failures from the dialogs or the file copy.
                if (CallNativeAdobeReader(pdfFile))
                {
                    dialogService.ShowWibHelpWebDialog(
                        new DialogParameters()
                        {
                            {
                                "HelpUrl",  pdfFile
                            },
                            {
                               "Title",
                               Strings.helpactiontitle
                            },
                            {
                               "From",
                               "Help"
                            }
                        }
                        
                        );                    
                }
                else
                {
                    // fall back to saving the user guide locally.
                    ShowSaveFileDialog(pdfFile);
                    logger.LogInformation("Sve file from " + pdfFile);
                }
            }
            catch (Exception ex)
            {
                logger.LogInformation(Strings.AdobeReaderIsNotDetectedPleaseInstallAdobeReader + " " + ex.Message);
                DialogParameters dialogs = new DialogParameters
                                           {
                                               {
                                                   "Message",
                                                   Strings.UserManualIsNotFoundPleaseDownloadItOnline + " " + userGuideOnline
                                               }
                                           };
                // The null callback means the notification's result is not handled.
                dialogService.ShowDialog("NotificationDialog", dialogs, null);
                logger.LogInformation(Strings.UserManualIsNotFoundPleaseDownloadItOnline + " " + userGuideOnline);
            }
        }       
        /// <summary>
        /// Nothing is copied when the user cancels; the dialog suggests the user guide's file name
        /// under a PDF filter.
        /// </summary>
        private void ShowSaveFileDialog(string originalFile)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = @"PDF(*.pdf)|*.pdf";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = "nanodrop-one-user-guide-EN-309102.pdf";
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (originalFile.StartsWith("file"))
                {
                   originalFile= originalFile.Remove(0, 8);
                }
                string savedFile = saveFileDialog.FileName;
                // Passing true replaces a file already at the chosen destination.
                File.Copy(originalFile, savedFile, true);
            }
        }
        /// <summary>
        /// Tests for a working viewer by creating one on the given path and disposing it at once;
        /// it returns false, after logging, if creation or loading throws.
        /// </summary>
        private bool CallNativeAdobeReader(string userGuidePath)
        {
            try
            {
                using (PDFViewer viewer = new PDFViewer(userGuidePath))
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                ILogger logger = CommonLogger.GetCurrent(this.GetType());
                logger.LogInformation(Strings.AdobeReaderIsNotDetectedPleaseInstallAdobeReader + ", " + ex.Message + ".");
                return false;
            }
        }

    }
}
