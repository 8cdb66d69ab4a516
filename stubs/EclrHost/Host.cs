// Stand-in for the controller runtime's part in running the program: each cycle it calls
// SYLAVIO_Program_Main.__Process with the state that it returned last, and task event n runs the
// task of SYLAVIO_Program_0(n+1). Usage: EclrHost <cycles>
using System;
using SYLAVIO_Template;

namespace EclrHost
{
	public static class Host
	{
		public static short MainState = CRTC.STS_INI;
		public static readonly short[] TaskStates = new short[9];

		static readonly Func<short, short>[] tasks =
		{
			SYLAVIO_Program_01.__Process, SYLAVIO_Program_02.__Process, SYLAVIO_Program_03.__Process,
			SYLAVIO_Program_04.__Process, SYLAVIO_Program_05.__Process, SYLAVIO_Program_06.__Process,
			SYLAVIO_Program_07.__Process, SYLAVIO_Program_08.__Process, SYLAVIO_Program_09.__Process,
		};

		static Host()
		{
			Pcos.Resource.TaskEvent += n => TaskStates[n] = tasks[n](TaskStates[n]);
		}

		public static void Cycle()
		{
			MainState = SYLAVIO_Program_Main.__Process(MainState);
		}

		static unsafe void Main(string[] args)
		{
			int cycles = int.Parse(args[0]);
			for (int i = 0; i < cycles; i++)
				Cycle();

			CRTC.M_AREA* area = CRTC.pMArea;
			Console.WriteLine("inSystemCounter {0}", area->inSystemCounter);
			Console.WriteLine("version {0}.{1}.{2}", area->inC_MajorVersion, area->inC_MinorVersion, area->inC_BuildVersion);
			Console.WriteLine("Array_0_0 {0}", area->Array_0_0);
			Console.WriteLine("Array_9_9 {0}", area->Array_9_9);
			Console.WriteLine("SYLAVIO_Program_Main state {0}", MainState);
			for (int n = 0; n < tasks.Length; n++)
				Console.WriteLine("SYLAVIO_Program_0{0} state {1}", n + 1, TaskStates[n]);
		}
	}
}
