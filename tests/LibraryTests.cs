/*
 * Checks RT.MAILBOX_DEPTH on one value and checks that AppLog.logTraceData prints its arguments
 * and data.
 */
using System;
using System.IO;
using MeltaTor;
using SYLAVIO_APILib;
using Xunit;

public class LibraryTests
{
	[Fact]
	public void RT_MAILBOX_DEPTH_takes_bits_2_to_5()
	{
		Assert.Equal(18, RT.MAILBOX_DEPTH(100));
	}

	[Fact]
	public unsafe void AppLog_logTraceData_writes_the_data_in_hex()
	{
		StringWriter output = new StringWriter();
		TextWriter standard = Console.Out;
		Console.SetOut(output);
		byte* data = stackalloc byte[] { 0x01, 0xAB };
		Assert.Equal(0, AppLog.logTraceData(7, 3, data, 2));
		Console.SetOut(standard);

		// Each byte is written as a space followed by two upper-case hex digits, which gives " 01
		// AB".
		Assert.Equal("AppLog: information 7, type 3, size 2: 01 AB" + Environment.NewLine, output.ToString());
	}
}
