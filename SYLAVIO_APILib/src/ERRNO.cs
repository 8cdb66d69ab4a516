/*
 * Defines the numeric codes used with the real-time API: an int-backed set of error numbers, and
 * small byte- and ushort-backed enums. The byte and ushort types match the parameters of the RT
 * and RtMemory methods, so a value can be cast straight into those calls. Several members are
 * aliases that share one value.
 */
namespace SYLAVIO_APILib
{
	/// <summary>
	/// Many names share a value: EDOM and _EDOM are both 33, ENOIMPL and ENOTSUP are both 46, and
	/// ETABOO, _ERRMAX, _NUM_ERR_NUMS and _NERR are all 255. A switch therefore cannot list two
	/// aliases as separate cases, and ToString on a shared value returns one alias with no set
	/// choice. The numbering has gaps (40, 41 and 125 to 134 have no member), so Enum.IsDefined
	/// returns false for those values.
	/// </summary>
	public enum ERRNO : int
	{
		_EDOM = 33,
		_ERANGE = 34,
		_CTIERR = 50,
		_STRERR = 60,
		_SHLIBERR = 83,
		_TCPERR = 95,
		_XNXERR = 135,
		_SUNERR = 151,
		_PYPERR = 160,
		_ETABOO = 255,
		_ERRMAX = 255,
		EPERM = 1,
		ENOENT = 2,
		ESRCH = 3,
		EINTR = 4,
		EIO = 5,
		ENXIO = 6,
		E2BIG = 7,
		ENOEXEC = 8,
		EBADF = 9,
		ECHILD = 10,
		EAGAIN = 11,
		ENOMEM = 12,
		EACCES = 13,
		EFAULT = 14,
		ENOTBLK = 15,
		EBUSY = 16,
		EEXIST = 17,
		EXDEV = 18,
		ENODEV = 19,
		ENOTDIR = 20,
		EISDIR = 21,
		EINVAL = 22,
		ENFILE = 23,
		EMFILE = 24,
		ENOTTY = 25,
		ETXTBSY = 26,
		EFBIG = 27,
		ENOSPC = 28,
		ESPIPE = 29,
		EROFS = 30,
		EMLINK = 31,
		EPIPE = 32,
		EDOM = 33,
		ERANGE = 34,
		ENOMSG = 35,
		EIDRM = 36,
		ECHRNG = 37,
		ELNRNG = 38,
		EUNATCH = 39,
		EDEADLK = 42,
		ENOLCK = 43,
		EFREE = 44,
		ESIGNAL = 45,
		ENOIMPL = 46,
		ENOTSUP = 46,
		CTIERR = 50,
		EBADE = 50,
		EBADR = 51,
		EXFULL = 52,
		ENOANO = 53,
		EBADRQC = 54,
		/// <summary>
		/// This member is out of numeric order, but every member has an explicit value, so its
		/// position changes nothing.
		/// </summary>
		EDEADLOCK = 56,
		EBADSLT = 55,
		EBFONT = 57,
		STRERR = 60,
		ENOSTR = 60,
		ENODATA = 61,
		ETIME = 62,
		ENOSR = 63,
		ENONET = 64,
		ENOPKG = 65,
		EREMOTE = 66,
		ENOLINK = 67,
		EADV = 68,
		ESRMNT = 69,
		ECOMM = 70,
		EPROTO = 71,
		EMULTIHOP = 74,
		EDOTDOT = 76,
		EBADMSG = 77,
		ENAMETOOLONG = 78,
		EOVERFLOW = 79,
		ENOTUNIQ = 80,
		EBADFD = 81,
		EREMCHG = 82,
		SHLIBERR = 83,
		ELIBACC = 83,
		ELIBBAD = 84,
		ELIBSCN = 85,
		ELIBMAX = 86,
		ELIBEXEC = 87,
		EILSEQ = 88,
		ENOSYS = 89,
		ELOOP = 90,
		ERESTART = 91,
		ESTRPIPE = 92,
		ENOTEMPTY = 93,
		EUSERS = 94,
		TCPERR = 95,
		EWOULDBLOCK = 95,
		EINPROGRESS = 96,
		EALREADY = 97,
		ENOTSOCK = 98,
		EDESTADDRREQ = 99,
		EMSGSIZE = 100,
		EPROTOTYPE = 101,
		EPROTONOSUPPORT = 102,
		ESOCKTNOSUPPORT = 103,
		EOPNOTSUPP = 104,
		EPFNOSUPPORT = 105,
		EAFNOSUPPORT = 106,
		EADDRINUSE = 107,
		EADDRNOTAVAIL = 108,
		ENETDOWN = 109,
		ENETUNREACH = 110,
		ENETRESET = 111,
		ECONNABORTED = 112,
		ECONNRESET = 113,
		ENOBUFS = 114,
		EISCONN = 115,
		ENOTCONN = 116,
		ESHUTDOWN = 117,
		ETOOMANYREFS = 118,
		ETIMEDOUT = 119,
		ECONNREFUSED = 120,
		EHOSTDOWN = 121,
		EHOSTUNREACH = 122,
		ENOPROTOOPT = 123,
		ECANCELED = 124,
		XNXERR = 135,
		EUCLEAN = 135,
		ENOTNAM = 137,
		ENAVAIL = 138,
		EISNAM = 139,
		EREMOTEIO = 140,
		EINIT = 141,
		EREMDEV = 142,
		SUNERR = 151,
		ESTALE = 151,
		PYPERR = 160,
		EIORESID = 160,
		ETABOO = 255,
		_NUM_ERR_NUMS = 255,
		_NERR = 255,
	}

	/// <summary>
	/// Value 2 is skipped. The byte base type matches the bySelection parameters of
	/// GetRtThreadHandles and the RtMemory constructor.
	/// </summary>
	public enum HandleSelection : byte
	{
		THIS_THREAD = 0,
		THIS_PROCESS = 1,
		ROOT_PROCESS = 3,
	}
	public enum ADDRESS : byte
	{
		RT_ADDRESS_BOTH,
	}
	public enum HandleType : ushort
	{
		INVALID_TYPE = 0,
		PROCESS_TYPE = 1,
		THREAD_TYPE = 2,
		MAILBOX_TYPE = 3,
		SEMAPHORE_TYPE = 4,
		REGION_TYPE = 5,
		SEGMENT_TYPE = 6,
		TYPEOBJ_TYPE = 7,
		PORT_TYPE = 9,
		POOL_TYPE = 10,
		/// <summary>
		/// HEAP_TYPE repeats POOL_TYPE's value of 10, so a result from GetRtHandleType cannot tell
		/// the two apart.
		/// </summary>
		HEAP_TYPE = 10,
		SERVICE_TYPE = 11,
		REFOBJ_TYPE = 12,
		ALARM_TYPE = 13,
		QUEUE_TYPE = 513,
		RSL_OBJECT_TYPE = 1281,
		RSL_REFERENCE_TYPE = 1282,
	}
	public enum MailboxFlags : ushort
	{
		/// <summary>
		/// OBJECT_MAILBOX and FIFO_QUEUING are both zero, so they are in effect when no bit is set,
		/// and HasFlag with either of them returns true for every value.
		/// </summary>
		OBJECT_MAILBOX = 0,
		DATA_MAILBOX = 32,
		MAX_DATA_MESSAGE_SIZE = 128,
		FIFO_QUEUING = 0,
		PRIORITY_QUEUING = 1,
	}
	public enum SemaphoreFlags : ushort
	{
		FIFO_QUEUING = 0,
		PRIORITY_QUEUING = 1,
	}
}
