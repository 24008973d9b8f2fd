/*
 * Adds or removes right-click menu commands for .jpg, .gif and .png files under HKEY_CLASSES_ROOT.
 * For each extension it looks up the file type the extension maps to, then creates or deletes a
 * shell\resizerN key whose command runs this executable with the preset index and the clicked
 * file. Key names depend only on the preset's Index, so renaming a preset changes the menu text in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;

namespace QuickResizer
{
    public static class RegistryHelper
    {
        private const string resizerKeyNamePrefix = "resizer";

        /// <summary>
        /// Show decides per preset whether its command is written or removed; extensions with no
        /// registered type are skipped.
        /// </summary>
        public static void SetRegistryKeys(ResizerItem resizerItem)
        {
            // Index 2 gives "resizer2"; RemoveRegistryKeys builds the same name, so both target
            // one key.
            string resizerKeyName = resizerKeyNamePrefix + resizerItem.Index.ToString();
            string commandName = Resources.ContextMenuPrefix + resizerItem.Name;

            var extensions = GetExtensions();

            foreach (string extension in extensions)
            {
                string imageKeyName = GetImageKeyName(extension);

                if (!String.IsNullOrWhiteSpace(imageKeyName))
                {
                    if (resizerItem.Show)
                    {
                        SetCommandKey(
                            imageKeyName, commandName, resizerKeyName, resizerItem.Index);
                    }
                    else
                    {
                        DeleteCommandKey(imageKeyName, resizerKeyName);
                    }
                }
            }
        }

        public static void RemoveRegistryKeys(ResizerItem resizerItem)
        {
            string resizerKeyName = resizerKeyNamePrefix + resizerItem.Index.ToString();

            var extensions = GetExtensions();

            foreach (string extension in extensions)
            {
                string imageKeyName = GetImageKeyName(extension);

                if (!String.IsNullOrWhiteSpace(imageKeyName))
                {
                    DeleteCommandKey(imageKeyName, resizerKeyName);
                }
            }
        }

        private static string GetImageKeyName(string extension)
        {
            // The extension key's default value names the file type key that holds the shell
            // verbs; a blank or missing value returns null.
            RegistryKey extensionKey = Registry.ClassesRoot.OpenSubKey(extension);

            if (extensionKey != null)
            {
                string value = Convert.ToString(extensionKey.GetValue(""));
                extensionKey.Close();

                if (!String.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
            }

            return null;
        }

        private static void SetCommandKey(
            string imageKeyName, string commandName, string resizerKeyName, int resizerIndex)
        {
            // HKEY_CLASSES_ROOT\*IMAGETYPE*\shell
            RegistryKey imageShellKey = Registry.ClassesRoot.OpenSubKey(
                imageKeyName + "\\shell", true);

            // Only an existing shell key is written to; it is never created, so a type without one
            // gets no menu entry.
            if (imageShellKey != null)
            {
                // HKEY_CLASSES_ROOT\*IMAGETYPE*\shell\*resizer?*
                RegistryKey resizerKey = imageShellKey.OpenSubKey(resizerKeyName, true);

                if (resizerKey == null)
                {
                    resizerKey = imageShellKey.CreateSubKey(resizerKeyName);
                }

                resizerKey.SetValue("", commandName);

                // HKEY_CLASSES_ROOT\*IMAGETYPE*\shell\*resizer?*\command
                RegistryKey commandKey = resizerKey.OpenSubKey("command", true);

                if (commandKey == null)
                {
                    commandKey = resizerKey.CreateSubKey("command");
                }

                // For index 2 the value is the quoted executable path, then "2", then "%1", which
                // the shell replaces with the clicked file; Program reads these as args[0] and
                // args[1].
                commandKey.SetValue("", "\"" + Application.ExecutablePath + "\"" +
                    " \"" + resizerIndex.ToString() + "\"" +
                    " \"%1\"");

                commandKey.Close();
                resizerKey.Close();
                imageShellKey.Close();
            }
        }

        private static void DeleteCommandKey(string imageKeyName, string resizerKeyName)
        {
            RegistryKey imageShellKey = Registry.ClassesRoot.OpenSubKey(
                imageKeyName + "\\shell", true);

            // DeleteSubKeyTree throws when the key is absent, hence the name check first.
            if (imageShellKey != null &&
                imageShellKey.GetSubKeyNames().Contains(resizerKeyName))
            {
                imageShellKey.DeleteSubKeyTree(resizerKeyName);
            }

            if (imageShellKey != null)
            {
                imageShellKey.Close();
            }
        }

        private static List<string> GetExtensions()
        {
            var extensions = new List<string>();
            extensions.Add(".jpg");
            extensions.Add(".gif");
            extensions.Add(".png");

            return extensions;
        }
    }
}
