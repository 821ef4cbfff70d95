/*
 * Static properties that read live keyboard and mouse state at every access, with nothing cached.
 * Either the left or the right Ctrl or Shift key counts as held.
 */
using System.Windows.Input;

namespace ObneVik.View.WizardPages
{
    public static class KeysState
    {
        // ReSharper disable once UnusedMember.Global
        public static bool IsCtrlHold
        {
            get
            {
                return Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
            }
        }

        // ReSharper disable once UnusedMember.Global
        public static bool IsShiftHold
        {
            get
            {
                return Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);
            }
        }

        public static bool IsLeftMouseButtonHold
        {
            get
            {
                // Only Pressed counts; a released button returns false.
                return Mouse.LeftButton == MouseButtonState.Pressed;
            }
       }

    }
}
