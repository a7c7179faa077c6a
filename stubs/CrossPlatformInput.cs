// A plain stand-in for Unity's Standard Assets cross-platform input (UnityStandardAssets.CrossPlatformInput):
// the on-screen stick's axes, read from what the host sets through Engine.SetAxis.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name)
        {
            return Input.GetAxis(name);
        }
    }
}
