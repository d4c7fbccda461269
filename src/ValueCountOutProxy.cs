using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

using ServiceInterface = Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Proxy of ReadValueCount.
    /// </summary>
    public class ValueCountOutProxy
    {
        /// <summary>
        /// The associated ReadOperation or QueryOperation object.
        /// </summary>
        private ServiceInterface.GpibOperation operation;
        /// <summary>
        /// The associated IGpibInterface object.
        /// </summary>
        private ServiceInterface.IGpibInterface gpib;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="argOperation">
        /// The ReadOperation to be proxy.
        /// Non-null value is expected.
        /// </param>
        /// <param name="argGpib">
        /// The IGpibInterface to be proxy.
        /// Non-null value is expected.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="argOperation"/> is null.
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="argGpib"/> is null.
        /// </exception>
        private ValueCountOutProxy(ServiceInterface.ReadOperation argOperation, ServiceInterface.IGpibInterface argGpib)
        {
            // Two constructors, for read and query operations, keep the stored operation to those
            // two kinds, which GetValue and SetValue then branch on.
            if (argOperation == null || argGpib == null)
            {
                throw new System.ArgumentNullException();
            }
            operation = argOperation;
            gpib = argGpib;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="argOperation">
        /// The QueryOperation to be proxy.
        /// Non-null value is expected.
        /// </param>
        /// <param name="argGpib">
        /// The IGpibInterface to be proxy.
        /// Non-null value is expected.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="argOperation"/> or <paramref name="argGpib"/> is null.
        /// </exception>
        private ValueCountOutProxy(ServiceInterface.QueryOperation argOperation, ServiceInterface.IGpibInterface argGpib)
        {
            if (argOperation == null || argGpib == null)
            {
                throw new System.ArgumentNullException();
            }
            operation = argOperation;
            gpib = argGpib;
        }
        /// <summary>
        /// Gets the value of the associated Numeric variable.
        /// </summary>
        /// <returns>
        /// The value of the associated Numeric variable.
        /// </returns>
        private string GetValue()
        {
            // The value count output is defined separately on read and query operations, so the
            // stored base-type reference is cast to whichever kind it is.
            if (operation is ServiceInterface.ReadOperation)
            {
                return ((operation as ServiceInterface.ReadOperation).ValueCountOutput);

            }
            else if (operation is ServiceInterface.QueryOperation)
            {
                return ((operation as ServiceInterface.QueryOperation).ValueCountOutput);

            }
            // For an operation that is neither kind, an empty string is returned instead of
            // throwing.
            return string.Empty;
        }

        /// <summary>
        /// Sets the value to the associated Numeric variable
        /// </summary>
        /// <param name="value">
        /// The value to be set to the associated Numeric variable.
        /// </param>
        private void SetValue(string value)
        {
            // For an operation that is neither kind the value is dropped without an error.
            if (operation is ServiceInterface.ReadOperation)
            {
                (operation as ServiceInterface.ReadOperation).ValueCountOutput = value;

            }
            else if (operation is ServiceInterface.QueryOperation)
            {
                (operation as ServiceInterface.QueryOperation).ValueCountOutput = value;
           }
        }

        /// <summary>
        /// Enumerates all accessible numeric variable names.
        /// </summary>
        /// <returns>
        /// Accessible numeric variable names.
        /// </returns>
        private string[] EnumValue()
        {
            // Only numeric variables are offered, since the target receives a count.
            return gpib.GetNumericVariables();
        }

        /// <summary>
        /// Creates a StringProxy object associated to the Read Value operation and the GPIB instance.
        /// </summary>
        /// <param name="argOperation">
        /// The Read Value operation to be proxy.
        /// </param>
        /// <param name="argGpib">
        /// The GPIB instance to which the Read Value operation belongs.
        /// </param>
        /// <returns></returns>
        internal static StringProxy Create(ServiceInterface.ReadOperation argOperation, ServiceInterface.IGpibInterface argGpib)
        {
            ValueCountOutProxy proxyObj = new ValueCountOutProxy(argOperation, argGpib);
            return new StringProxy(
                new StringProxy.SetValueMethod(proxyObj.SetValue),
                new StringProxy.GetValueMethod(proxyObj.GetValue),
                null,
                null,
                new StringProxy.EnumeratingMethod(proxyObj.EnumValue));
        }

        /// <summary>
        /// Creates a StringProxy object associated to the Query operation and the GPIB instance.
        /// </summary>
        /// <param name="argOperation">
        /// The Query operation to be proxy.
        /// </param>
        /// <param name="argGpib">
        /// The GPIB instance to which the Query operation belongs.
        /// </param>
        /// <returns></returns>
        internal static StringProxy Create(ServiceInterface.QueryOperation argOperation, ServiceInterface.IGpibInterface argGpib)
        {
            ValueCountOutProxy proxyObj = new ValueCountOutProxy(argOperation, argGpib);
            return new StringProxy(
                new StringProxy.SetValueMethod(proxyObj.SetValue),
                new StringProxy.GetValueMethod(proxyObj.GetValue),
                null,
                null,
                new StringProxy.EnumeratingMethod(proxyObj.EnumValue));
        }
    }
}
