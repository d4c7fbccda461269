/*
 * Exposes the count of a read or query operation as a numeric editor proxy with increment and
 * decrement. The count exists in two forms: the integer CountByVal and the script text Count.
 * Value access and stepping use the integer form, while SetScript and GetScript pass the text
 * through. Values written through SetValue, IncValue and DecValue are clamped so they are never
 * below zero.
 */
namespace Agilent.B1500.GpibInterface.Operation
{
    using System;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.GpibInterface.ServiceInterface;
    using Agilent.B1500.GuiModels;

    public class ReadCountProxy
    {
        /// <summary>
        /// Bounds used by Validate.
        /// </summary>
        private const int MIN_COUNT = 0;
        private const int MAX_COUNT = Int32.MaxValue;

        private GpibOperation operation;

        private ReadCountProxy(ReadOperation argOperation)
        {
            if (argOperation == null)
            {
                throw new ArgumentNullException();
            }

            this.operation = argOperation;
        }

        private ReadCountProxy(QueryOperation argOperation)
        {
            if (argOperation == null)
            {
                throw new ArgumentNullException();
            }

            this.operation = argOperation;
        }

        /// <summary>
        /// Wraps the integer in an IntegralQualifiedDouble, the type the numeric proxy works with.
        /// </summary>
        private static IQualifiedDouble CreateQd(int value)
        {
            return new IntegralQualifiedDouble(value);
        }

        /// <summary>
        /// Clamps to MIN_COUNT..MAX_COUNT; for example, -3 becomes 0 and 12 stays 12.
        /// </summary>
        private static int Validate(int value)
        {
            value = Math.Max(value, MIN_COUNT);
            value = Math.Min(value, MAX_COUNT);
            return value;
        }

        #region proxy method

        /// <summary>
        /// If reading CountByVal throws InvalidOperationException, the editor receives MIN_COUNT
        /// (0) instead of the exception.
        /// </summary>
        private IQualifiedDouble GetValue()
        {
            try
            {
                int count = 0;
                if (this.operation is ReadOperation)
                {
                    count = (this.operation as ReadOperation).CountByVal;
                }
                else if (this.operation is QueryOperation)
                {
                    count = (this.operation as QueryOperation).CountByVal;
                }
                
                return CreateQd(count);
            }
            catch (InvalidOperationException)
            {
                return CreateQd(MIN_COUNT);
            }
        }

        private String GetScript()
        {
            if (this.operation is ReadOperation)
            {
                return (this.operation as ReadOperation).Count;
            }
            else if (this.operation is QueryOperation)
            {
                return (this.operation as QueryOperation).Count;
            }
            return String.Empty;
        }

        /// <summary>
        /// The int cast truncates toward zero before clamping, so 3.9 is stored as 3, and -2.5
        /// becomes -2 and then 0.
        /// </summary>
        private void SetValue(IQualifiedDouble value)
        {
            if (this.operation is ReadOperation)
            {
                (this.operation as ReadOperation).CountByVal = Validate((int)value.Value);
            }
            else if (this.operation is QueryOperation)
            {
                (this.operation as QueryOperation).CountByVal = Validate((int)value.Value);
            }
        }

        private void SetScript(String value)
        {
            if (this.operation is ReadOperation)
            {
                (this.operation as ReadOperation).Count = value;
            }
            else if (this.operation is QueryOperation)
            {
                (this.operation as QueryOperation).Count = value;
            }
        }

        /// <summary>
        /// Unlike GetValue, this does not catch exceptions from CountByVal, so they reach the
        /// callers of IncValue and DecValue.
        /// </summary>
        private int GetIntValue()
        {
            if (this.operation is ReadOperation)
            {
                return (this.operation as ReadOperation).CountByVal;
            }
            else if (this.operation is QueryOperation)
            {
                return (this.operation as QueryOperation).CountByVal;
            }
            return MIN_COUNT;
        }

        /// <summary>
        /// Writes without clamping; IncValue and DecValue pass values that have already gone
        /// through Validate.
        /// </summary>
        private void SetIntValue(int value)
        {
            if (this.operation is ReadOperation)
            {
                (this.operation as ReadOperation).CountByVal = value;
            }
            else if (this.operation is QueryOperation)
            {
                (this.operation as QueryOperation).CountByVal = value;
            }
        }

        /// <summary>
        /// Adds step and clamps the result. For example, count 4 with step 3 gives 7. The sum is
        /// taken as a long, so one past Int32.MaxValue stays at Int32.MaxValue.
        /// </summary>
        private IQualifiedDouble IncValue(uint step)
        {
            try
            {
                int val = this.GetIntValue();
                val = Validate((int)Math.Min((long)val + step, MAX_COUNT));
                this.SetIntValue(val);
                return CreateQd(val);
            }
            catch
            {
                // Rethrows the original exception, so a failed read or write reaches the caller
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// Subtracts step and clamps at zero; for example, count 2 with step 5 gives -3, which is
        /// stored as 0.
        /// </summary>
        private IQualifiedDouble DecValue(uint step)
        {
            try
            {
                int val = this.GetIntValue();
                val = Validate(val - (int)step);
                this.SetIntValue(val);
                return CreateQd(val);
            }
            catch
            {
                throw;
            }
        }
        #endregion proxy method

        /// <summary>
        /// Step methods go in the increment and decrement slots and the text form in the script
        /// slots; the two trailing slots are left null.
        /// </summary>
        internal static NumericProxy Create(ReadOperation argOperation)
        {
            ReadCountProxy proxy = new ReadCountProxy(argOperation);
            return new ExtendedNumericProxy(
                     new NumericProxy.SetValueMethod(proxy.SetValue),
                     new NumericProxy.GetValueMethod(proxy.GetValue),
                     new ExtendedNumericProxy.IncrementMethod(proxy.IncValue),
                     new ExtendedNumericProxy.DecrementMethod(proxy.DecValue),
                     new NumericProxy.SetScriptMethod(proxy.SetScript),
                     new NumericProxy.GetScriptMethod(proxy.GetScript),
                     null,
                     null);
        }

        internal static NumericProxy Create(QueryOperation argOperation)
        {
            ReadCountProxy proxy = new ReadCountProxy(argOperation);
            return new ExtendedNumericProxy(
                     new NumericProxy.SetValueMethod(proxy.SetValue),
                     new NumericProxy.GetValueMethod(proxy.GetValue),
                     new ExtendedNumericProxy.IncrementMethod(proxy.IncValue),
                     new ExtendedNumericProxy.DecrementMethod(proxy.DecValue),
                     new NumericProxy.SetScriptMethod(proxy.SetScript),
                     new NumericProxy.GetScriptMethod(proxy.GetScript),
                     null,
                     null);
        }
    }
}
