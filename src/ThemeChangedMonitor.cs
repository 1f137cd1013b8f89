using System;
using MetroFramework;
using MetroFramework.Drawing;

namespace WellaVio.AppManager
{
  public class MetroThemeEventArgs : EventArgs
  {
    public MetroColorStyle Colour { get; set; }
    public MetroThemeStyle Theme { get; set; }
  }
  /// <summary>
  /// Monitors user interface theme changes between forms at application level
  /// </summary>
  public static class ThemeChangedMonitor
    {

      /// <summary>
      /// A static delegate keeps every subscriber reachable, so handlers must be removed when their
      /// form closes.
      /// </summary>
      public static System.EventHandler<MetroThemeEventArgs> ThemeChanged;

      public static void Notify(object sender, MetroThemeEventArgs theme)
      {
        if (ThemeChanged != null)
          ThemeChanged(sender, theme);
      }
  }
}
