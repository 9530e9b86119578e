using Prism.Ioc;
using Prism.Modularity;

namespace Pegasus.Client.Modules.Help
{
    /// <summary>
    ///     The Help module's start: registers the Help page, to which the shell navigates its ContentRegion.
    /// </summary>
    public class HelpModule : IModule
    {
        /// <summary>
        /// Left empty: the module has no work to do once its types are registered.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<HelpHome>();
        }
    }
}
