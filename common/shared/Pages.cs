// The offline activation pages and the web pages that several builds of the activation library
// show and none holds, compiled into each of them. The page templates ship beside the built library.
using System;
using System.Diagnostics;
using System.IO;

internal partial class Module1
{
	// Writes template with the user's details filled in to the temporary folder; null where the template can't be read.
	internal static string CreateModifiedActivationHTMLPage(string template, string name, string version, string serial, string company, string email, string faxFile, string emailFile, string actcode)
	{
		string source = Path.Combine(Path.GetDirectoryName(typeof(Module1).Assembly.Location), template);
		if (!File.Exists(source))
		{
			return null;
		}
		string page = File.ReadAllText(source)
			.Replace("%NAME%", name).Replace("%VERSION%", version).Replace("%SERIAL%", serial)
			.Replace("%COMPANY%", company).Replace("%EMAIL%", email).Replace("%FAXPAGE%", faxFile)
			.Replace("%EMAILPAGE%", emailFile).Replace("%ACTCODE%", actcode);
		string folder = Path.Combine(Path.GetTempPath(), "GalleVanActivation");
		Directory.CreateDirectory(folder);
		string destination = Path.Combine(folder, Path.GetFileName(template));
		File.WriteAllText(destination, page);
		return destination;
	}

	// Opens a page (a file, or with isUrl an address such as mailto:) with the command that the
	// setting ACTIVATION_BROWSER names, else with the desktop's handler.
	internal static void ShowWebPage(string page, bool isUrl)
	{
		string target = isUrl ? page : new Uri(Path.GetFullPath(page)).AbsoluteUri;
		string command = Environment.GetEnvironmentVariable("ACTIVATION_BROWSER");
		if (string.IsNullOrEmpty(command))
		{
			Process.Start(target)?.Dispose();
		}
		else
		{
			Process.Start(command, "\"" + target + "\"")?.Dispose();
		}
	}
}
