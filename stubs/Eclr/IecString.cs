// Stand-in for the controller runtime's IEC strings: an IecString80 holds at most 80 bytes,
// NUL-terminated, in native memory that stays until rctor() frees it.
using System.Runtime.InteropServices;
using System.Text;

namespace System.Iec61131Lib
{
	public unsafe struct IecStringEx
	{
		public short currentLength;
		public short maximumLength;
		internal byte* buffer;

		public byte* GetIecString()
		{
			return buffer;
		}

		public void Init(string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			currentLength = (short)Math.Min(bytes.Length, maximumLength);
			Marshal.Copy(bytes, 0, (IntPtr)buffer, currentLength);
			buffer[currentLength] = 0;
		}

		public static void Copy(byte* src, ref IecStringEx dst)
		{
			short length = 0;
			while (length < dst.maximumLength && src[length] != 0)
			{
				dst.buffer[length] = src[length];
				length++;
			}
			dst.buffer[length] = 0;
			dst.currentLength = length;
		}
	}

	public class IecString80
	{
		public IecStringEx s;

		public unsafe IecString80()
		{
			s.maximumLength = 80;
			s.buffer = Eclr.Natives.Memory.Alloc((uint)s.maximumLength + 1);
		}

		public unsafe void rctor()
		{
			Marshal.FreeHGlobal((IntPtr)s.buffer);
			s.buffer = null;
			s.currentLength = 0;
		}
	}
}
