/*
 * Logs three bytes as hex, then creates a named 64-byte memory segment, writes two ints into it,
 * opens it again by name to read them back, and shows the error from creating the same name twice.
 */
using System;
using System.Iec61131Lib;
using MeltaTor;
using SYLAVIO_APILib;

namespace Example
{
	static class Program
	{
		static unsafe void Main()
		{
			AppLog.logInit();
			byte* data = stackalloc byte[] { 0x01, 0x02, 0xAB };
			AppLog.logTraceData(1, 2, data, 3);

			IecString80 name = new IecString80();
			name.s.Init("Example_Data");
			IecString80 proc = new IecString80();
			proc.s.Init("");

			RtMemory created = new RtMemory(64, (byte)ADDRESS.RT_ADDRESS_BOTH, name);
			int* written = (int*)created.GetMemPtr();
			written[0] = 123;
			written[1] = 456;
			Console.WriteLine("written: {0} {1} (error {2})", written[0], written[1], created.GetLastErr());

			// Eclr.Natives.RtMemory serves this call by finding the catalogued name and handing
			// back the same pointer, so the read gives 123 and 456; proc is not looked at there.
			RtMemory taken = new RtMemory(proc, name);
			int* read = (int*)taken.GetMemPtr();
			Console.WriteLine("read by name: {0} {1} (error {2})", read[0], read[1], taken.GetLastErr());

			// The name is still catalogued, so this gets no memory and reports error 17.
			RtMemory again = new RtMemory(64, (byte)ADDRESS.RT_ADDRESS_BOTH, name);
			Console.WriteLine("created again under that name: error {0}", again.GetLastErr());

			// Arguments are evaluated left to right: the first Delete frees the segment and prints
			// True, and the second finds no name and prints False.
			Console.WriteLine("Delete: {0}, then {1}", created.Delete(), created.Delete());
			Console.WriteLine("RT.MAILBOX_DEPTH(100) = {0}", RT.MAILBOX_DEPTH(100));
		}
	}
}
