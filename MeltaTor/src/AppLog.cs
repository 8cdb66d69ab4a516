using Eclr;
using System;

namespace MeltaTor
{
    /// <summary>
    /// NativeAttribute marks these methods as implemented natively by the eCLR runtime; the managed
    /// bodies only satisfy the compiler.
    /// </summary>
    [NativeAttribute]
    public class AppLog
    {
        /// <summary>
        /// App log Dll initialization.
        /// </summary>
        public static ushort logInit()
        {
            return 0;
        }

        /// <summary>
        /// Log Trace Data.
        /// </summary>
        /// <param name="Information"> Information </param>
        /// <param name="Type"> File type number </param>
        /// <param name="Data"> Pointer data </param>
        /// <param name="Size"> Size of data </param>
        public static unsafe ushort logTraceData(ushort Information, ushort Type, void* Data, ushort Size)
        {
            // Size is a ushort, so one record carries at most 65535 bytes.
            return 0;
        }
    }
}
