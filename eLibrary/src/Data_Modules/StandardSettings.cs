/*
 * Stores typed settings as values under one current-user registry key, opening and closing the key
 * on every call. The parameterless overloads and IsStored name the value after the calling
 * property, as class name, a backslash, then the property name. The named overloads take the value
 * name directly. Strings are stored as String values, and booleans, ints and chars as DWORD
 * values.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.Text;
using System.Reflection;

namespace eLibrary.Data_Modules
{
	internal class StandardSettings
	{
		protected const string MyKeyName = @"Software\eLibrary";

		/// <summary>
		/// Creates the key when it is missing, so the first read and write find it.
		/// </summary>
		public StandardSettings()
		{
			Registry.CurrentUser.CreateSubKey(MyKeyName).Close();
		}

		#region "HELPERS"
		private string GeneratePathFromCaller()
		{
			StackTrace st = new StackTrace();
			// Frame 0 is this method and frame 1 the parameterless Read/Write overload or IsStored,
			// so only those may call it, straight from a property.
			MethodBase mb = st.GetFrame(2).GetMethod();
			StringBuilder sb = new StringBuilder();
			// ReflectedType is the class the property was reached through. For example, property
			// Theme on class AppSettings yields "AppSettings\Theme".
			sb.Append(mb.ReflectedType.Name);
			sb.Append('\\');
			string s = mb.Name;
			// Property accessors are special-name methods called get_X or set_X, so stripping the
			// prefix lets the getter and setter share one value name.
			if (mb.IsSpecialName) {
				s = s.Replace("get_",string.Empty);
				s = s.Replace("set_",string.Empty);
			}
			sb.Append(s);
			return sb.ToString();
		}

		/// <summary>
		/// Tells whether the calling property's value has been stored; until then it reads as its
		/// default.
		/// </summary>
		protected bool IsStored()
		{
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(MyKeyName))
				return rk.GetValue(this.GeneratePathFromCaller()) != null;
		}

		protected void WriteStringValue(string value)
		{
			WriteStringValue(this.GeneratePathFromCaller(), value);	
		}

		protected void WriteStringValue(string Name, string value)
		{
			// Opened writable; this relies on the constructor having created the key.
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(MyKeyName, true);
			rk.SetValue(Name, value, RegistryValueKind.String);
			rk.Close();
		}

		protected string ReadStringValue()
		{
			return this.ReadStringValue(this.GeneratePathFromCaller());
		}

		protected string ReadStringValue(string Name)
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(MyKeyName);
            string value;
			// GetValue returns null for a name never written, and ToString then throws, so callers
			// check IsStored before reading.
			value = rk.GetValue(Name).ToString();
			rk.Close();
			return value;
		}

		protected void WriteBoolValue(bool value)
		{
			WriteBoolValue(this.GeneratePathFromCaller(), value);	
		}

		protected void WriteBoolValue(string Name, bool value)
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(MyKeyName, true);
			// SetValue converts the bool to an int for DWORD storage, so true is stored as 1.
			rk.SetValue(Name, value, RegistryValueKind.DWord);
			rk.Close();
		}

		protected bool ReadBoolValue()
		{
			return this.ReadBoolValue(this.GeneratePathFromCaller());
		}

		protected bool ReadBoolValue(string Name)
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(MyKeyName);
			bool value;
			// Reading goes through a string. A stored 1 reads as "1", which becomes 1 and then
			// true; any nonzero value reads as true.
			value = Convert.ToBoolean(Convert.ToInt32(rk.GetValue(Name).ToString()));
			rk.Close();
			return value;
		}

		protected void WriteIntValue(int value)
		{
			WriteIntValue(this.GeneratePathFromCaller(), value);	
		}

		protected void WriteIntValue(string Name, int value)
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(MyKeyName, true);
			rk.SetValue(Name, value, RegistryValueKind.DWord);
			rk.Close();
		}

		protected int ReadIntValue()
		{
			return this.ReadIntValue(this.GeneratePathFromCaller());
		}

		protected int ReadIntValue(string Name)
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(MyKeyName);
            int value;
			value = Convert.ToInt32(rk.GetValue(Name).ToString());
			rk.Close();
			return value;
		}

		protected void WriteCharValue(char value)
		{
			WriteCharValue(this.GeneratePathFromCaller(), value);
		}

		protected void WriteCharValue(string Name, char value)
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(MyKeyName, true);
			// The char is stored as its code, so 'A' is stored as 65.
			rk.SetValue(Name, value, RegistryValueKind.DWord);
			rk.Close();
		}

		protected char ReadCharValue()
		{
			return this.ReadCharValue(this.GeneratePathFromCaller());
		}

		protected char ReadCharValue(string Name)
		{
			RegistryKey rk = Registry.CurrentUser.OpenSubKey(MyKeyName);
            int value;
			value = Convert.ToInt32(rk.GetValue(Name).ToString());
			rk.Close();
			// Reverses the write: a stored 65 reads as "65", which becomes 65 and then 'A'.
			return Convert.ToChar(value);
		}
		#endregion
	}
}
