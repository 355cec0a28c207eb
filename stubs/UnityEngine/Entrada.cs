// Stand-in of the Unity engine, not Unity's code: the player's input, fed by Motor for one frame.
// Touch and mouse positions count from the bottom-left corner of the screen, as on a phone.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Escape, F, G, H, J, Q }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        internal static readonly List<Touch> toques = new List<Touch>();
        internal static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>();
        internal static readonly HashSet<int> botonesAbajo = new HashSet<int>();
        internal static readonly HashSet<int> botonesArriba = new HashSet<int>();

        public static Touch[] touches => toques.ToArray();
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key) => teclas.Contains(key);
        public static bool GetKeyDown(string name) => Enum.TryParse(name, true, out KeyCode tecla) && GetKeyDown(tecla);

        /// <summary>"Fire1" is the left mouse button.</summary>
        public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && GetMouseButtonDown(0);
        public static bool GetMouseButtonDown(int button) => botonesAbajo.Contains(button);
        public static bool GetMouseButtonUp(int button) => botonesArriba.Contains(button);

        internal static void Limpiar()
        {
            toques.Clear();
            teclas.Clear();
            botonesAbajo.Clear();
            botonesArriba.Clear();
        }
    }
}
