using System;
using System.Drawing;
using System.Windows.Forms;

namespace WellaVio.AppManager
{
  /// <summary>
  /// Scrolls a panel with the mouse wheel while the pointer is over it, whichever control has the
  /// focus. Windows sends the wheel to the focused control, so without it the list would only
  /// scroll after being clicked. Register it with Application.AddMessageFilter.
  /// </summary>
  public class ScrollPanelMessageFilter : IMessageFilter
  {
    private const int WM_MOUSEWHEEL = 0x020A;
    private const int WheelDelta = 120;
    private const int LinesPerNotch = 3;
    private const int LineHeight = 20;

    private readonly Panel _panel;

    public ScrollPanelMessageFilter(Panel panel)
    {
      _panel = panel;
    }

    public bool PreFilterMessage(ref Message m)
    {
      if (m.Msg != WM_MOUSEWHEEL || _panel.IsDisposed || !_panel.Visible || !_panel.IsHandleCreated)
      {
        return false;
      }

      // A wheel meant for another window (a dialog above the list) is left alone.
      Control target = Control.FromChildHandle(m.HWnd);
      if (target == null || target.FindForm() != _panel.FindForm())
      {
        return false;
      }

      Rectangle bounds = _panel.RectangleToScreen(_panel.ClientRectangle);
      if (!bounds.Contains(Control.MousePosition))
      {
        return false;
      }

      // The high word of wParam is the signed wheel distance, 120 per notch; up is positive.
      int delta = (short)((m.WParam.ToInt64() >> 16) & 0xFFFF);
      int y = -_panel.AutoScrollPosition.Y - delta * LinesPerNotch * LineHeight / WheelDelta;
      _panel.AutoScrollPosition = new Point(-_panel.AutoScrollPosition.X, Math.Max(0, y));
      return true;
    }
  }
}
