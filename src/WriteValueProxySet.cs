using System;
using Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
	/// <summary>
	/// Write Value Proxy Set
	/// </summary>
	public class WriteValueProxySet
	{
		#region Constant
		/// <summary>
		/// Max Write Value
		/// </summary>
		private const int MAX_VALUES = 4;

		# endregion

		#region Field
		/// <summary>
		/// Numeric Proxy of Write Value - Address
		/// </summary>
		private Agilent.B1500.GuiModels.NumericProxy address;
		/// <summary>
		/// Descriptor Proxy of Write Value - Terminator
		/// </summary>
		private Agilent.B1500.GuiModels.DescriptorProxy terminator;
		/// <summary>
		/// String Proxy of Write Value - Format
		/// </summary>
		private Agilent.B1500.GuiModels.StringProxy format;
		/// <summary>
		/// Numeric Proxy of Write Value1
		/// </summary>
		private Agilent.B1500.GuiModels.NumericProxy value1;
		/// <summary>
		/// Numeric Proxy of Write Value2
		/// </summary>
		private Agilent.B1500.GuiModels.NumericProxy value2;
		/// <summary>
		/// Numeric Proxy of Write Value3
		/// </summary>
		private Agilent.B1500.GuiModels.NumericProxy value3;
		/// <summary>
		/// Numeric Proxy of Write Value4
		/// </summary>
		private Agilent.B1500.GuiModels.NumericProxy value4;
		/// <summary>
		/// Service Object of Write Value for GPIB I/O setup
		/// </summary>
		private WriteOperation operation;
		# endregion

		#region Constructor[WriteValueProxySet]
		/// <summary>
		/// Constructor of WriteValueProxySet
		/// </summary>
		/// <param name="argOperation">Service Object of Write Operation for GPIB I/O setup</param>
		/// <exception cref="ArgumentNullException">When setup is Null therefore isn't accepted</exception>
		public WriteValueProxySet(WriteOperation argOperation)
		{
			// The proxies below all read from and write to this operation, so it cannot be null.
			if (argOperation == null)
			{
				throw new ArgumentNullException();
			}
			// Proxies stay null until first requested. Each getter then creates and caches its
			// own.
			this.address = null;
			this.terminator = null;
			this.format = null;
			this.value1 = null;
			this.value2 = null;
			this.value3 = null;
			this.value4 = null;

			this.operation = argOperation;
			// Pads WriteParameters with empty strings up to four entries, so indexes 0 to 3 used
			// by Value1 to Value4 exist. For example, a count of 1 gains three entries. A list
			// already holding four or more is left as it is. Note that constructing this set
			// changes the operation it was given.
			for (int i = operation.WriteParameters.Count; i < MAX_VALUES; i++)
			{
				this.operation.WriteParameters.Add(string.Empty);
			}
		}
		# endregion

		#region Property[WriteValueProxySet]
		/// <summary>
		/// Proxy for Write Value - Address
		/// </summary>
		public Agilent.B1500.GuiModels.NumericProxy Address
		{
			get
			{
				// Created once per set and reused, so the pane and any other caller share the same
				// proxy instance.
				if (this.address == null)
				{
					this.address = Agilent.B1500.GpibInterface.Operation.AddressProxy.Create(this.operation);
				}
				return this.address;
			}
		}
		/// <summary>
		/// Proxy for Write Value - Terminator
		/// </summary>
		public Agilent.B1500.GuiModels.DescriptorProxy Terminator
		{
			get
			{
				if (this.terminator == null)
				{
					this.terminator = TerminatorProxy.Create(this.operation);
				}
				return terminator;
			}
		}
		/// <summary>
		/// Proxy for Write Value - Format
		/// </summary>
		public Agilent.B1500.GuiModels.StringProxy Format
		{
			get
			{
				if (this.format == null)
				{
					this.format= WriteStrValueProxy.Create(this.operation);
				}
				return format;
			}
		}
		/// <summary>
		/// Proxy for Write Value1
		/// </summary>
		public Agilent.B1500.GuiModels.NumericProxy Value1
		{
			get
			{
				if (this.value1 == null)
				{
					// Index 0 is the first write parameter, shown in the pane as "Value 0".
					this.value1= WriteParamsProxy.Create(this.operation, 0);
				}
				return value1;
			}
		}
		/// <summary>
		/// Proxy for Write Value2
		/// </summary>
		public Agilent.B1500.GuiModels.NumericProxy Value2
		{
			get
			{
				if (this.value2 == null)
				{
					this.value2= WriteParamsProxy.Create(this.operation, 1);
				}
				return value2;
			}
		}
		/// <summary>
		/// Proxy for Write Value3
		/// </summary>
		public Agilent.B1500.GuiModels.NumericProxy Value3
		{
			get
			{
				if (this.value3 == null)
				{
					this.value3= WriteParamsProxy.Create(this.operation, 2);
				}
				return value3;
			}
		}
		/// <summary>
		/// Proxy for Write Value4
		/// </summary>
		public Agilent.B1500.GuiModels.NumericProxy Value4
		{
			get
			{
				if (this.value4 == null)
				{
					this.value4= WriteParamsProxy.Create(this.operation, 3);
				}
				return value4;
			}
		}
		#endregion
	}
}
