/*
 * Adapts a WinForms ProgressBar to the reader's IReadingProgress by writing each reported
 * percentage straight to the bar. CancellationPending is a plain settable flag.
 */
using Unplugged.Segy;

namespace EltaVik.BrisaVel
{
    public class SegyReadingProgress : IReadingProgress
    {
        public System.Windows.Forms.ProgressBar ProgressControl { get; set; }

        public bool CancellationPending { set; get; } = false;

        public SegyReadingProgress(System.Windows.Forms.ProgressBar progressControl)
        {
            this.ProgressControl = progressControl;
        }
        public void ReportProgress(int progressPercentage)
        {
            // With no bar attached, reporting does nothing.
            if (this.ProgressControl != null)
            {
                ProgressControl.Value = progressPercentage;
            }
        }

    }
}
