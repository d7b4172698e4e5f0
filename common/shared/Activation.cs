// Members of Module1 that several parts call and none holds, compiled into each of those parts
// (the product linked its activation library into each DLL the same way).
using System;
using Microsoft.Win32;

internal partial class Module1
{
	internal static bool CheckForWriteableKey(RegistryKey branch)
	{
		try
		{
			RegistryKey key = branch.CreateSubKey("SOFTWARE\\Classes\\CLSID");
			if (key == null)
			{
				return false;
			}
			key.Close();
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}

	internal static string CreateSecurityKeyString(ProdCode prod, OfficeVer ver, LevCode level)
	{
		return string.Format("SOFTWARE\\Classes\\CLSID\\{{7A5C{0:X4}-{1:X4}-{2:X4}-9E37-79B97F4A7C15}}", (int)prod, (int)ver, (int)level);
	}

	internal static int DecryptLaunchCount(long encrypted, ProdCode prod, LevCode level, OfficeVer ver)
	{
		long key = 0x5A3C96E1L ^ ((long)prod << 16 | (long)level << 8 | (long)ver);
		return (int)(encrypted ^ key);
	}

	// An activation code XXXX-XXXX-XXXX-XXXX carries its timebomb in its last group: the days
	// since 1 January 2000 (UTC), in hex; 0000 or a code of another form carries none.
	internal static long TimebombFromActCode(string actcode)
	{
		int days;
		if (actcode.Length != 19 || !int.TryParse(actcode.Substring(15), System.Globalization.NumberStyles.AllowHexSpecifier, null, out days) || days == 0)
		{
			return 0;
		}
		return new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero).AddDays(days).ToUnixTimeSeconds();
	}

	// 0: the code carries no timebomb; 1: its timebomb has not gone off yet; 2: it has expired.
	internal static int GetTimebombStatus(long timebomb)
	{
		if (timebomb == 0)
		{
			return 0;
		}
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds() < timebomb ? 1 : 2;
	}
}
