/*
 * Wraps the static X API from XInput.Wrapper around the first controller. Callers can start and
 * stop polling and attach or detach state-change and key-down handlers on that one pad.
 */
using System;
using XInput.Wrapper;

namespace GameEnd.Input
{
    internal class GamePadInput
    {
        public X.Gamepad Gamepad { get; set; }

        public GamePadInput()
        {
            // When X.IsAvailable is false, Gamepad stays null.
            if (X.IsAvailable)
            {
                Gamepad = X.Gamepad_1;
            }
        }

        public void StopPolling()
        {
            X.StopPolling();
        }

        public void StartPolling()
        {
            // Only Gamepad is passed; the three remaining pad slots get null.
            X.StartPolling(Gamepad, null, null, null);
        }

        public void AddStateChangedHandler(EventHandler gamepadStateChanged)
        {
            Gamepad.StateChanged += gamepadStateChanged;
        }

        public void RemoveStateChangedHandler(EventHandler gamepadStateChanged)
        {
            Gamepad.StateChanged -= gamepadStateChanged;
        }

        public void AddKeyDownHandler(EventHandler gamepadKeyDown)
        {
            Gamepad.KeyDown += gamepadKeyDown;
        }

        public void RemoveKeyDownHandler(EventHandler gamepadKeyDown)
        {
            Gamepad.KeyDown -= gamepadKeyDown;
        }
    }
}
