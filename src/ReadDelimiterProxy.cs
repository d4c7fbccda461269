/*
 * Lets a user edit a read operation's delimiter as a single character, while the operation stores
 * that character wrapped in double quotes.
 */
namespace Agilent.B1500.GpibInterface.Operation
{
    using System;
    using Agilent.B1500.GpibInterface.ServiceInterface;
    using Agilent.B1500.GuiModels;

    public class ReadDelimiterProxy
    {
        private ReadOperation operation;

        private ReadDelimiterProxy(ReadOperation argOperation)
        {
            if (argOperation == null)
            {
                throw new ArgumentNullException();
            }

            this.operation = argOperation;
        }

        #region proxy method

        /// <summary>
        /// Accepts only the three-character form quote, character, quote; for example, a stored
        /// quote-comma-quote gives a comma, and any other stored text gives an empty string.
        /// </summary>
        private String GetValue()
        {
            string delimiter = this.operation.Delimiter;
            if (delimiter.Length == 3 && delimiter[0] == '"' && delimiter[2] == '"')
            {
                return delimiter.Substring(1, 1);
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Keeps only the first character, so "ab" is stored as a quoted "a". Empty input stores
        /// two bare quotes, which GetValue reads back as empty.
        /// </summary>
        private void SetValue(String value)
        {
            string ch = value.Length > 0 ? value.Substring(0, 1) : String.Empty;
            this.operation.Delimiter = '"' + ch + '"';
        }

        #endregion proxy method

        internal static StringProxy Create(ReadOperation argOperation)
        {
            ReadDelimiterProxy proxy = new ReadDelimiterProxy(argOperation);
            return new StringProxy(
                    new StringProxy.SetValueMethod(proxy.SetValue),
                    new StringProxy.GetValueMethod(proxy.GetValue),
                    null,
                    null,
                    null);
        }
    }
}
