/*
 * Holds the three proxies an editor needs for a read-status-byte operation and creates each one on
 * first access. Address and Timeout are built from the operation alone, while StatusByte also
 * needs the GPIB interface for its list of variable names. Each getter caches its proxy, so
 * repeated reads return the same instance bound to the same operation.
 */
using System;

using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Represents the proxy set of a Read Status Byte operation.
    /// </summary>
    public class ReadStatusByteProxySet
    {
        private NumericProxy address;
        private NumericProxy timeout;
        private StringProxy  statusByte;

        private ReadStatusByteOperation operation;
        private IGpibInterface gpib;

		/// <summary>
		/// ReadStatusByteProxySet constructor
		/// </summary>
		/// <param name="argOperation">ReadStatusByteOperation</param>
		/// <param name="argGpib">IGpibInterface </param>
        public ReadStatusByteProxySet(ReadStatusByteOperation argOperation, IGpibInterface argGpib)
        {
            // Both arguments are checked up front, even though only the StatusByte proxy uses the
            // interface.
            if (argOperation == null || argGpib == null)
            {
                throw new ArgumentNullException();
            }

            address    = null;
            timeout    = null;
            statusByte = null;

            operation  = argOperation;
            gpib       = argGpib;
        }

		/// <summary>
		///Gets NumericProxy
		/// </summary>
		public NumericProxy Address
        {
            get
            {
                // Built once on the first get and returned unchanged on every later get.
                if (address == null)
                {
                    address = AddressProxy.Create(operation);
                }
                return address;
            }
        }

		/// <summary>
		/// Gets NumericProxy
		/// </summary>
		public NumericProxy Timeout
        {
            get
            {
                if (timeout == null)
                {
                    timeout = TimeoutProxy.Create(operation);
                }
                return timeout;
            }
        }

		/// <summary>
		/// ReadStatusByteInput<br></br>
		/// Gets StringProxy
		/// </summary>
		public StringProxy StatusByte
        {
            get
            {
                if (statusByte == null)
                {
                    // The only proxy here that receives gpib, which its enumeration callback
                    // needs.
                    statusByte = ReadStbOutProxy.Create(operation, gpib);
                }
                return statusByte;
            }
        }
    }
}
