// The nag and call-home times that several builds of the activation library read and none holds,
// compiled into each of them. They stand under the security key of product 0, level 0 for the version.
using System;
using System.Globalization;
using Microsoft.Win32;

internal partial class Module1
{
	internal static RegistryKey OpenNagSecurityKey(OfficeVer ver)
	{
		string branch = GetWriteableRegistryBranch() == Registry.CurrentUser ? "HKCU\\" : "HKLM\\";
		return OpenSubkeyReadonly(branch + CreateSecurityKeyString(ProdCode.ChemUnknown, ver, LevCode.Ent));
	}

	// A time kept under name: a QWORD of ticks, or a date as text; -1 where there is none, 1 where it can't be read.
	internal static long GetTimeFromOpenKey(RegistryKey key, string name, bool asTicks)
	{
		object value = key.GetValue(name);
		if (value == null)
		{
			return -1;
		}
		try
		{
			return asTicks ? Convert.ToInt64(value, CultureInfo.InvariantCulture) : DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture).Ticks;
		}
		catch (FormatException)
		{
			return 1;
		}
	}
}
