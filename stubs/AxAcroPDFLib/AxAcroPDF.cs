// Stand-in for Adobe Reader's ActiveX control (Windows-only renderer): a plain WinForms control
// with the members that PDFViewer uses. It renders nothing; the loaded file's path is its Text.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control, ISupportInitialize
    {
        /// <summary>
        /// Only stored here, whereas AxHost applies this state to its ActiveX control.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void LoadFile(string fileName)
        {
            this.Text = fileName;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
