using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    public class BaseForm : Form
    {
        /// <summary>
        /// While true, a close that comes from the user, Close() included, is cancelled.
        /// </summary>
        public bool DisableUserClose { get; set; }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.DisableUserClose && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
