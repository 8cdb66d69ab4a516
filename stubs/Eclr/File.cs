// Stand-in for the controller runtime's file table and string helpers. The controller's drive is
// the folder that the setting ECLR_ROOT names (the working folder where it is unset).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Eclr
{
	public class File
	{
		static readonly File[] slots = new File[16];

		public bool IsReserved;
		public bool IsUsed;
		FileStream stream;

		/// <summary>
		/// Reserves a slot that is neither reserved nor used; null when all are taken.
		/// </summary>
		public static File GetFreeFileSlot()
		{
			lock (slots)
			{
				for (int i = 0; i < slots.Length; i++)
				{
					if (slots[i] == null)
						slots[i] = new File();

					if (!slots[i].IsReserved && !slots[i].IsUsed)
					{
						slots[i].IsReserved = true;
						return slots[i];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Opens an existing file, mode 1 for reading and writing, 0 read-only.
		/// C:\Work\a.csv is Work/a.csv under the drive's folder.
		/// </summary>
		public unsafe bool Open(byte* name, ushort mode)
		{
			string path = Marshal.PtrToStringAnsi((IntPtr)name);
			path = path.Substring(path.IndexOf(':') + 1).Replace('\\', '/').TrimStart('/');
			path = Path.Combine(Environment.GetEnvironmentVariable("ECLR_ROOT") ?? "", path);

			try
			{
				stream = new FileStream(path, FileMode.Open, mode == 1 ? FileAccess.ReadWrite : FileAccess.Read);
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}

			IsUsed = true;
			return true;
		}

		/// <summary>
		/// Reads count bytes at file position `position`; returns how many, 0 at the end or when nothing is open.
		/// </summary>
		public unsafe uint Read(void* buffer, uint position, uint count)
		{
			if (stream == null)
				return 0;

			byte[] data = new byte[count];
			stream.Position = position;
			int length = stream.Read(data, 0, data.Length);
			Marshal.Copy(data, 0, (IntPtr)buffer, length);
			return (uint)length;
		}

		public bool Close()
		{
			if (stream == null)
				return false;

			stream.Dispose();
			stream = null;
			return true;
		}
	}

	public static class Helper
	{
		/// <summary>
		/// The decimal integer at the start of the text, after blanks; 0 where there is none.
		/// The project passes the format "%d" only.
		/// </summary>
		public static unsafe int StoI(byte* text, byte* format)
		{
			while (*text == ' ' || *text == '\t')
				text++;

			bool negative = *text == '-';
			if (*text == '-' || *text == '+')
				text++;

			int value = 0;
			for (; *text >= '0' && *text <= '9'; text++)
				value = value * 10 + (*text - '0');

			return negative ? -value : value;
		}
	}
}
