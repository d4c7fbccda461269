using Agilent.B1500.GuiModels;

using ServiceInterface = Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
    #region ReadValueProxySet
    /// <summary>
    /// Set of proxies for Read Value.
    /// </summary>
    public class ReadValueProxySet
    {
        /// <summary>
        /// Proxy of address.
        /// </summary>
        private NumericProxy address;
        /// <summary>
        /// Proxy of timeout.
        /// </summary>
        private NumericProxy timeout;
        /// <summary>
        /// Proxy of read value.
        /// </summary>
        private StringProxy readVal;
        /// <summary>
        /// Proxy of prefix.
        /// </summary>
        private StringProxy prefix;
        /// <summary>
        /// Proxy of postfix.
        /// </summary>
        private StringProxy postfix;
        /// <summary>
        /// Proxy of success code.
        /// </summary>
        private StringProxy successCode;
        /// <summary>
        /// Proxy of terminator.
        /// </summary>
        private DescriptorProxy terminator;
        /// <summary>
        /// The Read Value operation instance.
        /// </summary>
        private ServiceInterface.ReadOperation operation;
        /// <summary>
        /// The GPIB instance to which the Read Value operation belongs.
        /// </summary>
        private ServiceInterface.IGpibInterface gpib;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="argOperation">
        /// The Read Value operation to be proxy.
        /// Non-null value is expected.
        /// </param>
        /// <param name="argGpib">
        /// The GPIB instance to which the Read Value operation belongs.
        /// Non-null value is expected.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="argOperation"/> or <paramref name="argGpib"/> is null.
        /// </exception>
        public ReadValueProxySet(ServiceInterface.ReadOperation argOperation, ServiceInterface.IGpibInterface argGpib)
        {
            // Both arguments are checked together, so the exception does not say which one was
            // null.
            if (argOperation == null || argGpib == null)
            {
                throw new System.ArgumentNullException();
            }
            // Every proxy starts unset and is built on first access by its property, so a set that
            // is never shown to the editor creates no proxies.
            address = null;
            timeout = null;
            readVal = null;
            prefix = null;
            postfix = null;
            successCode = null;
            terminator = null;
            // The operation and the bus instance are kept for the life of the set; every lazily
            // built proxy binds to these same two objects.
            operation = argOperation;
            gpib = argGpib;
        }
        /// <summary>
        /// Accessor to proxy of Address.
        /// </summary>
        public NumericProxy Address
        {
            get
            {
                // Lazy creation: the first read builds the proxy and later reads return the same
                // instance, so callers holding an earlier reference stay bound to the same object.
                if (address == null)
                {
                    address = AddressProxy.Create(operation);
                }
                return address;
            }
        }
        /// <summary>
        /// Accessor to proxy of Timeout.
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
        /// Accessor to proxy of ReadVal.
        /// </summary>
        public StringProxy ReadVal
        {
            get
            {
                if (readVal == null)
                {
                    // Read values go to a variable chosen from the bus instance's variable list,
                    // which is why this proxy needs the bus instance as well as the operation.
                    readVal = ReadValueOutProxy.Create(operation, gpib);
                }
                return readVal;
            }
        }
        /// <summary>
        /// Accessor to proxy of Prefix.
        /// </summary>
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
        /// <summary>
        /// Accessor to proxy of Postfix.
        /// </summary>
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
        /// <summary>
        /// Accessor to proxy of SuccessCode.
        /// </summary>
        public StringProxy SuccessCode
        {
            get
            {
                if (successCode == null)
                {
                    // The success code is backed by the value count proxy, so editing it reads and
                    // writes the operation's value count output variable.
                    successCode = ValueCountOutProxy.Create(operation, gpib);
                }
                return successCode;
            }
        }
        /// <summary>
        /// Accessor to proxy of Terminator.
        /// </summary>
        public DescriptorProxy Terminator
        {
            get
            {
                if (terminator == null)
                {
                    // The terminator proxy needs only the operation because its choices come from
                    // a fixed descriptor set rather than from script variables.
                    terminator = TerminatorProxy.Create(operation);
                }
                return terminator;
            }
        }
    }
    #endregion // ReadValueProxySet
}
