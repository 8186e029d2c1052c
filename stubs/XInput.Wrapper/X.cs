// Stand-in for XInput.Wrapper (package XInput.Wrapper), which no registry here serves: only the gamepad members GameEnd uses; no controller is ever attached.
using System;

namespace XInput.Wrapper
{
    /// <summary>
    /// The XInput gamepads. XInput counts as available, but the one gamepad never changes state.
    /// </summary>
    public static class X
    {
        public static bool IsAvailable { get; } = true;

        public static Gamepad Gamepad_1 { get; } = new Gamepad();

        public static void StartPolling(Gamepad gamepad1, Gamepad gamepad2, Gamepad gamepad3, Gamepad gamepad4)
        {
        }

        public static void StopPolling()
        {
        }

        public class Gamepad
        {
            // Nothing is attached, so the state never changes and these events never fire.
#pragma warning disable CS0067
            public event EventHandler StateChanged;
            public event EventHandler KeyDown;
#pragma warning restore CS0067

            public bool Dpad_Up_up { get; }

            public bool Dpad_Down_up { get; }

            public bool A_up { get; }

            public bool Back_up { get; }
        }
    }
}
