using System.Reflection;
using MetroFramework.Controls;

namespace WellaVio.AppManager.UI
{
  static class MetroButtonExtensions
  {
    /// <summary>
    /// Clears MetroButton's private hover, focus and press flags by reflection. Missing fields are
    /// skipped and errors are swallowed. Nothing is redrawn here.
    /// </summary>
    public static void ClearHighlight(this MetroButton button)
    {
      try
      {
        FieldInfo finfo1 = button.GetType().GetField("isFocused", BindingFlags.Instance | BindingFlags.NonPublic);
        if (finfo1 != null) finfo1.SetValue(button, false);

        FieldInfo finfo2 = button.GetType().GetField("isHovered", BindingFlags.Instance | BindingFlags.NonPublic);
        if (finfo2 != null) finfo2.SetValue(button, false);

        FieldInfo finfo3 = button.GetType().GetField("isPressed", BindingFlags.Instance | BindingFlags.NonPublic);
        if (finfo3 != null) finfo3.SetValue(button, false);
      }
      catch
      {
      }
    }
  }
}
