/*
 * Provides the six proxies of a read-list operation and creates each one only on the first read of
 * its property. Each property calls the Create method of its proxy class with the operation and
 * stores the result, so later reads return the same instance. ReadVals and ReadLength also pass
 * the GPIB interface to Create. The constructor rejects a null operation or interface.
 */
using System;
using System.Resources;

using Agilent.B1500.DataModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Scripting.Operation;
using Agilent.B1500.GuiModels;

using Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation {
	/// <summary>
	/// Summary description for ReadListProxySet.
	/// </summary>
	public class ReadListProxySet {


		#region Member Functions
		/// <summary>
		/// Throws ArgumentNullException, with no parameter name, if either argument is null.
		/// </summary>
		public ReadListProxySet (ReadOperation argOperation, IGpibInterface argGpib) {
			if (argOperation == null || argGpib == null)
				throw new System.ArgumentNullException ();

			// Every proxy starts as null, so the first read of each property builds that proxy.
			this.address = null;
			this.timeout = null;
			this.readVals = null;
			this.delimiter = null;
			this.readLength = null;
			this.terminator = null;
		
			this.operation = argOperation;
			this.gpib = argGpib;
		}

		#endregion/* Member Functions */



		#region Properties
		/// <summary>
		/// Address
		/// </summary>
		public NumericProxy Address {
			get {
				// For example, the first read of Address calls AddressProxy.Create once. A second
				// read finds the field set and returns the same object.
				if (null == this.address) {
					this.address = AddressProxy.Create (this.operation);
				}

				return this.address;
			}
		}
		private NumericProxy address;

		/// <summary>
		/// Timeout
		/// </summary>
		public NumericProxy Timeout {
			get {
				if (null == this.timeout) {
					this.timeout = TimeoutProxy.Create (this.operation);
				}

				return this.timeout;
			}
		}
		private NumericProxy timeout;


		/// <summary>
		/// readVals
		/// </summary>
		public StringProxy ReadVals {
			get {
				if (null == this.readVals) {
					// Unlike Address, Timeout, Delimiter and Terminator, this proxy is built with
					// the GPIB interface as well as the operation.
					this.readVals = ReadValuesetOutProxy.Create (this.operation, this.gpib);
				}

				return this.readVals;
			}
		}
		private StringProxy readVals;


		/// <summary>
		/// delimiter
		/// </summary>
		public StringProxy Delimiter {
			get {
				if (null == this.delimiter) {
					this.delimiter = ReadDelimiterProxy.Create (this.operation);
				}

				return this.delimiter;
			}
		}
		private StringProxy delimiter;


		/// <summary>
		/// ReadLength
		/// </summary>
		public StringProxy ReadLength {
			get {
				if (null == this.readLength) {
					// Built with the GPIB interface, like ReadVals.
					this.readLength = ValueCountOutProxy.Create (this.operation, this.gpib);
				}

				return this.readLength;
			}
		}
		private StringProxy readLength;


		/// <summary>
		/// Terminator
		/// </summary>
		public DescriptorProxy Terminator {
			get {
				if (null == this.terminator) {
					this.terminator = TerminatorProxy.Create (this.operation);
				}

				return this.terminator;
			}
		}
		private DescriptorProxy terminator;


		#endregion/* Properties */

		#region Fields
		/// <summary>
		/// パラメータの変更要求を行うAcessory
		/// </summary>
		private ReadOperation operation;
		/// <summary>
		/// Passed only to the ReadVals and ReadLength proxies.
		/// </summary>
		private IGpibInterface gpib;
		#endregion/* Fields */
	}
}
