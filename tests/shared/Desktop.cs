// What the desktop does for a test: opens the pages that the code shows (a script of the test's
// records them) and answers the message boxes that it opens.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

static class Desktop
{
	// Points ShowWebPage at a script that records what it was given, and returns that record's path.
	public static string RecordPages()
	{
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(folder);
		string script = Path.Combine(folder, "browser"), record = Path.Combine(folder, "pages");
		File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> '" + record + "'\n");
		Process.Start("chmod", "+x " + script).WaitForExit();
		Environment.SetEnvironmentVariable("ACTIVATION_BROWSER", script);
		return record;
	}

	public static string Recorded(string record)
	{
		for (int wait = 0; wait < 100 && !File.Exists(record); wait++)
			Thread.Sleep(100);
		Thread.Sleep(100);
		return File.ReadAllText(record);
	}

	// Clicks the first button of the message box that the code under test is about to show.
	public static void AnswerMessageBox()
	{
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
		timer.Tick += (sender, e) =>
		{
			foreach (Form form in Application.OpenForms)
			{
				foreach (Control control in form.Controls)
				{
					if (form.Visible && control is Button)
					{
						timer.Stop();
						((Button)control).PerformClick();
						return;
					}
				}
			}
		};
		timer.Start();
	}
}
