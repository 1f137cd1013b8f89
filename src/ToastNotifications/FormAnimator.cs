/*
 * Animates a window's entrance and declares the icon choice used by toasts. The constructor hides
 * the window and hooks Shown. Form_Shown records the final location and starts the timer, and each
 * of the 10 ticks raises step, with Apply setting opacity and vertical offset from step / Steps.
 * The timer is disposed when the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WellaVio.AppManager.ToastNotifications
{
    public enum NotificationIcon
    {
        Info,
        Exclamation
    }

    /// <summary>
    /// Brings a window onto the screen: with Fade its opacity rises from 0 to 1, and with Up it
    /// also slides a few pixels upwards into its place. The animation starts when the window is
    /// first shown.
    /// </summary>
    public class FormAnimator
    {
        public enum AnimationMethod
        {
            Fade
        }

        public enum AnimationDirection
        {
            Up
        }

        private const int Steps = 10;
        private const int SlideDistance = 16;

        private readonly Form form;
        private readonly AnimationMethod method;
        private readonly AnimationDirection direction;
        private readonly Timer timer = new Timer();
        private int step;
        private Point target;

        public FormAnimator(Form form, AnimationMethod method, AnimationDirection direction, int duration)
        {
            this.form = form;
            this.method = method;
            this.direction = direction;
            // The duration is split over the ticks: 300 ms gives 30 ms each, and anything under 10
            // ms gives 1 ms.
            this.timer.Interval = Math.Max(1, duration / Steps);
            this.timer.Tick += this.Timer_Tick;

            form.Opacity = 0;
            form.Shown += this.Form_Shown;
            form.FormClosed += (sender, e) => this.timer.Dispose();
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            // The location set before showing becomes the end point of the slide.
            this.target = this.form.Location;
            this.Apply();
            this.timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            this.step++;
            if (this.step >= Steps)
            {
                this.timer.Stop();
            }
            this.Apply();
        }

        private void Apply()
        {
            double progress = (double)this.step / Steps;
            if (this.method == AnimationMethod.Fade)
            {
                this.form.Opacity = progress;
            }
            if (this.direction == AnimationDirection.Up)
            {
                // Worked: step 0 is 16 pixels low and transparent, step 5 is 8 pixels low at half
                // opacity, and step 10 sits at target, fully opaque.
                int offset = (int)(SlideDistance * (1 - progress));
                this.form.Location = new Point(this.target.X, this.target.Y + offset);
            }
        }
    }
}
