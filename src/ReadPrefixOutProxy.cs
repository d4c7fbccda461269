/*
 * Wraps the PrefixStringOutput property of a read or query operation in a StringProxy so an editor
 * field can get and set it. Each Create overload makes a private instance and passes its SetValue,
 * GetValue and EnumValue methods to the StringProxy as callbacks. Reads and writes go straight to
 * the operation, and the list of selectable names comes from the GPIB interface's string
 * variables.
 */
using System;

using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Represents an &quot;PrefixStringOutput&quot; property proxy.
    /// </summary>
    public class ReadPrefixOutProxy
    {
        /// <summary>
        /// Typed as GpibOperation so either operation kind fits; the accessors cast it back after
        /// an is check.
        /// </summary>
        private GpibOperation operation;
        private IGpibInterface gpib;

        private ReadPrefixOutProxy(ReadOperation argOperation, IGpibInterface argGpib)
        {
            // Rejects a null operation or interface with ArgumentNullException, so later calls can
            // use both fields without checks.
            if (argOperation == null || argGpib == null)
            {
                throw new ArgumentNullException();
            }
            operation = argOperation;
            gpib      = argGpib;
        }

        private ReadPrefixOutProxy(QueryOperation argOperation, IGpibInterface argGpib)
        {
            if (argOperation == null || argGpib == null)
            {
                throw new ArgumentNullException();
            }
            operation = argOperation;
            gpib      = argGpib;
        }

        /// <summary>
        /// Checks ReadOperation first, then QueryOperation; the empty-string result applies only to
        /// an operation of neither type.
        /// </summary>
        private string GetValue()
        {
            if (operation is ReadOperation)
            {
                return ((ReadOperation)operation).PrefixStringOutput;
            }
            if (operation is QueryOperation)
            {
                return ((QueryOperation)operation).PrefixStringOutput;
            }
            return string.Empty;
        }

        /// <summary>
        /// Each branch returns right after writing, so only one property is ever set per call.
        /// </summary>
        private void SetValue(string value)
        {
            if (operation is ReadOperation)
            {
                ((ReadOperation)operation).PrefixStringOutput = value; return;
            }
            if (operation is QueryOperation)
            {
                ((QueryOperation)operation).PrefixStringOutput = value; return;
            }
        }

        /// <summary>
        /// Re-reads the interface's string variable names on every call rather than keeping a copy.
        /// </summary>
        private string[] EnumValue()
        {
            return gpib.GetStringVariables();
        }

        /// <summary>
        /// Both overloads build the same StringProxy shape; only the accepted operation type
        /// differs.
        /// </summary>
        internal static StringProxy Create(ReadOperation argOperation, IGpibInterface argGpib)
        {
            var instance = new ReadPrefixOutProxy(argOperation, argGpib);
            return new StringProxy(instance.SetValue, instance.GetValue, null, null, instance.EnumValue);
        }

        internal static StringProxy Create(QueryOperation argOperation, IGpibInterface argGpib)
        {
            var instance = new ReadPrefixOutProxy(argOperation, argGpib);
            return new StringProxy(instance.SetValue, instance.GetValue, null, null, instance.EnumValue);
        }
    }
}
