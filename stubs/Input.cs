// Plain stand-in for Unity's engine: UnityEngine.Input, fed by Engine.Press.
namespace UnityEngine
{
    public static class Input
    {
        public static bool GetButtonDown(string buttonName) => Engine.pressed.Contains(buttonName);

        public static bool GetKey(KeyCode key) => Engine.pressed.Contains(key.ToString());
    }
}
