using System;
using System.Drawing;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// Dialog that can lay a shadow over the screen behind itself: ShowShadow opens a borderless
    /// window of ShadowSize (capped to the screen, centred on it) TimerInitWait ms later, and
    /// CloseShadow removes it.
    /// </summary>
    public class DialogShadowTopForm : Form
    {
        public enum ShadowMode
        {
            /// <summary>
            /// Half-transparent black.
            /// </summary>
            Darken
        }

        private Form _shadow;
        private Timer _initTimer;

        public ShadowMode ActiveShadowMode { get; set; }

        public Size ShadowSize { get; set; }

        /// <summary>
        /// Delay in ms between ShowShadow and the shadow appearing; 0 or less shows it at once.
        /// </summary>
        public int TimerInitWait { get; set; }

        public void ShowShadow()
        {
            CloseShadow();
            if (TimerInitWait <= 0)
            {
                OpenShadow();
                return;
            }
            _initTimer = new Timer { Interval = TimerInitWait };
            _initTimer.Tick += (sender, e) =>
            {
                _initTimer.Stop();
                OpenShadow();
            };
            _initTimer.Start();
        }

        public void CloseShadow()
        {
            if (_initTimer != null)
            {
                _initTimer.Dispose();
                _initTimer = null;
            }
            if (_shadow != null)
            {
                _shadow.Close();
                _shadow.Dispose();
                _shadow = null;
            }
        }

        private void OpenShadow()
        {
            var screen = Screen.FromControl(this).Bounds;
            var size = new Size(Math.Min(ShadowSize.Width, screen.Width), Math.Min(ShadowSize.Height, screen.Height));
            _shadow = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                Bounds = new Rectangle(screen.X + (screen.Width - size.Width) / 2,
                    screen.Y + (screen.Height - size.Height) / 2, size.Width, size.Height),
                BackColor = Color.Black,
                Opacity = 0.5
            };
            _shadow.Show();
            // The shadow opens after this dialog when delayed, so the dialog is brought back on top.
            if (Visible)
            {
                BringToFront();
                Activate();
            }
        }
    }
}
