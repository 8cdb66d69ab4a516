/*
 * Declares the managed surface of a real-time API. RtMemory wraps a memory object and pcibus
 * reaches PCI devices and I/O ports, while the static RT class groups sleep, console output, name
 * catalog, memory, semaphore, mailbox, error and timing calls. Objects pass between calls as
 * ushort handles, timeouts as uint milliseconds, and raw memory as void pointers. A handle
 * returned by one call, such as LookupMemory or CreateRtSemaphore, is what the next call, such as
 * MapMemory or WaitForRtSemaphore, takes.
 */
using System.Iec61131Lib;
using Eclr;
namespace SYLAVIO_APILib
{
	[Native]
	public class RtMemory
	{
		public RtMemory(uint cbSize, byte bySelection, IecString80 lpszName)
		{
		}

		public RtMemory(ushort hMem)
		{
		}

		public RtMemory(IecString80 lpszProc, IecString80 lpszMem)
		{
		}

		~RtMemory()
		{
		}

		public unsafe void* GetMemPtr()
		{
			return null;
		}

		public ushort GetHandl()
		{
			return 0;
		}

		public uint GetSize()
		{
			return 0U;
		}

		public bool Delete()
		{
			return false;
		}

		public uint GetLastErr()
		{
			return 0U;
		}

		/// <summary>
		/// The ushort handle returned here is the input that MapMemory and GetMemorySize take. The
		/// pointer MapMemory returns is what UnmapMemory takes. Each of these calls reports its
		/// outcome through pStatus.
		/// </summary>
		public static ushort LookupMemory(IecString80 lpszProc, IecString80 lpszMem, ref uint pStatus)
		{
			return 0;
		}

		public static unsafe void* MapMemory(ushort hMem, ref uint pStatus)
		{
			return null;
		}

		public static unsafe uint UnmapMemory(void* pMem)
		{
			return 0U;
		}

		public static uint GetMemorySize(ushort hMem, ref uint pStatus)
		{
			return 0U;
		}
	}

	[Native]
	public class pcibus
	{
		public pcibus()
		{
		}

		/// <summary>
		/// BaseAddr is passed by ref, so the caller's variable receives the value, and as a uint it
		/// holds only 32 bits.
		/// </summary>
		public static bool PciFindDevice(ushort VendorID, ushort DeviceID, ushort DeviceIndex, ushort AddrIndex, ushort AddrCount, ref uint BaseAddr)
		{
			return false;
		}

		/// <summary>
		/// Ports are ushort values from 0 to 65535. The In and Out pairs move 8 bits (BYTE), 16
		/// bits (HWORD) or 32 bits (WORD), matching their byte, ushort and uint types.
		/// </summary>
		public static byte InBYTE(ushort port)
		{
			return 0;
		}

		public static ushort InHWORD(ushort port)
		{
			return 0;
		}

		public static uint InWORD(ushort port)
		{
			return 0U;
		}

		public static void OutBYTE(ushort port, byte value)
		{
		}

		public static void OutHWORD(ushort port, ushort value)
		{
		}

		public static void OutWORD(ushort port, uint value)
		{
		}
	}

	[Native]
	public static class RT
	{
		[Managed]
		public const ushort NULL_RTHANDLE = 0;
		/// <summary>
		/// NULL_RTHANDLE (0) and BAD_RTHANDLE (0xFFFF, the largest ushort) sit at the two ends of
		/// the ushort handle range.
		/// </summary>
		[Managed]
		public const ushort BAD_RTHANDLE = 0xFFFF;
		[Managed]
		public const uint BAD_POINTER = 0xFFFFFFFFU;
		[Managed]
		public const uint BAD_PHYSICAL_ADDRESS = 0xFFFFFFFFU;
		[Managed]
		public const uint NO_WAIT = 0U;
		/// <summary>
		/// WAIT_FOREVER and WAIT_FAILED are both 0xFFFFFFFF, so a comparison against one also
		/// matches the other.
		/// </summary>
		[Managed]
		public const uint WAIT_FOREVER = 0xFFFFFFFFU;
		[Managed]
		public const uint WAIT_FAILED = 0xFFFFFFFFU;
		public static bool RtSleepEx(uint dwMilliseconds)
		{
			return false;
		}

		public static void knRtSleep(uint dwKernelTicks)
		{
		}

		public static void printf(string value)
		{
		}

		public static void printf(IecString80 arg0)
		{
		}

		/// <summary>
		/// The overload is chosen by argument type, so an integer literal picks the int overload. A
		/// float or double converts to no printf overload and needs printf_f or printf_d instead.
		/// The multi-argument overloads take only int.
		/// </summary>
		public static void printf(string format, sbyte arg0)
		{
		}

		public static void printf(string format, byte arg0)
		{
		}

		public static void printf(string format, short arg0)
		{
		}

		public static void printf(string format, ushort arg0)
		{
		}

		public static void printf(string format, int arg0)
		{
		}

		public static void printf(string format, uint arg0)
		{
		}

		public static void printf(string format, IecString80 arg0)
		{
		}

		public static void printf_f(string format, float arg0)
		{
		}

		public static void printf_d(string format, double arg0)
		{
		}

		public static void printf(string format, int arg0, int arg1)
		{
		}

		public static void printf(string format, int arg0, int arg1, int arg2)
		{
		}

		public static void printf(string format, int arg0, int arg1, int arg2, int arg3)
		{
		}

