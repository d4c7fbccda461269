/*
 * Adapts the ReadCountOutput text of a read or query operation to a StringProxy whose enumeration
 * lists the numeric variable names offered by the GPIB interface. Each Create overload builds one
 * private instance and passes its methods as delegates, so the instance lives only through those
 * delegates.
 */
namespace Agilent.B1500.GpibInterface.Operation
{
    using System;
    using Agilent.B1500.GpibInterface.ServiceInterface;
    using Agilent.B1500.GuiModels;

    public class ReadCountOutProxy
    {
        /// <summary>
        /// Typed as the common base; since only the two constructors assign it, it holds a
        /// ReadOperation or a QueryOperation.
        /// </summary>
        private GpibOperation operation;
        private IGpibInterface gpib;

        /// <summary>
        /// Only the operation is null-checked; the interface is stored as given.
        /// </summary>
        private ReadCountOutProxy(ReadOperation argOperation, IGpibInterface argGpib)
        {
            if (argOperation == null)
            {
                throw new ArgumentNullException();
            }

            this.operation = argOperation;
            this.gpib = argGpib;
        }

        private ReadCountOutProxy(QueryOperation argOperation, IGpibInterface argGpib)
        {
            if (argOperation == null)
            {
                throw new ArgumentNullException();
            }

            this.operation = argOperation;
            this.gpib = argGpib;
        }

        #region proxy method

        /// <summary>
        /// Checks for ReadOperation first, then QueryOperation; the empty string is returned only
        /// if the operation is neither.
        /// </summary>
        private String GetValue()
        {
            if (this.operation is ReadOperation)
            {
                return (this.operation as ReadOperation).ReadCountOutput;
            }
            else if (this.operation is QueryOperation)
            {
                return (this.operation as QueryOperation).ReadCountOutput;
            }
            return String.Empty;
        }

        /// <summary>
        /// Writes the text as given, without checking it against the names EnumValue returns.
        /// </summary>
        private void SetValue(String value)
        {
            if (this.operation is ReadOperation)
            {
                (this.operation as ReadOperation).ReadCountOutput = value;
            }
            else if (this.operation is QueryOperation)
            {
                (this.operation as QueryOperation).ReadCountOutput = value;
            }
        }

        /// <summary>
        /// The candidate names are fetched from the interface on every call.
        /// </summary>
        private String[] EnumValue()
        {
            return this.gpib.GetNumericVariables();
        }

        #endregion proxy method

        internal static StringProxy Create(ReadOperation argOperation, IGpibInterface argGpib)
        {
            ReadCountOutProxy proxy = new ReadCountOutProxy(argOperation, argGpib);
            return new StringProxy(
                    new StringProxy.SetValueMethod(proxy.SetValue),
                    new StringProxy.GetValueMethod(proxy.GetValue),
                    null,
                    null,
                    new StringProxy.EnumeratingMethod(proxy.EnumValue));
        }

        internal static StringProxy Create(QueryOperation argOperation, IGpibInterface argGpib)
        {
            ReadCountOutProxy proxy = new ReadCountOutProxy(argOperation, argGpib);
            return new StringProxy(
                    new StringProxy.SetValueMethod(proxy.SetValue),
                    new StringProxy.GetValueMethod(proxy.GetValue),
                    null,
                    null,
                    new StringProxy.EnumeratingMethod(proxy.EnumValue));
        }
    }
}
