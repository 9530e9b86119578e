/*
 * Windows Forms control that hosts the ActiveX PDF control, filling its whole area. Its
 * constructor builds the control and loads the given file, so a missing viewer or an unreadable
 * file surfaces as an exception from new.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxAcroPDFLib;
using Pegasus.Client.Core.Resources.Localization;

namespace Pegasus.Client.Modules.Help.WpfPDFViewer
{
    public class PDFViewer : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private AxAcroPDFLib.AxAcroPDF axAcroPDF1;
        public PDFViewer(string filename)
        {
            InitializeComponent();
            // Loading happens only after InitializeComponent has created the control.
            axAcroPDF1.LoadFile(filename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDFViewer));
            this.axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).BeginInit();
            this.SuspendLayout();
            // 
            // axAcroPDF1
            // 
            this.axAcroPDF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axAcroPDF1.Enabled = true;
            this.axAcroPDF1.Location = new System.Drawing.Point(0, 0);
            this.axAcroPDF1.Name = "axAcroPDF1";
            this.axAcroPDF1.OcxState = ((System.Windows.Forms.AxHost.State)(Strings.axAcroPDF1_OcxState));
            this.axAcroPDF1.Size = new System.Drawing.Size(150, 150);
            this.axAcroPDF1.TabIndex = 0;
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axAcroPDF1);
            this.Name = "UserControl1";
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
