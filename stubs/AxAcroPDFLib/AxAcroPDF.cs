// Stand-in for the ActiveX PDF viewer control (AxAcroPDFLib.AxAcroPDF), which needs the host's
// COM renderer and cannot run here. It renders no PDF: it draws the file name of its src and the
// current page, so the screen shows which document and page are up.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control
    {
        private string source;
        private int page = 1;

        public string src
        {
            get { return source; }
            set { source = value; page = 1; Invalidate(); }
        }

        public int CurrentPage => page;

        public void setShowToolbar(bool on) { }

        public void setView(string view) { }

        public void setLayoutMode(string layoutMode) { }

        public void setCurrentPage(int n) { page = n; Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string name = source == null ? "" : Path.GetFileName(source.Split('#')[0]);
            e.Graphics.DrawString(name + "\npage " + page, Font, Brushes.Black, 10, 10);
        }
    }
}
