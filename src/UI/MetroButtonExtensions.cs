/*
 * Clears the private focused, hovered and pressed flags of a MetroButton through reflection. Each
 * field is looked up by name and set only if it is found, and any exception is swallowed, so the
 * call never throws. Fields are looked up on the runtime type, so private fields declared only on
 * a base class are not found.
 */
using System.Reflection;
using MetroFramework.Controls;

namespace WellaVio.AppManager.UI
{
  static class MetroButtonExtensions
  {
    public static void ClearHighlight(this MetroButton button)
    {
      try
      {
        FieldInfo focusedField = button.GetType().GetField("isFocused", BindingFlags.Instance | BindingFlags.NonPublic);
        if (focusedField != null) focusedField.SetValue(button, false);

        FieldInfo hoveredField = button.GetType().GetField("isHovered", BindingFlags.Instance | BindingFlags.NonPublic);
        if (hoveredField != null) hoveredField.SetValue(button, false);

        FieldInfo pressedField = button.GetType().GetField("isPressed", BindingFlags.Instance | BindingFlags.NonPublic);
        if (pressedField != null) pressedField.SetValue(button, false);
      }
      catch
      {
      }
    }
  }
}
