/*
 * Holds the global keyboard-visible flag and forwards each real change to one registered callback;
 * setting Showing to its current value raises nothing.
 */
using System;

namespace Prilafen.Android.Common
{
    public static class Keyboard
    {
        static Action<bool> _change;

        static bool _showing = false;
        public static bool Showing
        {
            get { return _showing; }
            set
            {
                if (_showing != value)
                {
                    _showing = value;
                    RaiseChange(_showing);
                }
            }
        }

        public static void RegisterChange(Action<bool> change)
        {
            // Replaces any earlier callback, so only one listener is kept, and null stops
            // notifications.
            _change = change;
        }

        public static void RaiseChange(bool showing)
        {
            if (_change != null)
            {
                _change(showing);
            }
        }
    }
}
