using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// The proxy class for an Address property of a query operation.
    /// </summary>
    public class AddressProxy
    {
        /// <summary>
        /// The address is always kept within 0 to 30 inclusive; Validate clamps to these bounds
        /// rather than rejecting, so a typed 45 is stored as 30 and -3 as 0.
        /// </summary>
        private const int MIN_ADDRESS = 0;
        private const int MAX_ADDRESS = 30;

        private GpibOperation operation;

        /// <summary>
        /// Initializes a new instance of the AddressProxy class.
        /// </summary>
        /// <param name="argOperation">
        /// An instance of an operation contained a
        /// property of address.
        /// </param>
        /// <exception cref="ArgumentNullException">argOperation is null.</exception>
        private AddressProxy(GpibOperation argOperation)
        {
            if (argOperation == null)
            {
                throw new ArgumentNullException();
            }
            operation = argOperation;
        }

        /// <summary>
        /// Creates an instance of IQualifiedDouble class.
        /// </summary>
        /// <param name="address">An address value.</param>
        /// <returns>
        /// An instance of IQualifiedDouble class that contains the given value.
        /// </returns>
        private static IQualifiedDouble CreateQd(int address)
        {
            return new IntegralQualifiedDouble(address);
        }

        /// <summary>
        /// Validates an address.
        /// </summary>
        /// <param name="address">An address to be validated.</param>
        /// <returns>
        /// The given address limited to the range from minimum to maximum.
        /// </returns>
        private static int Validate(int address)
        {
            address = Math.Max(address, MIN_ADDRESS);
            address = Math.Min(address, MAX_ADDRESS);

            return address;
        }

        /// <summary>
        /// Gets an address property.
        /// </summary>
        /// <returns>An address property.</returns>
        private IQualifiedDouble GetValue()
        {
            // Reading AddressByVal throws InvalidOperationException when the stored address cannot
            // be read as a number, so the display falls back to MIN_ADDRESS instead of failing;
            // the stored script is left as it was.
            try
            {
                int intAddress = operation.InterfaceInfo.AddressByVal;
                return CreateQd(intAddress);
            }
            catch (InvalidOperationException)
            {
                return CreateQd(MIN_ADDRESS);
            }
        }

        /// <summary>
        /// Gets an address script.
        /// </summary>
        /// <returns>An address script.</returns>
        private string GetScript()
        {
            // The script form is passed through unchanged and is not clamped, so an out-of-range
            // or non-numeric address can still be stored through SetScript.
            return operation.InterfaceInfo.Address;
        }

        /// <summary>
        /// Sets an address.
        /// </summary>
        /// <param name="value">An address to be set.</param>
        private void SetValue(IQualifiedDouble value)
        {
            // The cast truncates toward zero before clamping, so 7.9 becomes 7 and 30.5 becomes
            // 30.
            operation.InterfaceInfo.AddressByVal = Validate((int)value.Value);
        }

        /// <summary>
        /// Sets an address script.
        /// </summary>
        /// <param name="value">An address script to be set.</param>
        private void SetScript(string value)
        {
            operation.InterfaceInfo.Address = value;
        }

        /// <summary>
        /// Increments an address.
        /// </summary>
        /// <param name="step">A quantity of increment.</param>
        /// <returns>An address after incremented.</returns>
        private IQualifiedDouble IncValue(uint step)
        {
            try
            {
                // Unlike GetValue, an unreadable address is not replaced here; the exception from
                // AddressByVal reaches the caller and nothing is written.
                int val = operation.InterfaceInfo.AddressByVal;
                // Stepping saturates at the bounds: 29 plus a step of 5 gives 30, not 34, and the
                // clamped value is both stored and returned.
                val = Validate(val + (int)step);
                operation.InterfaceInfo.AddressByVal = val;

                return CreateQd(val);
            }
            catch
            {
                // AddressByVal throws an exception on access if it is invalid.
                // (If a script is invalid, but that does not matter.)
                throw;
            }
        }

        /// <summary>
        /// Decrements an address.
        /// </summary>
        /// <param name="step">A quantity of decrement.</param>
        /// <returns>An address after decremented.</returns>
        private IQualifiedDouble DecValue(uint step)
        {
            try
            {
                int val = operation.InterfaceInfo.AddressByVal;
                // Stepping down saturates at 0: 2 minus a step of 5 gives 0. A step above
                // int.MaxValue turns negative in the cast, which reverses the direction of the
                // step.
                val = Validate(val - (int)step);
                operation.InterfaceInfo.AddressByVal = val;

                return CreateQd(val);
            }
            catch
            {
                // AddressByVal throws an exception on access if it is invalid.
                // (If a script is invalid, but that does not matter.)
                throw;
            }
        }

        /// <summary>
        /// Creates a new instance of the NumericProxy class for an address.
        /// </summary>
        /// <param name="argOperation">
        /// An instance of a query operation class.
        /// </param>
        /// <returns>An instance of NumericProxy class.</returns>
        internal static NumericProxy Create(GpibOperation argOperation)
        {
            // The proxy object lives only through the delegates bound to its methods, so every
            // call reads and writes the operation's InterfaceInfo directly and nothing is cached
            // here.
            AddressProxy obj = new AddressProxy(argOperation);

            return new ExtendedNumericProxy(
                new NumericProxy.SetValueMethod(obj.SetValue),
                new NumericProxy.GetValueMethod(obj.GetValue),
                new ExtendedNumericProxy.IncrementMethod(obj.IncValue),
                new ExtendedNumericProxy.DecrementMethod(obj.DecValue),
                new NumericProxy.SetScriptMethod(obj.SetScript),
                new NumericProxy.GetScriptMethod(obj.GetScript),
                null,   // Enumerate
                null);  // GetUnits
        }
    }
}
