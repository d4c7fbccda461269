/*
 * Adapts the StatusByteOutput property of a ReadStatusByteOperation to a StringProxy by passing
 * its get, set and enumeration methods as delegates. Only one operation type is accepted, so reads
 * and writes need no runtime type test.
 */
using System;

using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// StatusByteOutput proxy for ReadStatusByte
    /// </summary>
    public class ReadStbOutProxy
    {
        private ReadStatusByteOperation operation;
        private IGpibInterface gpib;

        private ReadStbOutProxy(ReadStatusByteOperation argOperation, IGpibInterface argGpib)
        {
            if (argOperation == null || argGpib == null)
            {
                throw new ArgumentNullException();
            }
            operation = argOperation;
            gpib      = argGpib;
        }

        private string GetValue()
        {
            return operation.StatusByteOutput;
        }

        private void SetValue(string value)
        {
            operation.StatusByteOutput = value;
        }

        /// <summary>
        /// Choices for the status-byte output come from GetNumericVariables, not the
        /// string-variable list used by the other output proxies.
        /// </summary>
        private string[] EnumValue()
        {
            return gpib.GetNumericVariables();
        }

        internal static StringProxy Create(ReadStatusByteOperation argOperation, IGpibInterface argGpib)
        {
            var instance = new ReadStbOutProxy(argOperation, argGpib);
            return new StringProxy(instance.SetValue, instance.GetValue, null, null, instance.EnumValue);
        }
    }
}
