// Stand-in for the controller runtime's resource and shared area.
using System;

namespace Pcos
{
	public static class Resource
	{
		/// <summary>
		/// The runtime runs the task of a raised event; here stubs/EclrHost does, through this event.
		/// </summary>
		public static event Action<ushort> TaskEvent;

		public static void RaiseTaskEvent(ushort eventNo)
		{
			TaskEvent?.Invoke(eventNo);
		}
	}
}

namespace ProConOS_eCLR
{
	public static class cSharedArea
	{
		static readonly unsafe byte* area = Eclr.Natives.Memory.Alloc(4096);

		/// <summary>
		/// The same zeroed block on every call.
		/// </summary>
		public static unsafe void* GetMemPtr()
		{
			return area;
		}
	}
}
