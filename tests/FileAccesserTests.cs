/*
 * Checks FileAccesser against a small file under a temporary drive folder: reading lines one by
 * one, reading bytes at a position, splitting a line at commas, closing twice, and opening a
 * missing file.
 */
using System;
using System.IO;
using System.Iec61131Lib;
using System.Runtime.InteropServices;
using SYLAVIO_Template;
using Xunit;

// The controller's drive (ECLR_ROOT) is one setting of the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FileAccesserTests
{
	static unsafe string Text(IecString80 value)
	{
		return Marshal.PtrToStringAnsi((IntPtr)value.s.GetIecString());
	}

	/// <summary>
	/// Each call makes a fresh temporary folder and points ECLR_ROOT at it, so C:\Work\a.csv
	/// resolves to Work/a.csv inside that folder.
	/// </summary>
	static FileAccesser OpenFile(string content)
	{
		string root = Directory.CreateTempSubdirectory().FullName;
		Environment.SetEnvironmentVariable("ECLR_ROOT", root);
		Directory.CreateDirectory(Path.Combine(root, "Work"));
		File.WriteAllText(Path.Combine(root, "Work", "a.csv"), content);
		FileAccesser file = new FileAccesser("C:\\Work\\a.csv");
		Assert.True(file.Open());
		return file;
	}

	[Fact]
	public void ReadLine_returns_the_lines_one_after_another_then_0()
	{
		// The 90-character line is cut to 80, the most an IecString80 holds; the last line has no
		// line break and still counts as a line.
		FileAccesser file = OpenFile("12,34\r\n" + new string('x', 90) + "\r\nab\r\nlast line");
		IecString80 line = null;

		// Each call returns the line's length without its CR LF, and returns 0 once the file is
		// exhausted.
		Assert.Equal(5, file.ReadLine(ref line));
		Assert.Equal("12,34", Text(line));
		Assert.Equal(80, file.ReadLine(ref line));
		Assert.Equal(new string('x', 80), Text(line));
		Assert.Equal(2, file.ReadLine(ref line));
		Assert.Equal("ab", Text(line));
		Assert.Equal(9, file.ReadLine(ref line));
		Assert.Equal("last line", Text(line));
		Assert.Equal(0, file.ReadLine(ref line));
		// Read works by file position, so it still reads from byte 0 after ReadLine has reached
		// the end.
		Assert.Equal("12,3", Text(file.Read(0, 4)));
		Assert.True(file.Close());
		Assert.False(file.Close());
	}

	[Fact]
	public void Spilit_gives_every_field_and_SpilitEx_the_one_asked_for()
	{
		// Both write NULs into the line at its commas, so each gets a line of its own.
		FileAccesser file = OpenFile("1,,22,333\r\n1,,22,333\r\n");
		IecString80 line = null;
		file.ReadLine(ref line);

		IecString80[] fields = null;
		Assert.True(file.Spilit(line, (byte)',', ref fields, 4));
		Assert.Equal(new[] { "1", "", "22", "333" }, Array.ConvertAll(fields, Text));
		Assert.Equal(new short[] { 1, 0, 2, 3 }, Array.ConvertAll(fields, f => f.s.currentLength));

		IecString80 field = null;
		file.ReadLine(ref line);
		Assert.True(file.SpilitEx(line, (byte)',', ref field, 4, 2));
		Assert.Equal("22", Text(field));
		// With four fields the valid indexes are 0 to 3, so 4 and -1 both return false.
		Assert.False(file.SpilitEx(line, (byte)',', ref field, 4, 4));
		Assert.False(file.SpilitEx(line, (byte)',', ref field, 4, -1));
		file.Close();
	}

	[Fact]
	public void Open_of_a_missing_file_fails_and_ReadLine_gives_0()
	{
		Environment.SetEnvironmentVariable("ECLR_ROOT", Directory.CreateTempSubdirectory().FullName);
		FileAccesser file = new FileAccesser("C:\\Work\\missing.csv");
		IecString80 line = null;

		// After a failed Open, ReadLine returns 0 rather than throwing.
		Assert.False(file.Open());
		Assert.Equal(0, file.ReadLine(ref line));
	}
}
