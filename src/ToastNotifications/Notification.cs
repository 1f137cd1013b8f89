/*
 * Shows toast windows stacked up from the bottom right of the primary screen's working area,
 * coloured from an optional MetroStyleManager. Show chooses a UI thread and builds a
 * NotificationForm there. The form places itself, attaches a FormAnimator for a 300 ms entrance
 * and paints its own bar, icon and texts. Its life timer starts when it is shown, and every way of
 * closing disposes that timer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace WellaVio.AppManager.ToastNotifications
{
    /// <summary>
    /// A toast in the bottom right corner of the screen's working area. It closes itself when its
    /// time is up, or when it is clicked (after calling the click handler).
    /// </summary>
    public class Notification
    {
        /// <summary>
        /// May be null: toasts are then blue on a light background.
        /// </summary>
        private readonly MetroStyleManager styleManager;

        public Notification(MetroStyleManager styleManager)
        {
            this.styleManager = styleManager;
        }

        /// <summary>
        /// May be called from any thread: the window is made on the thread of the style manager's
        /// owner (or of the first open form), where the click handler then also runs.
        /// </summary>
        public void Show(string title, string body, int duration, FormAnimator.AnimationMethod method,
            FormAnimator.AnimationDirection direction, NotificationIcon icon, EventHandler onClick)
        {
            // The form is created inside the action so that it belongs to whichever thread runs
            // the action.
            Action show = () => new NotificationForm(this, title, body, duration, method, direction, icon, onClick).Show();

            Control uiControl = this.styleManager != null ? this.styleManager.Owner : null;
            // An owner without a handle cannot take BeginInvoke, so the first open form that has
            // one is used instead.
            if (uiControl == null || !uiControl.IsHandleCreated)
            {
                uiControl = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated);
            }

            // With no such form, or when already on its thread, the toast is built on the calling
            // thread.
            if (uiControl != null && uiControl.InvokeRequired)
            {
                uiControl.BeginInvoke(show);
            }
            else
            {
                show();
            }
        }

        private class NotificationForm : Form
        {
            private const int Gap = 10;
            private const int IconSize = 32;
            private static readonly Font TextFont = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            private static readonly Font TitleFont = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Pixel);

            private readonly Notification owner;
            private readonly string title;
            private readonly string body;
            private readonly Icon icon;
            private readonly EventHandler onClick;
            private readonly Timer lifeTimer = new Timer();
            private readonly Color accent;
            private readonly bool dark;

            public NotificationForm(Notification owner, string title, string body, int duration, FormAnimator.AnimationMethod method,
                FormAnimator.AnimationDirection direction, NotificationIcon icon, EventHandler onClick)
            {
                this.owner = owner;
                this.title = title;
                this.body = body;
                // Any value other than Exclamation shows the information icon.
                this.icon = icon == NotificationIcon.Exclamation ? SystemIcons.Exclamation : SystemIcons.Information;
                this.onClick = onClick;

                MetroStyleManager manager = owner.styleManager;
                this.accent = MetroPaint.GetStyleColor(manager != null ? manager.Style : MetroColorStyle.Blue);
                this.dark = manager != null && manager.Theme == MetroThemeStyle.Dark;

                this.FormBorderStyle = FormBorderStyle.None;
                this.ShowInTaskbar = false;
                this.TopMost = true;
                this.StartPosition = FormStartPosition.Manual;
                this.BackColor = this.dark ? Color.FromArgb(17, 17, 17) : Color.White;
                this.ForeColor = this.dark ? Color.FromArgb(204, 204, 204) : Color.FromArgb(17, 17, 17);
                this.Font = TextFont;
                this.Size = new Size(330, 100);
                this.Cursor = Cursors.Hand;
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);

                // Each toast still open stacks the new one above it.
                int open = Application.OpenForms.OfType<NotificationForm>().Count();
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                // Worked: with a working area ending at right 1920 and bottom 1040 and no toast
                // open, the form sits at 1580, 930; with one open, at 1580, 820. Positions are
                // fixed here and do not move when an earlier toast closes.
                this.Location = new Point(area.Right - this.Width - Gap, area.Bottom - (this.Height + Gap) * (open + 1));

                // Not stored: the animator stays alive through the handlers it adds to this form's
                // Shown and FormClosed events.
                new FormAnimator(this, method, direction, 300);

                // The duration is in milliseconds counted from Shown, so it includes the 300 ms
                // entrance; zero or less becomes 1 ms.
                this.lifeTimer.Interval = Math.Max(1, duration);
                this.lifeTimer.Tick += (sender, e) => this.Close();
            }

            /// <summary>
            /// Showing does not take focus from the window the user is working in.
            /// </summary>
            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }

            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                this.lifeTimer.Start();
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                // Stopped first so no tick can close the form again while onClick runs.
                this.lifeTimer.Stop();
                if (this.onClick != null)
                {
                    this.onClick(this.owner, EventArgs.Empty);
                }
                this.Close();
            }

            protected override void OnFormClosed(FormClosedEventArgs e)
            {
                this.lifeTimer.Dispose();
                base.OnFormClosed(e);
            }

            /// <summary>
            /// Layout for the 330 by 100 form: the icon sits at 15, 12. Text starts at x 57 and is
            /// 263 wide, with the title in a 20-pixel row at y 10 and the body from y 34 with 56
            /// pixels of height, cut with an ellipsis.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;

                using (SolidBrush bar = new SolidBrush(this.accent))
                {
                    g.FillRectangle(bar, 0, 0, 5, this.Height);
                }
                using (Pen border = new Pen(this.accent))
                {
                    // Width - 1 and Height - 1 keep the right and bottom lines inside the form,
                    // since DrawRectangle draws one pixel past its size.
                    g.DrawRectangle(border, 0, 0, this.Width - 1, this.Height - 1);
                }

                g.DrawIcon(this.icon, new Rectangle(5 + Gap, Gap + 2, IconSize, IconSize));

                int textLeft = 5 + Gap * 2 + IconSize;
                int textWidth = this.Width - textLeft - Gap;
                // NoPrefix keeps an ampersand in the title or body from being drawn as an
                // underline marker.
                TextRenderer.DrawText(g, this.title, TitleFont, new Rectangle(textLeft, Gap, textWidth, 20), this.accent,
                    TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                TextRenderer.DrawText(g, this.body, this.Font, new Rectangle(textLeft, Gap + 24, textWidth, this.Height - Gap * 2 - 24), this.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }
    }
}
