/*
 * Tests the Help module against a recording Shell fake that plays region manager, dialog service
 * and container registry at once. It checks the view model when the bundled guide is present and
 * when it is missing, the back command, the PDF viewer and the module's registration. xUnit builds
 * a new class instance for each test, so every test gets a fresh Shell with empty records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Pegasus.Client.Core.Resources.Localization;
using Pegasus.Client.Modules.Help.WpfPDFViewer;
using Prism.Ioc;
using Prism.Regions;
using Prism.Services.Dialogs;
using Xunit;

namespace Pegasus.Client.Modules.Help.Tests
{
    public class HelpTests
    {
        private static readonly string Guide =
            Path.Combine(Path.GetDirectoryName(typeof(HelpHomeViewModel).Assembly.Location), "Help", "nanodrop-one-user-guide-EN-309102.pdf");

        private readonly Shell shell = new Shell();

        [Fact]
        public void GuidePresent_LinksTheBundledGuide()
        {
            // The same Shell is handed in twice, so calls on either service land in one set of
            // records.
            HelpHomeViewModel viewModel = new HelpHomeViewModel(shell, null, shell);

            // Full paths are compared so that relative and absolute forms of the same file match.
            Assert.Equal(Path.GetFullPath(Guide), Path.GetFullPath(viewModel.PDFHelpUri));
            Assert.Empty(shell.Dialogs);
        }

        [Fact]
        public void GuideMissing_ShowsNotificationWithOnlineAddress()
        {
            // The guide is renamed rather than deleted so that the finally block can put it back.
            File.Move(Guide, Guide + ".aside");
            try
            {
                HelpHomeViewModel viewModel = new HelpHomeViewModel(shell, null, shell);

                Assert.Null(viewModel.PDFHelpUri);
                // Assert.Single returns the only entry, whose Key is the dialog name and whose
                // Value is its parameters.
                var dialog = Assert.Single(shell.Dialogs);
                Assert.Equal("NotificationDialog", dialog.Key);
                Assert.Equal(
                    Strings.UserManualIsNotFoundPleaseDownloadItOnline + " https://manuals.example/nanodrop-one-user-guide-EN-309102.pdf",
                    dialog.Value.GetValue<string>("Message"));
            }
            finally
            {
                // This runs even when an assertion fails; otherwise later tests would find no
                // guide.
                File.Move(Guide + ".aside", Guide);
            }
        }

        [Fact]
        public void Back_NavigatesContentRegionToDashboard()
        {
            ICommand back = new HelpHomeViewModel(shell, null, shell).BackCommand;

            back.Execute(null);

            // One entry means the command navigated exactly once, recorded as "region/source".
            Assert.Equal(new[] { "ContentRegion/PegasusDashboardView" }, shell.Navigations);
        }

        [Fact]
        public void PDFViewer_LoadsTheFileIntoTheAcrobatControl()
        {
            using (PDFViewer viewer = new PDFViewer(Guide))
            {
                // The viewer must hold exactly one child, an AxAcroPDF whose Text carries the
                // loaded path.
                Assert.Equal(Guide, Assert.IsType<AxAcroPDFLib.AxAcroPDF>(Assert.Single(viewer.Controls)).Text);
            }
        }

        [Fact]
        public void HelpModule_RegistersHelpHomeForNavigation()
        {
            new HelpModule().RegisterTypes(shell);

            Assert.Equal(new[] { "HelpHome" }, shell.Navigations);
        }

        /// <summary>
        ///     Records what the module asks of the services that the Pegasus shell hands in.
        /// </summary>
        private class Shell : IRegionManager, IDialogService, IContainerRegistry
        {
            /// <summary>
            /// Navigations and registrations share this list, so each test asserts on only one
            /// kind.
            /// </summary>
            public List<string> Navigations { get; } = new List<string>();
            /// <summary>
            /// Keyed by dialog name, so showing the same dialog twice would throw.
            /// </summary>
            public Dictionary<string, IDialogParameters> Dialogs { get; } = new Dictionary<string, IDialogParameters>();

            public void RequestNavigate(string regionName, string source, Action<NavigationResult> navigationCallback)
            {
                Navigations.Add(regionName + "/" + source);
                // The callback runs at once and reports success; a null callback would throw here.
                navigationCallback(new NavigationResult { Result = true });
            }

            public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback)
            {
                // The callback is ignored, so no dialog result ever comes back.
                Dialogs.Add(name, parameters);
            }

            public void RegisterForNavigation<TView>()
            {
                Navigations.Add(typeof(TView).Name);
            }
        }
    }
}
