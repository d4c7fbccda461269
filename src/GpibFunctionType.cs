/*
 * Enumerates GPIB operations with codes grouped by decade: controls below 10, reads 10–13, writes
 * 20–21, queries 30–31.
 */
#region Using Directives
using System.Runtime.CompilerServices;
#endregion

namespace Agilent.B1500.GpibInterface.Operation
{
	public enum GpibFunctionType
	{
		None = 0,

		Trigger = 1,

		DeviceClear = 2,

		GoToLocal = 3,

		LocalLockOut = 4,

		ReadString = 11,

		ReadValue = 10,

		ReadList = 12,

		ReadSTB = 13,

		WriteString = 21,

		WriteValue = 20,

		QueryString = 31,

		QueryValue = 30
	}

}
