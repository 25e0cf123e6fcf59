/*
 * Holds a fault flag and its exception; the constructor sets neither.
 */
using System;

namespace Vehicle.Diagnostics
{
	public class FaultInfo
	{
		private bool faulted;
		private Exception exception;

		public FaultInfo()
		{
		}
	}
}
