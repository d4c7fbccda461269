using Agilent.B1500.DataModels;
using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// The proxy class for a WriteTerminator/ReadTerminator property of
    /// a GPIB query.
    /// </summary>
    public class QueryTerminatorsProxy
    {
        private GpibInterface.ServiceInterface.QueryOperation operation;
        private TerminatorDescriptorSet terminators;
        private bool isWrite;

        /// <summary>
        /// Initializes a new instance of the QueryTerminatorsProxy class.
        /// </summary>
        /// <param name="argOperation">
        /// An instance of an operation owning a terminator.
        /// </param>
        /// <param name="isWrite">
        /// A value whether the terminator of interest is for write or not.
        /// </param>
        /// <exception cref="System.ArgumentNullException">argOperation is null.</exception>
        private QueryTerminatorsProxy(QueryOperation argOperation, bool isWrite)
        {
            if (argOperation == null)
            {
                throw new System.ArgumentNullException();
            }
            this.operation = argOperation;
            // One descriptor set is made for each proxy and reused, both for looking up the
            // current terminator and as the list returned for enumeration.
            this.terminators = new TerminatorDescriptorSet();
            this.isWrite = isWrite;
        }

        private IDescriptor GetTerminator()
        {
            // The isWrite flag fixed at construction decides whether the write or the read
            // terminator is reported.
            return terminators.Find(isWrite ? operation.WriteTerminator : operation.ReadTerminator);
        }

        private void SetTerminator(IDescriptor value)
        {
            // Only TerminatorDescriptor values are accepted; any other descriptor type, or null,
            // raises ArgumentOutOfRangeException and leaves both terminators unchanged.
            TerminatorDescriptor terminator = value as TerminatorDescriptor;
            if (terminator == null)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            if (isWrite)
            {
                operation.WriteTerminator = terminator.Type;
            }
            else
            {
                operation.ReadTerminator = terminator.Type;
            }
        }

        private IDescriptorSet EnumTerminator()
        {
            return terminators;
        }

        internal static DescriptorProxy Create(QueryOperation argOperation, bool isWrite)
        {
            QueryTerminatorsProxy obj = new QueryTerminatorsProxy(argOperation, isWrite);
            // Terminators are chosen only from the enumerated set, so the script callbacks are
            // null.
            return new DescriptorProxy(
                new DescriptorProxy.SetValueMethod(obj.SetTerminator),
                new DescriptorProxy.GetValueMethod(obj.GetTerminator),
                null,   // SetScript
                null,   // GetScript
                new DescriptorProxy.EnumeratingMethod(obj.EnumTerminator));
        }
    }
}
