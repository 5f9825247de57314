/*
 * Stores and reads settings as named values under a single key in the current user's registry
 * hive, for subclasses to use. Each typed write opens the key writable, sets one value and closes
 * it, and each read opens it read-only, converts the value through its string form and closes it.
 * The one-argument string methods work out the value name from whichever member called them, so a
 * property can store itself without naming a value.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Reflection;

using Microsoft.Win32;

namespace eLibrary.Data_Modules {
    class U3Settings {
        private const string MyKeyName = @"Software\eLibrary";

        /// <summary>
        /// Builds a value name such as "Options\Theme" from the declaring type and member two stack
        /// frames up.
        /// </summary>
        private string GeneratePathFromCaller() {
            StackTrace st = new StackTrace();
            // Frame 0 is this method and frame 1 is the one-argument string overload, so frame 2
            // is that overload's caller, typically a property accessor.
            MethodBase mbObj = st.GetFrame(2).GetMethod();

            StringBuilder sb = new StringBuilder();
            sb.Append(mbObj.ReflectedType.Name);
            sb.Append(@"\");

            string sName = mbObj.Name;
            // Accessor methods are named like "get_Theme" and "set_Theme", so removing the
            // prefixes gives both the same name, "Theme".
            if (mbObj.IsSpecialName) {
                sName = sName.Replace("get_", string.Empty);
                sName = sName.Replace("set_", string.Empty);
            }

            sb.Append(sName);
            return sb.ToString();
        }

        protected void WriteStringValue(string value) {
            WriteStringValue(GeneratePathFromCaller(), value);
        }

        protected void WriteStringValue(string Name, string value) {
            RegistryKey currUserRoot = Registry.CurrentUser;
            // The key must already exist; it is only opened here, never created.
            RegistryKey keyToUse = currUserRoot.OpenSubKey(MyKeyName, true);
            keyToUse.SetValue(Name, value, RegistryValueKind.String);
            keyToUse.Close();
        }

        protected string ReadStringValue() {
            return ReadStringValue(GeneratePathFromCaller());
        }

        protected string ReadStringValue(string Name) {
            RegistryKey currUserRoot = Registry.CurrentUser;
            RegistryKey keyToUse = currUserRoot.OpenSubKey(MyKeyName);
            string value = keyToUse.GetValue(Name).ToString();
            keyToUse.Close();
            return value;
        }

        protected void WriteBoolValue(string Name, bool value) {
            RegistryKey currUserRoot = Registry.CurrentUser;
            RegistryKey keyToUse = currUserRoot.OpenSubKey(MyKeyName, true);
            // Bools are kept as DWords, so a stored true reads back as 1.
            keyToUse.SetValue(Name, value, RegistryValueKind.DWord);
            keyToUse.Close();
        }

        protected bool ReadBoolValue(string Name) {
            RegistryKey currUserRoot = Registry.CurrentUser;
            RegistryKey keyToUse = currUserRoot.OpenSubKey(MyKeyName);
            // A stored 1 becomes "1", then 1, then true; any nonzero number reads as true.
            bool value = Convert.ToBoolean(Convert.ToInt32(keyToUse.GetValue(Name).ToString()));
            keyToUse.Close();
            return value;
        }

        protected void WriteIntValue(string Name, int value) {
            RegistryKey currUserRoot = Registry.CurrentUser;
            RegistryKey keyToUse = currUserRoot.OpenSubKey(MyKeyName, true);
            keyToUse.SetValue(Name, value, RegistryValueKind.DWord);
            keyToUse.Close();
        }

        protected int ReadIntValue(string Name) {
            RegistryKey currUserRoot = Registry.CurrentUser;
            RegistryKey keyToUse = currUserRoot.OpenSubKey(MyKeyName);
            int value = Convert.ToInt32(keyToUse.GetValue(Name).ToString());
            keyToUse.Close();
            return value;
        }

        protected void WriteCharValue(string Name, char value) {
            RegistryKey currUserRoot = Registry.CurrentUser;
            RegistryKey keyToUse = currUserRoot.OpenSubKey(MyKeyName, true);
            keyToUse.SetValue(Name, value, RegistryValueKind.DWord);
            keyToUse.Close();
        }

        protected char ReadCharValue(string Name) {
            RegistryKey currUserRoot = Registry.CurrentUser;
            RegistryKey keyToUse = currUserRoot.OpenSubKey(MyKeyName);
            int value = Convert.ToInt32(keyToUse.GetValue(Name).ToString());
            keyToUse.Close();
            // The stored number is taken as a character code, so 65 reads back as 'A'.
            return Convert.ToChar(value);
        }
    }
}
