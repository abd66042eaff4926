/*
 * Stores the host window's X, Y, width and height as four DWORD values under one HKEY_CURRENT_USER
 * key, and opens that key afresh on every read or write. Reads never create the key, while writes
 * create it when it is absent. So the first Set call is what makes later Gets return stored
 * numbers.
 */
using System.Drawing;
using Microsoft.Win32;

namespace IXVANOR.Cam.GenericCamUI.Helpers
{
    /// <summary>
    /// Keeps the host window's position and size under the current user's key of the plug-in.
    /// A value that was never stored reads as -1.
    /// </summary>
    public class RegistryManager
    {
        private readonly string _keyPath;

        public RegistryManager(string pluginName)
        {
            // For a plugin name of ToolManager the key is Software\IXVANOR\ToolManager; the name
            // goes in unchanged.
            _keyPath = @"Software\IXVANOR\" + pluginName;
        }

        public Point GetWindowPosition()
        {
            return new Point(ReadValue("WindowPositionX"), ReadValue("WindowPositionY"));
        }

        public void SetWindowPosition(Point position)
        {
            WriteValue("WindowPositionX", position.X);
            WriteValue("WindowPositionY", position.Y);
        }

        public Size GetWindowSize()
        {
            return new Size(ReadValue("WindowWidth"), ReadValue("WindowHeight"));
        }

        public void SetWindowSize(Size size)
        {
            WriteValue("WindowWidth", size.Width);
            WriteValue("WindowHeight", size.Height);
        }

        private int ReadValue(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(_keyPath))
            {
                // A missing key and a missing value both give -1, so a window that was never saved
                // reads as Size(-1, -1).
                return key == null ? -1 : (int)key.GetValue(name, -1);
            }
        }

        private void WriteValue(string name, int value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(_keyPath))
            {
                key.SetValue(name, value, RegistryValueKind.DWord);
            }
        }
    }
}
