// A plain stand-in for the Unity engine, holding only what the table's scripts and their host call.
// The input and the screen, which the host sets before each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        public static HashSet<string> heldButtons = new HashSet<string>();
        public static Touch[] touches = new Touch[0];

        // True while that button is held.
        public static bool GetButton(string buttonName)
        {
            return heldButtons.Contains(buttonName);
        }
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Screen
    {
        public static int width;
    }
}
