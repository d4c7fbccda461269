/*
 * Exposes the ReadStringOutput property of a ReadOperation or QueryOperation as a StringProxy for
 * editor fields. A Create overload constructs a private instance, then passes its SetValue,
 * GetValue and EnumValue methods into the StringProxy. After that the proxy reaches the operation
 * only through these callbacks, and offers the interface's string variables as the choices.
 */
using System;

using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Represents an &quot;ReadStringOutput&quot; property proxy.
    /// </summary>
    public class ReadStringOutProxy
    {
        /// <summary>
        /// Kept as GpibOperation so both accepted operation types share one field; the accessors
        /// cast it back to the concrete type.
        /// </summary>
        private GpibOperation operation;
        private IGpibInterface gpib;

        ///<seealso cref="ReadStringOutProxy(ReadOperation, IGpibInterface)"/>
        private ReadStringOutProxy(ReadOperation argOperation, IGpibInterface argGpib)
        {
            // Throws ArgumentNullException if either argument is null, so the fields are always
            // set once construction succeeds.
            if (argOperation == null || argGpib == null)
            {
                throw new ArgumentNullException();
            }
            operation = argOperation;
            gpib      = argGpib;
        }

        ///<seealso cref="ReadStringOutProxy(QueryOperation, IGpibInterface)"/>
        private ReadStringOutProxy(QueryOperation argOperation, IGpibInterface argGpib)
        {
            if (argOperation == null || argGpib == null)
            {
                throw new ArgumentNullException();
            }
            operation = argOperation;
            gpib      = argGpib;
        }

        /// <summary>
        /// Tries ReadOperation first, then QueryOperation; string.Empty results only if the stored
        /// operation is of neither type.
        /// </summary>
        private string GetValue()
        {
            if (operation is ReadOperation)
            {
                return ((ReadOperation)operation).ReadStringOutput;
            }
            if (operation is QueryOperation)
            {
                return ((QueryOperation)operation).ReadStringOutput;
            }
            return string.Empty;
        }

        /// <summary>
        /// If the operation matches neither type, the value is discarded without any error.
        /// </summary>
        private void SetValue(string value)
        {
            if (operation is ReadOperation)
            {
                ((ReadOperation)operation).ReadStringOutput = value; return;
            }
            if (operation is QueryOperation)
            {
                ((QueryOperation)operation).ReadStringOutput = value; return;
            }
        }

        /// <summary>
        /// Queries the interface on every call, so newly defined string variables appear without
        /// rebuilding the proxy.
        /// </summary>
        private string[] EnumValue()
        {
            return gpib.GetStringVariables();
        }

        /// <summary>
        /// Overload resolution on the argument type picks which private constructor runs; both
        /// overloads return an identically wired StringProxy.
        /// </summary>
        internal static StringProxy Create(ReadOperation argOperation, IGpibInterface argGpib)
        {
            var instance = new ReadStringOutProxy(argOperation, argGpib);
            return new StringProxy(instance.SetValue, instance.GetValue, null, null, instance.EnumValue);
        }

        internal static StringProxy Create(QueryOperation argOperation, IGpibInterface argGpib)
        {
            var instance = new ReadStringOutProxy(argOperation, argGpib);
            return new StringProxy(instance.SetValue, instance.GetValue, null, null, instance.EnumValue);
        }
    }
}
