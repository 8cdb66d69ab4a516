/*
 * Runs SylavioPrepro.exe under Mono on a small source tree, then checks its Shift_JIS log of the
 * lines that hold a whole word from MatchList.txt.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

public class SylavioPreproTests
{
	static string Scan(string program, string folder, string logFolder)
	{
		// xvfb-run -a supplies a virtual display for the Windows Forms program, and MONO_IOMAP
		// lets Mono map Windows-style paths.
		ProcessStartInfo start = new ProcessStartInfo("xvfb-run", new[] { "-a", "mono", program, folder, logFolder });
		start.Environment["MONO_IOMAP"] = "all";
		using (Process process = Process.Start(start))
		{
			process.WaitForExit();
			Assert.Equal(0, process.ExitCode);
		}

		string log = Path.Combine(logFolder, "SylavioPrepro.log");
		// Returns null when the run wrote no log file.
		return File.Exists(log) ? File.ReadAllText(log, CodePagesEncodingProvider.Instance.GetEncoding("Shift_JIS")) : null;
	}

	[Fact]
	public void Scan_logs_the_first_whole_word_of_each_line()
	{
		string root = Directory.CreateTempSubdirectory().FullName;
		string app = Directory.CreateDirectory(Path.Combine(root, "app")).FullName;
		string program = Path.Combine(app, "SylavioPrepro.exe");
		File.Copy(Path.Combine(AppContext.BaseDirectory, "SylavioPrepro.exe"), program);
		File.WriteAllText(Path.Combine(app, "MatchList.txt"), "foo\n\nbar\n");
		string src = Directory.CreateDirectory(Path.Combine(root, "src", "sub")).Parent.FullName;
		File.WriteAllText(Path.Combine(src, "a.cs"), "int foo = 1;\nint foobar = 2;\nbar(foo); // 日本\n");
		File.WriteAllText(Path.Combine(src, "sub", "b.cs"), "// none\nbar x;\n");
		string log = Directory.CreateDirectory(Path.Combine(root, "log")).FullName;

		string[] lines = Scan(program, src, log).Split('\n', StringSplitOptions.RemoveEmptyEntries);

		Assert.Matches(@"^===== \d{4}/\d\d/\d\d \d\d:\d\d:\d\d \[" + Regex.Escape(src) + @"\] =====$", lines[0]);
		// Files in subfolders are reported by file name alone, as b.cs.
		Assert.Equal(new[] { "a.cs(1):[foo]:\tint foo = 1;", "a.cs(3):[bar]:\tbar(foo); // 日本", "b.cs(2):[bar]:\tbar x;" }, lines[1..]);

		File.WriteAllText(Path.Combine(src, "a.cs"), "int foobar;\n");
		File.Delete(Path.Combine(src, "sub", "b.cs"));
		// After a scan that finds no matches, the test expects no log file, although the first
		// scan wrote one.
		Assert.Null(Scan(program, src, log));
	}
}
