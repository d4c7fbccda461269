using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

using ServiceInterface = Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Proxy of Timeout.
    /// </summary>
    public class TimeoutProxy
    {
        /// <summary>
        /// Printable string to show NONE.
        /// </summary>
        private const string LABEL_NONE = "NONE";

        /// <summary>
        /// Minimum value for timeout.
        /// </summary>
        private const int MIN_TIMEOUT = 0;
        /// <summary>
        /// Maximum value for timeout. (= Int32.MaxValue)
        /// </summary>
        private const int MAX_TIMEOUT = System.Int32.MaxValue;

        /// <summary>
        /// The associated operation object.
        /// </summary>
        private ServiceInterface.GpibOperation operation;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="argOperation">
        /// operation to be proxy.
        /// Either ReadOperation or WriteOperation is applicable.
        /// Non-null value is expected.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="argOperation"/> is null.
        /// </exception>
        /// <seealso cref="ServiceInterface.ReadOperation"/>
        /// <seealso cref="ServiceInterface.WriteOperation"/>
        private TimeoutProxy(ServiceInterface.GpibOperation argOperation)
        {
            // Either a read or a write operation can be passed in, since only the shared
            // InterfaceInfo is used.
            if (argOperation == null)
            {
                throw new System.ArgumentNullException();
            }
            operation = argOperation;
        }
        /// <summary>
        /// Creates the timeout object, or the NONE object for zero.
        /// </summary>
        /// <param name="milliseconds">
        /// timeout value in period of milliseconds.
        /// </param>
        /// <returns>
        /// created timeout object.
        /// </returns>
        private static IQualifiedDouble CreateQd(int milliseconds)
        {
            // Zero milliseconds means no timeout and is shown with the NONE label instead of as a
            // number.
            if (milliseconds == 0)
            {
                return new QualifiedDoubleWithAlias(0, LABEL_NONE);
            }
            // Milliseconds become seconds with a step of 0.001 s, e.g. 2500 ms is shown as 2.5.
            return new QualifiedDouble(((double)milliseconds / 1000), 3, 0.001, new ValidityQualifier());
        }
        /// <summary>
        /// Limits the value to the valid timeout range.
        /// </summary>
        /// <param name="value">the value to be limited.</param>
        /// <returns>the limited value.</returns>
        private static int Validate(int value)
        {
            // The upper clamp does nothing for an int, so in practice this only raises negative
            // results to 0.
            value = System.Math.Min(value, MAX_TIMEOUT);
            value = System.Math.Max(value, MIN_TIMEOUT);
            return value;
        }
         
        /// <summary>
        /// Gets suitable resolution for the specified value.
        /// e.g. 
        /// If 10  <= value < 100, resolution is 1 
        /// If 100 <= value < 1000, resolution is 10
        /// 
        /// This is for Inc/Dec value by VariableControl of rotary wheel.
        /// </summary>
        /// <param name="value">
        /// the value to be examined.
        /// </param>
        /// <returns>
        /// calculated resolution.
        /// </returns>
        private static int GetSuitableResolution(int value)
        {
            // e.g. 50 gives 10^0 = 1, 500 gives 10^0.7, truncated to 5, and 5000 gives 10^1.7,
            // truncated to 50, so the step grows with the size of the value. At 0, Log10 is
            // negative infinity, Max gives 0 and the step is 1.
            return (int)System.Math.Pow(10, System.Math.Max(System.Math.Log10(value) - 2, 0));
        }

        /// <summary>
        /// Gets string representation of the physical unit.
        /// </summary>
        /// <returns>
        /// Physical unit in String.
        /// </returns>
        private string GetUnitString()
        { 
            return PhysicalUnit.Time.ToString();
        }

        /// <summary>
        /// Gets the timeout value.
        /// </summary>
        /// <returns>
        /// the value of timeout.
        /// </returns>
        private IQualifiedDouble GetValue()
        {
            // When TimeoutByVal throws InvalidOperationException, the value is shown as NONE
            // instead of the error reaching the editor.
            try
            {
                int timeout = operation.InterfaceInfo.TimeoutByVal;
                return CreateQd(timeout);
            }
            catch (System.InvalidOperationException)
            {
                return CreateQd(0);
            }
        }

        /// <summary>
        /// Gets the timeout script.
        /// </summary>
        /// <returns>
        /// The variable name set as timeout, or null if a numeric value is set.
        /// </returns>
        private string GetScript()
        {
            // A timeout that parses as an int is a literal number, and null is returned so that
            // the numeric value is shown; any other text is taken as a variable name.
            string timeout = operation.InterfaceInfo.Timeout;

            // Try conversion to a numeric value.
            try
            {
                // Conversion succeeds. i.e. numeric is set
                int.Parse(timeout);
                return null;
            }
            catch (System.FormatException)
            {
                // Conversion fails. i.e. variable is set
                return timeout;
            }
            catch (System.OverflowException)
            {
                // Overflow. i.e. variable is set
                operation.InterfaceInfo.TimeoutByVal = 0;
                // A number too large for int is replaced by a stored timeout of 0, i.e. NONE.
                return null;
            }
        }
        /// <summary>
        /// Sets the timeout value.
        /// </summary>
        /// <param name="value">the value of timeout.</param>
        private void SetValue(IQualifiedDouble value)
        {
            // Seconds become milliseconds with truncation, e.g. 1.2345 s gives 1234 ms; negative
            // results become 0.
            operation.InterfaceInfo.TimeoutByVal = Validate((int)(value.Value*1000));
        }

        /// <summary>
        /// Sets the timeout script.
        /// </summary>
        /// <param name="value">A numeric value or a variable name in the form of String.</param>
        private void SetScript(string value)
        {
            // NONE in any letter case sets the numeric timeout to 0 instead of storing the text as
            // a variable name.
            if(value.ToUpper().Equals(LABEL_NONE))
            {
                operation.InterfaceInfo.TimeoutByVal = 0;
            }
            else
            {
                operation.InterfaceInfo.Timeout = value;
            }
        }

        /// <summary>
        /// Increments timeout value.
        /// </summary>
        /// <param name="step">the number of Inc rotation.</param>
        /// <returns>the timeout value after increment.</returns>
        private IQualifiedDouble IncValue(uint step)
        {
            try
            {
                int timeout = operation.InterfaceInfo.TimeoutByVal;

                int resolution = GetSuitableResolution(timeout);
                // The step is scaled by the number of wheel clicks, e.g. 3 clicks at 500 ms give
                // 500 + 3 * 5 = 515. The sum is taken as a long, so a step past the largest
                // timeout stays at it.
                timeout = Validate((int)System.Math.Min(timeout + (long)resolution * step, MAX_TIMEOUT));

                operation.InterfaceInfo.TimeoutByVal = timeout;
                return CreateQd(timeout);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Decrements timeout value.
        /// </summary>
        /// <param name="step">the number of Dec rotation.</param>
        /// <returns>the timeout value after decrement.</returns>
        private IQualifiedDouble DecValue(uint step)
        {
            try
            {
                int timeout = operation.InterfaceInfo.TimeoutByVal;

                int resolution = GetSuitableResolution(timeout);
                // Turning down past zero stops at 0, which is shown as NONE.
                timeout = Validate(timeout - resolution * (int)step);

                operation.InterfaceInfo.TimeoutByVal = timeout;
                return CreateQd(timeout);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Creates a NumericProxy object associated to the specified GpibOperation.
        /// </summary>
        /// <param name="argOperation">
        /// The GpibOperation to be proxy.
        /// </param>
        /// <returns></returns>
        internal static NumericProxy Create(ServiceInterface.GpibOperation argOperation)
        {
            TimeoutProxy proxyObj = new TimeoutProxy(argOperation);
            // The null argument leaves that proxy callback unset; the unit is always time.
            return new ExtendedNumericProxy(
                new NumericProxy.SetValueMethod(proxyObj.SetValue),
                new NumericProxy.GetValueMethod(proxyObj.GetValue),
                new ExtendedNumericProxy.IncrementMethod(proxyObj.IncValue),
                new ExtendedNumericProxy.DecrementMethod(proxyObj.DecValue),
                new NumericProxy.SetScriptMethod(proxyObj.SetScript),
                new NumericProxy.GetScriptMethod(proxyObj.GetScript),
                null,
                new NumericProxy.GettingUnitMethod(proxyObj.GetUnitString));
        }
    }
}
