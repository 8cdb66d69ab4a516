/*
 * Runs three host cycles against a generated 10 by 10 CSV and checks the cycle counter, the
 * version, the loaded table and the task states.
 */
using System;
using System.IO;
using System.Linq;
using EclrHost;
using SYLAVIO_Template;
using Xunit;

public class ProgramCycleTests
{
	[Fact]
	public unsafe void Three_cycles_set_up_the_events_load_the_csv_and_publish()
	{
		string root = Directory.CreateTempSubdirectory().FullName;
		Directory.CreateDirectory(Path.Combine(root, "Work"));
		// Row 4 has an empty field and row 7 only nine fields: both give 0.
		int Cell(int row, int column) => (row, column) is (4, 5) or (7, 9) ? 0 : row * 100 + column + 1;
		var lines = Enumerable.Range(0, 10).Select(row => string.Join(",", Enumerable.Range(0, row == 7 ? 9 : 10).Select(column => row == 4 && column == 5 ? "" : Cell(row, column).ToString())));
		File.WriteAllText(Path.Combine(root, "Work", "SYLAVIO_Test.csv"), string.Join("\r\n", lines) + "\r\n");
		Environment.SetEnvironmentVariable("ECLR_ROOT", root);

		// MainState and the area are static, so the counts below hold only if nothing else has
		// cycled the host in this process.
		for (int i = 0; i < 3; i++)
			Host.Cycle();

		Assert.Equal(3, CRTC.pMArea->inSystemCounter);
		Assert.Equal((1, 2, 3), (CRTC.pMArea->inC_MajorVersion, CRTC.pMArea->inC_MinorVersion, CRTC.pMArea->inC_BuildVersion));
		Assert.Equal(Cell(0, 0), CRTC.pMArea->Array_0_0);
		Assert.Equal(Cell(9, 9), CRTC.pMArea->Array_9_9);
		for (int row = 0; row < 10; row++)
			for (int column = 0; column < 10; column++)
				Assert.Equal(Cell(row, column), CRTC.pData[row * 10 + column]);
		// Only the first task's state has moved, to 1.
		Assert.Equal(new short[] { 1, 0, 0, 0, 0, 0, 0, 0, 0 }, Host.TaskStates);
	}
}
