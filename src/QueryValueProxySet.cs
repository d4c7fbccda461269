/*
 * Lazily creates and caches the GUI proxies that expose one query operation's settings and
 * results. The constructor pads the operation's write parameter list to four entries, so the
 * indices 0 to 3 used by Value1 to Value4 each have a slot. Each property builds its proxy on
 * first read and returns that same instance afterwards. Read-side proxies also receive the GPIB
 * interface, while write-side ones receive only the operation.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;
using Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
	public class QueryValueProxySet
	{
		/// <summary>
		/// Number of write parameter slots, one for each of Value1 to Value4.
		/// </summary>
		private const int MAX_VALUES = 4;

		/// <summary>
		/// Each proxy field stays null until its property is first read.
		/// </summary>
		private NumericProxy address = null;
		private NumericProxy timeout = null;
		private StringProxy format = null;
		private NumericProxy value1 = null;
		private NumericProxy value2 = null;
		private NumericProxy value3 = null;
		private NumericProxy value4 = null;
		private DescriptorProxy writeTerminator = null;
		private StringProxy readVal = null;
		private DescriptorProxy readTerminator = null;
		private StringProxy prefix = null;
		private StringProxy postfix = null;
		private StringProxy successCode = null;

		private QueryOperation operation = null;
		private IGpibInterface gpib = null;


		public QueryValueProxySet(QueryOperation argOperation, IGpibInterface argGpib)
		{
			if (argOperation == null || argGpib == null)
			{
				// Raised without a parameter name, whichever argument is null.
				throw new ArgumentNullException();
			}

			operation = argOperation;
			gpib = argGpib;
			// For example, a list with one entry gets three empty strings and ends at four. A list
			// that already holds four or more entries is left unchanged.
			for (int i = operation.WriteParameters.Count; i < MAX_VALUES; i++)
			{
				operation.WriteParameters.Add(string.Empty);
			}
		}


		public NumericProxy Address
		{
			get
			{
				if (address == null)
				{
					address = AddressProxy.Create(operation);
				}
				return address;
			}
		}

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

		public StringProxy Format
		{
			get
			{
				if (format == null)
				{
					format = WriteStrValueProxy.Create(operation);
				}
				return format;
			}
		}

		public NumericProxy Value1
		{
			get
			{
				if (value1 == null)
				{
					// Indices 0 to 3 map Value1 to Value4 onto the padded write parameter entries.
					value1 = WriteParamsProxy.Create(operation, 0);
				}
				return value1;
			}
		}

		public NumericProxy Value2
		{
			get
			{
				if(value2 == null)
				{
					value2 = WriteParamsProxy.Create(operation, 1);
				}
				return value2;
			}
		}

		public NumericProxy Value3
		{
			get
			{
				if (value3 == null)
				{
					value3 = WriteParamsProxy.Create(operation, 2);
				}
				return value3;
			}
		}

		public NumericProxy Value4
		{
			get
			{
				if (value4 == null)
				{
					value4 = WriteParamsProxy.Create(operation, 3);
				}
				return value4;
			}
		}

		public DescriptorProxy WriteTerminator
		{
			get
			{
				if (writeTerminator == null)
				{
					// The same factory serves both terminators. True is passed here and false for
					// ReadTerminator.
					writeTerminator = QueryTerminatorsProxy.Create(operation, true);
				}
				return writeTerminator;
			}
		}

		public StringProxy ReadVal
		{
			get
			{
				if (readVal == null)
				{
					// Unlike the write-side proxies, this one is also given the GPIB interface.
					readVal = ReadValueOutProxy.Create(operation, gpib);
				}
				return readVal;
			}
		}

		public DescriptorProxy ReadTerminator
		{
			get
			{
				if (readTerminator == null)
				{
					readTerminator = QueryTerminatorsProxy.Create(operation, false);
				}
				return readTerminator;
			}
		}

		public StringProxy Prefix
		{
			get
			{
				if (prefix == null)
				{
					prefix = ReadPrefixOutProxy.Create(operation, gpib);
				}
				return prefix;
			}
		}

		public StringProxy Postfix
		{
			get
			{
				if (postfix == null)
				{
					postfix = ReadPostfixOutProxy.Create(operation, gpib);
				}
				return postfix;
			}
		}

		public StringProxy SuccessCode
		{
			get
			{
				if (successCode == null)
				{
					successCode = ValueCountOutProxy.Create(operation, gpib);
				}
				return successCode;
			}
		}
	}
}
