using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

using ServiceInterface = Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Proxy of WriteParameter (used in a WriteOperation).
    /// </summary>
    public class WriteParamsProxy
    {
        /// <summary>
        /// The associated GpibOperation object.
        /// </summary>
        private ServiceInterface.GpibOperation operation;
        /// <summary>
        /// index of WriteParam.
        /// </summary>
        private int index;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="argOperation">
        /// WriteOperation to be proxy.
        /// Non-null value is expected.
        /// </param>
        /// <param name="argIndex">
        /// Index of this WriteParam in the WriteOperation.
        /// Non-negative value is expected.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="argOperation"/> is null.
        /// </exception>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// <paramref name="argIndex"/> is out of range.
        /// </exception>
        private WriteParamsProxy(ServiceInterface.WriteOperation argOperation, int argIndex)
        {
            if (argOperation == null)
            {
                throw new System.ArgumentNullException();
            }
            // The index must already exist in the parameter list; the proxy cannot add parameters.
            if (argIndex < 0 || argIndex >= argOperation.WriteParameters.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            operation = argOperation;
            index = argIndex;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="argOperation">
        /// QueryOperation to be proxy.
        /// Non-null value is expected.
        /// </param>
        /// <param name="argIndex">
        /// Index of this WriteParam in the QueryOperation.
        /// Non-negative value is expected.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="argOperation"/> is null.
        /// </exception>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// <paramref name="argIndex"/> is out of range.
        /// </exception>
        private WriteParamsProxy(ServiceInterface.QueryOperation argOperation, int argIndex)
        {
            if (argOperation == null)
            {
                throw new System.ArgumentNullException();
            }
            if (argIndex < 0 || argIndex >= argOperation.WriteParameters.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            // The stored index is not checked again later, so removing parameters after
            // construction can make later accesses go out of range.
            operation = argOperation;
            index = argIndex;
        }

        /// <summary>
        /// Creates IQualifiedDouble object.
        /// </summary>
        /// <param name="value">
        /// IQualifiedDouble value.
        /// </param>
        /// <returns>
        /// created IQualifiedDouble object.
        /// </returns>
        private static IQualifiedDouble CreateQd(double value)
        {
            return new FullScaleQualifiedDouble(value);
        }
        /// <summary>
        /// Gets IQualifiedDouble value of the WriteParam.
        /// </summary>
        /// <returns>
        /// IQualifiedDouble value of the WriteParam.
        /// </returns>
        private IQualifiedDouble GetValue()
        {
            if (operation is ServiceInterface.WriteOperation)
            {
                // The stored text is parsed as a number here; a variable name or other non-numeric
                // script makes double.Parse throw FormatException.
                double writeVal = double.Parse((operation as ServiceInterface.WriteOperation).WriteParameters[index]);
                return CreateQd(writeVal);
            }
            else if (operation is ServiceInterface.QueryOperation)
            {
                double writeVal = double.Parse((operation as ServiceInterface.QueryOperation).WriteParameters[index]);
                return CreateQd(writeVal);
            }
            // For an operation that is neither kind, 0 is returned.
            return CreateQd(0);
        }
        /// <summary>
        /// Gets string script of the WriteParam.
        /// </summary>
        /// <returns>
        /// string script of the WriteParam.
        /// </returns>
        private string GetScript()
        {
            if (operation is ServiceInterface.WriteOperation)
            {
                return (operation as ServiceInterface.WriteOperation).WriteParameters[index];
            }
            else if (operation is ServiceInterface.QueryOperation)
            {
                return (operation as ServiceInterface.QueryOperation).WriteParameters[index];
            }
            // For an operation that is neither kind, an empty string is returned.
            return string.Empty;
        }
        /// <summary>
        /// Sets IQualifiedDouble value of the WriteParam.
        /// </summary>
        /// <param name="value">
        /// IQualifiedDouble value of the WriteParam.
        /// </param>
        private void SetValue(IQualifiedDouble value)
        {
            // The value is stored as text through IQualifiedDouble.ToString, so reading it back
            // depends on that text parsing with double.Parse.
            if (operation is ServiceInterface.WriteOperation)
            {
                (operation as ServiceInterface.WriteOperation).WriteParameters[index] = value.ToString();
            }
            else if (operation is ServiceInterface.QueryOperation)
            {
                (operation as ServiceInterface.QueryOperation).WriteParameters[index] = value.ToString();
            }
       }
        /// <summary>
        /// Sets string script of the WriteParam.
        /// </summary>
        /// <param name="value">
        /// string script of the WriteParam.
        /// </param>
        private void SetScript(string value)
        {
            // Script text is stored as it is, so the same slot can hold either a number or a
            // variable name.
            if (operation is ServiceInterface.WriteOperation)
            {
                (operation as ServiceInterface.WriteOperation).WriteParameters[index] = value;
            }
            else if (operation is ServiceInterface.QueryOperation)
            {
                (operation as ServiceInterface.QueryOperation).WriteParameters[index] = value;
            }
        }
        /// <summary>
        /// Creates a NumericProxy object associated to the specified WriteParam.
        /// </summary>
        /// <param name="argOperation">
        /// The WriteOperation to which the WriteParam belongs.
        /// </param>
        /// <param name="argIndex">
        /// Index of WriteParam to be proxy.
        /// </param>
        /// <returns></returns>
        internal static NumericProxy Create(ServiceInterface.WriteOperation argOperation, int argIndex)
        {
            WriteParamsProxy proxyObj = new WriteParamsProxy(argOperation, argIndex);
            // The two null arguments leave those NumericProxy callbacks unset, so no unit or extra
            // behaviour is supplied.
            return new NumericProxy(
                new NumericProxy.SetValueMethod(proxyObj.SetValue),
                new NumericProxy.GetValueMethod(proxyObj.GetValue),
                new NumericProxy.SetScriptMethod(proxyObj.SetScript),
                new NumericProxy.GetScriptMethod(proxyObj.GetScript),
                null,
                null);
        }
        /// <summary>
        /// Creates a NumericProxy object associated to the specified WriteParam.
        /// </summary>
        /// <param name="argOperation">
        /// The QueryOperation to which the WriteParam belongs.
        /// </param>
        /// <param name="argIndex">
        /// Index of WriteParam to be proxy.
        /// </param>
        /// <returns></returns>
        internal static NumericProxy Create(ServiceInterface.QueryOperation argOperation, int argIndex)
        {
            WriteParamsProxy proxyObj = new WriteParamsProxy(argOperation, argIndex);
            return new NumericProxy(
                new NumericProxy.SetValueMethod(proxyObj.SetValue),
                new NumericProxy.GetValueMethod(proxyObj.GetValue),
                new NumericProxy.SetScriptMethod(proxyObj.SetScript),
                new NumericProxy.GetScriptMethod(proxyObj.GetScript),
                null,
                null);
        }
    }
}
