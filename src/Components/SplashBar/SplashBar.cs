/*
 * Shows a small fixed tool window with a progress bar while loading, kept in static fields so any
 * code can advance or close it. ShowSplash builds and shows the window, PerformStep advances the
 * bar, and CloseSplash closes the window; ShowSplash must run before PerformStep.
 */
using System.Windows.Forms;

namespace Components.SplashBar
{
    /// <summary>
    /// Petite fenêtre de progression affichée pendant le chargement.
    /// </summary>
    public static class SplashBar
    {
        private static Form vSplash;
        private static ProgressBar vBar;

        public static void ShowSplash(int maximum, int minimum, int step)
        {
            vBar = new ProgressBar();
            vBar.Dock = DockStyle.Fill;
            vBar.Maximum = maximum;
            vBar.Minimum = minimum;
            vBar.Step = step;
            vSplash = new Form();
            vSplash.Text = "Phoenix Suite - Chargement...";
            vSplash.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            vSplash.StartPosition = FormStartPosition.CenterScreen;
            vSplash.ClientSize = new System.Drawing.Size(300, 30);
            vSplash.Controls.Add(vBar);
            vSplash.Show();
            // Pumps pending messages so the window paints even though the caller keeps the UI
            // thread busy loading.
            Application.DoEvents();
        }

        public static void PerformStep()
        {
            vBar.PerformStep();
            Application.DoEvents();
        }

        public static void CloseSplash()
        {
            if (vSplash != null)
            {
                vSplash.Close();
                vSplash = null;
            }
        }
    }
}