		public static bool CatalogRtHandle(ushort hProcess, ushort hObject, IecString80 lpszName)
		{
			return false;
		}

		public static bool CatalogRtHandle(ushort hProcess, ushort hObject, string lpszName)
		{
			return false;
		}

		public static ushort GetRtHandleType(ushort hObject)
		{
			return 0;
		}

		public static ushort LookupRtHandle(ushort hProcess, IecString80 lpszName, uint dwMilliseconds)
		{
			return 0;
		}

		public static ushort LookupRtHandle(ushort hProcess, string lpszName, uint dwMilliseconds)
		{
			return 0;
		}

		public static bool UncatalogRtHandle(ushort hProcess, IecString80 lpszName)
		{
			return false;
		}

		public static bool UncatalogRtHandle(ushort hProcess, string lpszName)
		{
			return false;
		}

		public static ushort GetRtThreadHandles(byte bySelection)
		{
			return 0;
		}

		public static unsafe void* AllocateRtMemory(uint cbSize)
		{
			return null;
		}

		public static unsafe uint FreeRtMemory(void* pAddress)
		{
			return 0U;
		}

		public static unsafe ushort CreateRtMemoryHandle(void* pOffset, uint cbSiz)
		{
			return 0;
		}

		public static bool DeleteRtMemoryHandle(ushort hSeg)
		{
			return false;
		}

		public static unsafe void* MapRtSharedMemory(ushort hSeg)
		{
			return null;
		}

		public static unsafe void* MapRtPhysicalMemory(uint dwAbsoluteAddress, uint cbSiz)
		{
			return null;
		}

		public static unsafe bool CopyRtData(ushort hSrcHandle, void* pSrcOffset, ushort hDestHandle, void* pDestOffset, uint dwCount)
		{
			return false;
		}

		public static uint GetRtSize(ushort hSeg)
		{
			return 0U;
		}

		public static unsafe void* malloc(uint cbSize)
		{
			return null;
		}

		public static unsafe void free(void* pAddress)
		{
		}

		public static unsafe void* memcpy(void* dest, void* src, uint count)
		{
			return null;
		}

		public static unsafe void* memset(void* dest, int c, uint count)
		{
			return null;
		}

		public static ushort CreateRtSemaphore(ushort wInitCount, ushort wMaxCount, ushort wSemaphoreFlags)
		{
			return 0;
		}

		public static bool DeleteRtSemaphore(ushort hSemaphore)
		{
			return false;
		}

		public static bool ReleaseRtSemaphore(ushort hSemaphore, ushort wReleaseCount)
		{
			return false;
		}

		public static uint WaitForRtSemaphore(ushort hSemaphore, ushort wCount, uint dwMilliseconds)
		{
			return 0U;
		}

		/// <summary>
		/// Shifts n right by one and masks with 30, which keeps bits 1 to 4, so the result is
		/// always even and between 0 and 30. For n = 255, 127 &amp; 30 = 30; for n = 10, 5 &amp; 30
		/// = 4. Bit 0 (PRIORITY_QUEUING) and bit 5 (DATA_MAILBOX) stay clear, so the result can be
		/// OR'd with those MailboxFlags for CreateRtMailbox without overlap.
		/// </summary>
		[Managed]
		public static ushort MAILBOX_DEPTH(byte n)
		{
			return (ushort)((n >> 1) & 30);
		}

		public static ushort CreateRtMailbox(ushort wMailboxFlags)
		{
			return 0;
		}

		public static bool DeleteRtMailbox(ushort hMailbox)
		{
			return false;
		}

		public static unsafe bool SendRtData(ushort hMailbox, void* lpData, ushort cbBytesSent)
		{
			return false;
		}

		public static unsafe ushort ReceiveRtData(ushort hMailbox, void* lpData, uint dwMilliseconds)
		{
			return 0;
		}

		public static bool SendRtHandle(ushort hMailbox, ushort hObject, ushort hResponse)
		{
			return false;
		}

		/// <summary>
		/// lphResponse is a ushort pointer, so the caller passes the address of a ushort variable
		/// to receive the response handle.
		/// </summary>
		public static unsafe ushort ReceiveRtHandle(ushort hMailbox, uint dwMilliseconds, ushort* lphResponse)
		{
			return 0;
		}

		public static uint GetLastRtError()
		{
			return 0U;
		}

		public static void SetLastRtError(uint dwErrorCode)
		{
		}

		private static int _errno()
		{
			return 0;
		}

		/// <summary>
		/// Returns the int from the private _errno unchanged. ERRNO is int-backed, so the result
		/// can be cast to it.
		/// </summary>
		[Managed]
		public static int errno()
		{
			return _errno();
		}

		public static ulong GetPentiumCounter()
		{
			return 0UL;
		}

		public static uint GetCPUSpeed()
		{
			return 0U;
		}

		public static double CalcTime_ns(ulong start, ulong end)
		{
			return 0;
		}

		public static double CalcTime_us(ulong start, ulong end)
		{
			return 0;
		}

		public static double CalcTime_ms(ulong start, ulong end)
		{
			return 0;
		}

		/// <summary>
		/// event_id is a C# char, which is a 16-bit UTF-16 code unit and not an 8-bit byte.
		/// </summary>
		public static int log_event(char event_id, ushort event_var)
		{
			return 0;
		}
	}
}
