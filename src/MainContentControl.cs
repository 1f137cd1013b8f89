using System;
using System.Linq;
using MetroFramework.Components;
using MetroFramework.Controls;
using System.Windows.Forms;

namespace WellaVio.AppManager
{
    public class MainContentControl : MetroUserControl
    {
        public class RelatedTileCountChangedEventArgs : EventArgs
        {
            public int NewTileCount { get; set; }
        }

        private bool loaded;

        public MetroTile RelatedTile { get; set; }

        public event EventHandler<RelatedTileCountChangedEventArgs> TileCountChanged;

        public virtual void OnTileCountChanged(int newTileCount)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a null reference.
            EventHandler<RelatedTileCountChangedEventArgs> handler = TileCountChanged;
            if (handler != null)
            {
                handler(this, new RelatedTileCountChangedEventArgs { NewTileCount = newTileCount });
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Windows raises Load once; Mono raises it again each time the window is re-created
            // (MainForm's ShowInTaskbar changes on the way to and from the tray), and the panel
            // would start over: scan again, list the languages twice, drop unsaved settings.
            if (loaded)
            {
                // Mono also stacks the re-created children the wrong way round, all the way down
                // (the tabs would hide the display options link, a row's title its installed
                // version), so they are stacked again as listed.
                BeginInvoke(new Action(() => Restack(this)));
                return;
            }
            loaded = true;
            base.OnLoad(e);
        }

        private static void Restack(Control parent)
        {
            foreach (Control control in parent.Controls.Cast<Control>().Reverse().ToList())
            {
                control.BringToFront();
                Restack(control);
            }
        }

        public virtual void SetStyleManager(MetroStyleManager metroStyleManager)
        {
            // The panel takes a copy of the given manager and becomes its owner, so it follows the
            // window's theme.
            StyleManager = (MetroStyleManager)metroStyleManager.Clone(this);
            StyleManager.Owner = this;
            BorderStyle = BorderStyle.None;
        }

        public void SetAsMainContent(Panel container, MetroStyleManager metroStyleManager)
        {
            Dock = DockStyle.Fill;
            SetStyleManager(metroStyleManager);
            // Clearing first leaves this panel as the only content in the host.
            container.Controls.Clear();
            container.Controls.Add(this);
        }

        public void SetTileCount(int count)
        {
            // With no linked tile the count is dropped and no event is raised.
            if (RelatedTile != null)
            {
                OnTileCountChanged(count);
            }
        }

        private void ClearTileCount()
        {
            SetTileCount(0);
        }
    }
}
