using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

using ServiceInterface = Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Proxy of Terminator(IDescriptor).
    /// </summary>
    public class TerminatorProxy
    {
        /// <summary>
        /// The associated GpibOperation object.
        /// </summary>
        private ServiceInterface.GpibOperation operation;

        /// <summary>
        /// Terminators.
        /// </summary>
        private TerminatorDescriptorSet terminators;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="argOperation">
        /// operation to be proxy.
        /// Non-null value is expected.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="argOperation"/> is null.
        /// </exception>
        private TerminatorProxy(ServiceInterface.GpibOperation argOperation)
        {
            // The descriptor set is built per proxy, so each proxy hands out its own descriptor
            // instances.
            if (argOperation == null)
            {
                throw new System.ArgumentNullException();
            }
            operation = argOperation;
            terminators = new TerminatorDescriptorSet();
        }
        /// <summary>
        /// Gets value of the associated IDescriptor variable.
        /// </summary>
        /// <returns>
        /// the current value of the associated IDescriptor variable.
        /// </returns>
        private IDescriptor GetTerminator()
        {
            // Looks the stored type up in this proxy's own set; it returns null when the stored
            // type has no descriptor there.
            return terminators.Find(operation.InterfaceInfo.Terminator);
        }

        /// <summary>
        /// Sets value to the associated IDescriptor variable.
        /// </summary>
        /// <param name="value">
        /// the value to be set to the associated IDescriptor variable.
        /// </param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Invalid value is specified.
        /// </exception>
        private void SetTerminator(IDescriptor value)
        {
            // Only TerminatorDescriptor values are accepted, because only they carry a terminator
            // type; anything else, null included, is out of range.
            TerminatorDescriptor desc = value as TerminatorDescriptor;
            if (desc == null)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            // Only the type is stored on the operation; the descriptor instance is not kept.
            operation.InterfaceInfo.Terminator = desc.Type;
        }

        /// <summary>
        /// Enumerates all accessible descriptors.
        /// </summary>
        /// <returns>
        /// All accessible descriptors.
        /// </returns>
        private IDescriptorSet EnumTerminator()
        {
            // The same set instance is returned every time, so instances returned by GetTerminator
            // match entries in this list.
            return terminators;
        }
        /// <summary>
        /// Creates a DescriptorProxy object associated to the specified GpibOperation.
        /// </summary>
        /// <param name="argOperation">
        /// The GpibOperation to be proxy.
        /// </param>
        /// <returns></returns>
        internal static DescriptorProxy Create(ServiceInterface.GpibOperation argOperation)
        {
            // The proxy object lives on only through the delegates passed to the DescriptorProxy.
            TerminatorProxy proxyObj = new TerminatorProxy(argOperation);

            return new DescriptorProxy(
                new DescriptorProxy.SetValueMethod(proxyObj.SetTerminator),
                new DescriptorProxy.GetValueMethod(proxyObj.GetTerminator),
                null,
                null,
                new DescriptorProxy.EnumeratingMethod(proxyObj.EnumTerminator));
        }
    }
}
