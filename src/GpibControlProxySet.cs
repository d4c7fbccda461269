using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
	/// <summary>
	/// a set of proxymodels for the GPIB Control
	/// </summary>
	public class GpibControlProxySet
	{
		#region local variables
		private NumericProxy address ;
		private NumericProxy timeout ;
		private GpibOperation operation ;
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="argOperation">a operation object</param>
		public GpibControlProxySet (GpibOperation argOperation)
		{
			// A null operation is rejected at once, so the lazy proxy factories below always
			// receive a non-null operation.
			if (argOperation == null)
			{
				throw new ArgumentNullException ();
			}
			address = null;
			timeout = null;
			operation = argOperation;
		}

		/// <summary>
		/// a gpib address value proxy
		/// </summary>
		public NumericProxy Address
		{
			// The proxy is created on first access and cached, so every later read returns the
			// same instance.
			get
			{
				if (address == null)
				{
					address = AddressProxy.Create (operation);
				}
				return address;
			}
		}


		/// <summary>
		/// a timeout value proxy
		/// </summary>
		public NumericProxy Timeout
		{
			get
			{
				if (timeout == null)
				{
					timeout = TimeoutProxy.Create (operation);
				}
				return timeout;
			}
		}
	}
}
