using System;
using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// The Operation Proxy facade class that has some instance of
    /// the Query Operation Proxy.
    /// </summary>
    public class QueryStringProxySet
    {
        private NumericProxy address;
        private NumericProxy timeout;
        private StringProxy writeStrValue;
        private DescriptorProxy writeTerminator;
        private StringProxy readStrValue;
        private NumericProxy readLength;
        private StringProxy readActually;
        private DescriptorProxy readTerminator;
        private StringProxy readTerminated;

        QueryOperation operation;
        IGpibInterface gpib;

        /// <summary>
        /// Initializes a new instance of the QueryStringProxySet class.
        /// </summary>
        /// <param name="argOperation">
        /// An instance of an operation that is specifically of a GPIB
        /// query operation.
        /// </param>
        /// <param name="argGpib">
        /// An instance of the GPIB interface accessor class.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// argOperation is null or argGpib is null.
        /// </exception>
        public QueryStringProxySet(QueryOperation argOperation,
                                   IGpibInterface argGpib)
        {
            // Both arguments are required because the proxies made later pass one or both of them
            // on; the check happens here so that a null is caught at construction rather than on
            // first property access.
            if (argOperation == null || argGpib == null)
            {
                throw new ArgumentNullException();
            }
            // Each proxy starts out null and is created on first access, then cached, so every
            // later call to the same property returns the same instance.
            address = null;
            timeout = null;
            writeStrValue = null;
            writeTerminator = null;
            readStrValue = null;
            readLength = null;
            readActually = null;
            readTerminator = null;
            readTerminated = null;
            operation = argOperation;
            gpib = argGpib;
        }

        /// <summary>
        /// Gets an address of an operation as a proxy instance.
        /// </summary>
        public NumericProxy Address
        {
            get
            {
                if (address == null)
                {
                    // The lazy creation is not synchronized; if two threads read the same property
                    // for the first time at once, each may get a different instance.
                    address = AddressProxy.Create(operation);
                }
                return address;
            }
        }

        /// <summary>
        /// Gets a timeout as a proxy instance.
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
        /// Gets a WriteStringValue as a proxy instance.
        /// </summary>
        public StringProxy WriteStringValue
        {
            get
            {
                if (writeStrValue == null)
                {
                    writeStrValue = WriteStrValueProxy.Create(operation);
                }
                return writeStrValue;
            }
        }

        /// <summary>
        /// Gets a WriteTerminator as a proxy instance.
        /// </summary>
        public DescriptorProxy WriteTerminator
        {
            get
            {
                if (writeTerminator == null)
                {
                    // The write and read terminators share one proxy class, and the flag passed in
                    // decides which property of the operation each instance reads and writes.
                    writeTerminator = QueryTerminatorsProxy.Create(operation, true);
                }
                return writeTerminator;
            }
        }

        /// <summary>
        /// Gets a ReadStringValue as a proxy instance.
        /// </summary>
        public StringProxy ReadStringValue
        {
            get
            {
                if (readStrValue == null)
                {
                    // The read-back value, the count actually read and the terminated flag are the
                    // only proxies also given the GPIB accessor; the settings proxies get only the
                    // operation.
                    readStrValue = ReadStringOutProxy.Create(operation, gpib);
                }
                return readStrValue;
            }
        }

        /// <summary>
        /// Gets a ReadLength as a proxy instance.
        /// </summary>
        public NumericProxy ReadLength
        {
            get
            {
                if (readLength == null)
                {
                    readLength = ReadCountProxy.Create(operation);
                }
                return readLength;
            }
        }

        /// <summary>
        /// Gets a ReadActually as a proxy instance.
        /// </summary>
        public StringProxy ReadActually
        {
            get
            {
                if (readActually == null)
                {
                    readActually = ReadCountOutProxy.Create(operation, gpib);
                }
                return readActually;
            }
        }

        /// <summary>
        /// Gets a ReadTerminator as a proxy instance.
        /// </summary>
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

        /// <summary>
        /// Gets a ReadTerminated as a proxy instance.
        /// </summary>
        public StringProxy ReadTerminated
        {
            get
            {
                if (readTerminated == null)
                {
                    readTerminated = ReadTerminatedOutProxy.Create(operation, gpib);
                }
                return readTerminated;
            }
        }
    }
}
