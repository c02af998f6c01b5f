// Stand-in for the Wii U SDK's parts of the engine: the GamePad, the console's core settings, the
// save storage, and the system error viewer. The device is not here: the host sets the GamePad's
// stick and buttons, and the save storage is a file on this machine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum WiiUGamePadButton
    {
        A, B, L, R, ZL, ZR, Up, Down, Left, Right,
        WPAD_BUTTON_A = A, WPAD_BUTTON_B = B, WPAD_BUTTON_L = L, WPAD_BUTTON_R = R, WPAD_BUTTON_ZL = ZL, WPAD_BUTTON_ZR = ZR,
        WPAD_BUTTON_UP = Up, WPAD_BUTTON_DOWN = Down, WPAD_BUTTON_LEFT = Left, WPAD_BUTTON_RIGHT = Right,
        DPAD_UP = Up, DPAD_DOWN = Down
    }

    public class WiiUGamePad
    {
        /// <summary>HOST: the stick and the buttons pressed in this frame.</summary>
        public Vector2 leftStick;
        public HashSet<WiiUGamePadButton> pressed = new HashSet<WiiUGamePadButton>();
        public bool GetButtonDown(WiiUGamePadButton button) { return pressed.Contains(button); }
    }

    public static class WiiUInput
    {
        static WiiUGamePad gamePad = new WiiUGamePad();
        public static WiiUGamePad GetGamePad() { return gamePad; }
        public static void DisableDPD(uint channel) { }
        public static void AssignAudioSourceToGamePad(AudioSource source) { source.onGamePad = true; }
    }

    public static class WiiUCore
    {
        public static string accountName = Environment.GetEnvironmentVariable("CUBE_ACCOUNT") ?? "Player";
        public static bool homeMenuEnabled = true;
        public static void printMemoryStats() { Debug.Log("memory: " + GC.GetTotalMemory(false) + " bytes"); }
    }

    public static class WiiUPlayerPrefsHelper
    {
        /// <summary>The serialised PlayerPrefs; PlayerPrefs.Save fills it.</summary>
        public static byte[] rawData = new byte[0];
    }

    public static class WiiUSave
    {
        public enum FSStatus { Ok, StorageFull, AccessError }
        [Flags] public enum FSRetFlag { None = 0, All = -1 }
        public static int accountNo = 1;
        public static SAVECommand SaveCommand(int account) { return new SAVECommand(); }

        public class SAVECommand : IDisposable
        {
            /// <summary>Free bytes of the disk that holds the save file.</summary>
            public FSStatus GetFreeSpaceSize(out long freeSize, FSRetFlag flag)
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(PlayerPrefs.path));
                Directory.CreateDirectory(dir);
                freeSize = new DriveInfo(dir).AvailableFreeSpace;
                return FSStatus.Ok;
            }
            /// <summary>Writes the saved prefs to the save file.</summary>
            public FSStatus FlushQuota(FSRetFlag flag)
            {
                try {
                    File.WriteAllBytes(PlayerPrefs.path, WiiUPlayerPrefsHelper.rawData);
                    return FSStatus.Ok;
                } catch (IOException) {
                    return FSStatus.AccessError;
                }
            }
            public void Dispose() { }
        }
    }

    public class WiiUErrorViewerArg
    {
        public int errorCode;
    }

    public static class WiiUErrorViewer
    {
        public static void Invoke(WiiUErrorViewerArg arg) { Debug.Log("error viewer: error code " + arg.errorCode); }
    }
}
