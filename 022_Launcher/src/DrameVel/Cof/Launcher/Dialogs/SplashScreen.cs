/*
 * A borderless white 360 by 120 window, centered on the screen and kept out of the taskbar, that
 * shows a two-line starting message.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrameVel.Cof.Launcher.Dialogs
{
    /// <summary>
    /// Shown over the office program's window while the launcher connects the add-in.
    /// </summary>
    public class SplashScreen : Form
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(360, 120);
            // The label fills the whole client area, so the text stays centered both ways within
            // the fixed size.
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Analysis" + System.Environment.NewLine + "Starting the add-in..."
            });
        }
    }
}
