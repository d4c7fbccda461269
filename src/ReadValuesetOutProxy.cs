using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

using ServiceInterface = Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Proxy of ValuesetOut.
    /// </summary>
    public class ReadValuesetOutProxy
    {
        /// <summary>
        /// The associated ReadOperation object.
        /// </summary>
        private ServiceInterface.ReadOperation operation;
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
        private ReadValuesetOutProxy(ServiceInterface.ReadOperation argOperation, ServiceInterface.IGpibInterface argGpib)
        {
            // Both arguments are required; the proxy dereferences each of them on every get, set
            // and enumerate call.
            if (argOperation == null || argGpib == null)
            {
                throw new System.ArgumentNullException();
            }
            operation = argOperation;
            gpib = argGpib;
        }
        /// <summary>
        /// Gets the value of the associated Vector variable.
        /// </summary>
        /// <returns>
        /// The value of the associated Vector variable.
        /// </returns>
        private string GetValue()
        {
            // The value is the name of the variable that receives the read values, not the values
            // themselves.
            return operation.ReadValuesOutput;
        }
        /// <summary>
        /// Sets the value to the associated Vector variable
        /// </summary>
        /// <param name="value">
        /// The value to be set to the associated Vector variable.
        /// </param>
        private void SetValue(string value)
        {
            operation.ReadValuesOutput = value;
        }
        /// <summary>
        /// Enumerates all accessible vector variable names.
        /// </summary>
        /// <returns>
        /// Accessible vector variable names.
        /// </returns>
        private string[] EnumValue()
        {
            // The choices are refreshed on each call, so variables added to the script after the
            // proxy was built still appear.
            return gpib.GetVectorVariables();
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
            // The proxy object lives on only through the delegates passed to the StringProxy,
            // which keep it reachable.
            ReadValuesetOutProxy proxyObj = new ReadValuesetOutProxy(argOperation, argGpib);
            // The two null arguments leave those StringProxy callbacks unset; only set, get and
            // enumerate are wired up.
            return new StringProxy(
                new StringProxy.SetValueMethod(proxyObj.SetValue),
                new StringProxy.GetValueMethod(proxyObj.GetValue),
                null,
                null,
                new StringProxy.EnumeratingMethod(proxyObj.EnumValue));
        }
    }
}
