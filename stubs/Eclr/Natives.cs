// Stand-in for the controller runtime's natives of the [Native] classes that the project calls.
// stubs/EclrBind points each such member at its namesake here; an instance member's native takes
// the object first, and a constructor's is named ctor.
using System;
using System.Collections.Generic;
using System.Iec61131Lib;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Eclr.Natives
{
	static class Memory
	{
		/// <summary>
		/// Zeroed native memory.
		/// </summary>
		internal static unsafe byte* Alloc(uint size)
		{
			byte* p = (byte*)Marshal.AllocHGlobal((int)size);
			for (uint i = 0; i < size; i++)
				p[i] = 0;
			return p;
		}
	}

	/// <summary>
	/// Segments of native memory, catalogued by name.
	/// </summary>
	public static class RtMemory
	{
		const uint ENOENT = 2;
		const uint ENOMEM = 12;
		const uint EEXIST = 17;

		class Segment
		{
			public IntPtr ptr;
			public string name;
			public uint err;
		}

		static readonly Dictionary<string, IntPtr> catalogue = new Dictionary<string, IntPtr>();
		static readonly ConditionalWeakTable<object, Segment> segments = new ConditionalWeakTable<object, Segment>();

		static unsafe string Name(IecString80 text)
		{
			return Marshal.PtrToStringAnsi((IntPtr)text.s.GetIecString());
		}

		public static unsafe void ctor(object self, uint cbSize, byte bySelection, IecString80 lpszName)
		{
			Segment seg = segments.GetOrCreateValue(self);
			string name = Name(lpszName);

			lock (catalogue)
			{
				if (catalogue.ContainsKey(name))
				{
					seg.err = EEXIST;
					return;
				}

				try
				{
					seg.ptr = (IntPtr)Memory.Alloc(cbSize);
				}
				catch (OutOfMemoryException)
				{
					seg.err = ENOMEM;
					return;
				}

				catalogue.Add(name, seg.ptr);
				seg.name = name;
			}
		}

		public static void ctor(object self, IecString80 lpszProc, IecString80 lpszMem)
		{
			Segment seg = segments.GetOrCreateValue(self);
			string name = Name(lpszMem);

			lock (catalogue)
			{
				if (catalogue.TryGetValue(name, out seg.ptr))
					seg.name = name;
				else
					seg.err = ENOENT;
			}
		}

		public static unsafe void* GetMemPtr(object self)
		{
			return (void*)segments.GetOrCreateValue(self).ptr;
		}

		public static uint GetLastErr(object self)
		{
			return segments.GetOrCreateValue(self).err;
		}

		/// <summary>
		/// Frees the segment and takes its name out of the catalogue; true once.
		/// </summary>
		public static bool Delete(object self)
		{
			Segment seg = segments.GetOrCreateValue(self);
			IntPtr ptr;

			lock (catalogue)
			{
				if (seg.name == null || !catalogue.TryGetValue(seg.name, out ptr) || ptr != seg.ptr)
					return false;

				catalogue.Remove(seg.name);
				Marshal.FreeHGlobal(seg.ptr);
				seg.ptr = IntPtr.Zero;
				seg.name = null;
				return true;
			}
		}
	}

	/// <summary>
	/// The application log, written to standard output.
	/// </summary>
	public static class AppLog
	{
		public static unsafe ushort logTraceData(ushort Information, ushort Type, void* Data, ushort Size)
		{
			StringBuilder hex = new StringBuilder();
			for (int i = 0; i < Size; i++)
				hex.Append(' ').Append(((byte*)Data)[i].ToString("X2"));

			Console.WriteLine("AppLog: information {0}, type {1}, size {2}:{3}", Information, Type, Size, hex);
			return 0;
		}
	}
}
