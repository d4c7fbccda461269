/*
 * Builds, on demand, the proxies that edit each parameter of one read operation, all sharing the
 * operation and GPIB interface given at construction. Each property checks its cached field, calls
 * the matching factory's Create the first time, and returns that same proxy on every later read.
 * The StringValue, ReadActually and Terminated factories also receive the GPIB interface, while
 * the others receive only the operation. Both constructor arguments must be non-null, because
 * every getter depends on them.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// ReadString操作のパラメータ値を編集するProxy群
    /// </summary>
    public class ReadStringProxySet
    {
        /// <summary>
        /// Each proxy field stays null until its property is first read, then keeps the created
        /// proxy for the life of this set.
        /// </summary>
        private NumericProxy address;
        private NumericProxy timeout;
        private StringProxy strValue;
        private NumericProxy readLength;
        private StringProxy readActually;
        private DescriptorProxy terminator;
        private StringProxy terminated;

        /// <summary>
        /// Every factory call is built from this operation, so all proxies from one set edit the
        /// same operation.
        /// </summary>
        private ReadOperation operation;
        /// <summary>
        /// Only the StringValue, ReadActually and Terminated factories are given this interface.
        /// </summary>
        private IGpibInterface gpib;

        /// <summary>
        /// ReadStringProxyコンストラクタ
        /// </summary>
        public ReadStringProxySet(ReadOperation argOperation, IGpibInterface argGpib)
        {
            // 必須チェック
            if (argOperation == null || argGpib == null) {
                // Failing here keeps a null argument from reaching a factory later, inside a
                // property getter, where the cause would be harder to trace.
                throw new System.ArgumentNullException();
            }

            // The getters test these fields for null to decide whether to create, so they must
            // start null.
            address = null;
            timeout = null;
            strValue = null;
            readLength = null;
            readActually = null;
            terminator = null;
            terminated = null;
            operation = argOperation;
            gpib = argGpib;
        }

        /// <summary>
        /// Address操作設定中核
        /// </summary>
        public NumericProxy Address
        {
            get
            {
                if (address == null) {
                    // Lazy creation: the first read builds the proxy and later reads reuse it, so
                    // callers holding an earlier reference see the same object.
                    address = AddressProxy.Create(operation);
                }
                return address;
            }
        }

        /// <summary>
        /// Timeout操作設定中核
        /// </summary>
        public NumericProxy Timeout
        {
            get
            {
                if (timeout == null) {
                    timeout = TimeoutProxy.Create(operation);
                }
                return timeout;
            }
        }

        /// <summary>
        /// String操作設定中核
        /// </summary>
        public StringProxy StringValue
        {
            get
            {
                if (strValue == null) {
                    // Unlike Address and Timeout, this factory is also handed the GPIB interface.
                    strValue = ReadStringOutProxy.Create(operation, gpib);
                }
                return strValue;
            }
        }

        /// <summary>
        /// ReadLength操作設定中核
        /// </summary>
        public NumericProxy ReadLength
        {
            get
            {
                if (readLength == null) {
                    // Paired with ReadActually below, which is built from a different factory that
                    // also takes the GPIB interface.
                    readLength = ReadCountProxy.Create(operation);
                }
                return readLength;
            }
        }

        /// <summary>
        /// ReadActually操作設定中核
        /// </summary>
        public StringProxy ReadActually
        {
            get
            {
                if (readActually == null) {
                    readActually = ReadCountOutProxy.Create(operation, gpib);
                }
                return readActually;
            }
        }

        /// <summary>
        /// Terminator操作設定中核
        /// </summary>
        public DescriptorProxy Terminator
        {
            get
            {
                if (terminator == null) {
                    terminator = TerminatorProxy.Create(operation);
                }
                return terminator;
            }
        }

        /// <summary>
        /// Terminated操作設定中核
        /// </summary>
        public StringProxy Terminated
        {
            get
            {
                if (terminated == null) {
                    // Same lazy pattern as the other getters, with the GPIB interface passed
                    // alongside the operation.
                    terminated = ReadTerminatedOutProxy.Create(operation, gpib);
                }
                return terminated;
            }
        }
    }
}
