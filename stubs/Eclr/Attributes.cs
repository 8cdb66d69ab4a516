// Stand-in for the controller runtime's attributes: they only mark the code for the runtime.
using System;

namespace Eclr
{
	/// <summary>
	/// The runtime supplies the members of this class; here stubs/EclrBind points them at Eclr.Natives.
	/// </summary>
	public class NativeAttribute : Attribute
	{
	}

	/// <summary>
	/// A member of a [Native] class that runs as its managed code.
	/// </summary>
	public class ManagedAttribute : Attribute
	{
	}
}

namespace System.Iec61131Lib
{
	public class FUNCTIONAttribute : Attribute
	{
		public FUNCTIONAttribute(string type)
		{
		}
	}

	public class VAR_INPUTAttribute : Attribute
	{
		public VAR_INPUTAttribute(string type)
		{
		}
	}
}
