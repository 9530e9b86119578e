using System.Windows.Controls;

namespace Pegasus.Client.Core.CommonUI.Header
{
    /// <summary>
    ///     Interaction logic for HeaderView.xaml
    /// </summary>
    public partial class HeaderView : UserControl
    {
        public HeaderView()
        {
            // Builds the controls declared in HeaderView.xaml; none of them exist before this
            // runs.
            this.InitializeComponent();
        }
    }
}
