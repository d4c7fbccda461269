/*
 * Exposes the PostfixStringOutput property of a ReadOperation or QueryOperation as a StringProxy.
 * A Create overload builds a private instance around the operation and the GPIB interface. It then
 * hands that instance's SetValue, GetValue and EnumValue methods to the StringProxy as delegates.
 * The proxy therefore reads and writes the operation's property directly and offers the
 * interface's string variables as choices.
 */
using System;

using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Represents an &quot;PostfixStringOutput&quot; property proxy.
    /// </summary>
    public class ReadPostfixOutProxy
    {
        /// <summary>
        /// Stored as the shared base type so one class serves both operation kinds; GetValue and
        /// SetValue test the runtime type on every call.
        /// </summary>
        private GpibOperation operation;
        private IGpibInterface gpib;

        private ReadPostfixOutProxy(ReadOperation argOperation, IGpibInterface argGpib)
        {
            // Both arguments are required; a null for either throws before any field is assigned.
            if (argOperation == null || argGpib == null)
            {
                throw new ArgumentNullException();
            }
            operation = argOperation;
            gpib      = argGpib;
        }

        private ReadPostfixOutProxy(QueryOperation argOperation, IGpibInterface argGpib)
        {
            if (argOperation == null || argGpib == null)
            {
                throw new ArgumentNullException();
            }
            operation = argOperation;
            gpib      = argGpib;
        }

        /// <summary>
        /// Returns string.Empty only when operation is neither a ReadOperation nor a
        /// QueryOperation, and the two constructors accept nothing else.
        /// </summary>
        private string GetValue()
        {
            if (operation is ReadOperation)
            {
                return ((ReadOperation)operation).PostfixStringOutput;
            }
            if (operation is QueryOperation)
            {
                return ((QueryOperation)operation).PostfixStringOutput;
            }
            return string.Empty;
        }

        /// <summary>
        /// When operation matches neither type, the value is dropped with no error.
        /// </summary>
        private void SetValue(string value)
        {
            if (operation is ReadOperation)
            {
                ((ReadOperation)operation).PostfixStringOutput = value; return;
            }
            if (operation is QueryOperation)
            {
                ((QueryOperation)operation).PostfixStringOutput = value; return;
            }
        }

        /// <summary>
        /// Asks the GPIB interface for its string variables on each call, so the list reflects the
        /// variables defined at that moment.
        /// </summary>
        private string[] EnumValue()
        {
            return gpib.GetStringVariables();
        }

        /// <summary>
        /// The two Create overloads differ only in parameter type, which selects the matching
        /// private constructor at compile time.
        /// </summary>
        internal static StringProxy Create(ReadOperation argOperation, IGpibInterface argGpib)
        {
            var instance = new ReadPostfixOutProxy(argOperation, argGpib);
            return new StringProxy(instance.SetValue, instance.GetValue, null, null, instance.EnumValue);
        }

        internal static StringProxy Create(QueryOperation argOperation, IGpibInterface argGpib)
        {
            var instance = new ReadPostfixOutProxy(argOperation, argGpib);
            return new StringProxy(instance.SetValue, instance.GetValue, null, null, instance.EnumValue);
        }
    }
}
