// Stand-in for the host program's GPIB statement model (Agilent.B1500.GpibInterface.ServiceInterface):
// the operations that a GPIB statement holds, and one statement (GpibStatement) over a script's
// declared variables. Only the members that the plug-in calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
    /// <summary>
    /// Terminator sent after, or expected at the end of, a transfer.
    /// </summary>
    public enum TerminatorType
    {
        NONE,
        EOI,
        LF,
        CRLF,
        LF_EOI,
        CRLF_EOI
    }

    /// <summary>
    /// A GPIB statement of a script: its operation and the names that the script declares.
    /// </summary>
    public interface IGpibInterface
    {
        GpibOperation Operation { get; set; }

        string[] QueryFunctions();

        string[] QueryVariables();

        string[] GetNumericVariables();

        string[] GetStringVariables();

        string[] GetVectorVariables();
    }

    /// <summary>
    /// Bus settings shared by every operation. Address and Timeout are script text: a number or a
    /// variable name; the ByVal properties are their integer views.
    /// </summary>
    public class GpibInterfaceInfo
    {
        private string address = "0";
        private string timeout = "0";
        private TerminatorType terminator = TerminatorType.NONE;

        public string Address { get { return address; } set { address = value; } }

        /// <exception cref="InvalidOperationException">Address is not an integer.</exception>
        public int AddressByVal
        {
            get { return GpibOperation.ToInt(address, "Address"); }
            set { address = GpibOperation.ToText(value); }
        }

        /// <summary>
        /// Timeout in milliseconds; 0 means none.
        /// </summary>
        public string Timeout { get { return timeout; } set { timeout = value; } }

        /// <exception cref="InvalidOperationException">Timeout is not an integer.</exception>
        public int TimeoutByVal
        {
            get { return GpibOperation.ToInt(timeout, "Timeout"); }
            set { timeout = GpibOperation.ToText(value); }
        }

        public TerminatorType Terminator { get { return terminator; } set { terminator = value; } }

        internal GpibInterfaceInfo Copy()
        {
            return (GpibInterfaceInfo)MemberwiseClone();
        }
    }

    /// <summary>
    /// One GPIB operation of a statement.
    /// </summary>
    public class GpibOperation
    {
        private GpibInterfaceInfo interfaceInfo = new GpibInterfaceInfo();

        public GpibInterfaceInfo InterfaceInfo { get { return interfaceInfo; } }

        /// <summary>
        /// A copy that shares nothing that can be changed with this operation.
        /// </summary>
        internal virtual GpibOperation Copy()
        {
            GpibOperation copy = (GpibOperation)MemberwiseClone();
            copy.interfaceInfo = interfaceInfo.Copy();
            return copy;
        }

        internal static int ToInt(string text, string name)
        {
            int value;
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new InvalidOperationException(name + " is not a number: " + text);
            }
            return value;
        }

        internal static string ToText(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Reads a string, a value or a list of values into script variables.
    /// </summary>
    public class ReadOperation : GpibOperation
    {
        public string Count { get; set; } = "0";

        /// <exception cref="InvalidOperationException">Count is not an integer.</exception>
        public int CountByVal { get { return ToInt(Count, "Count"); } set { Count = ToText(value); } }

        /// <summary>
        /// The delimiter of a list, kept quoted: a comma is stored as "," with its quotes, or empty.
        /// </summary>
        public string Delimiter { get; set; } = string.Empty;

        public string ReadStringOutput { get; set; } = string.Empty;
        public string ReadCountOutput { get; set; } = string.Empty;
        public string StringTerminatedOutput { get; set; } = string.Empty;
        public string ReadValueOutput { get; set; } = string.Empty;
        public string ReadValuesOutput { get; set; } = string.Empty;
        public string ValueCountOutput { get; set; } = string.Empty;
        public string PrefixStringOutput { get; set; } = string.Empty;
        public string PostfixStringOutput { get; set; } = string.Empty;
    }

    /// <summary>
    /// Writes a string, or a format with values, then reads the answer into script variables.
    /// </summary>
    public class QueryOperation : GpibOperation
    {
        private List<string> writeParameters = new List<string>();

        public string WriteString { get; set; } = string.Empty;

        public List<string> WriteParameters { get { return writeParameters; } }

        public TerminatorType WriteTerminator { get; set; } = TerminatorType.NONE;
        public TerminatorType ReadTerminator { get; set; } = TerminatorType.NONE;

        public string Count { get; set; } = "0";

        /// <exception cref="InvalidOperationException">Count is not an integer.</exception>
        public int CountByVal { get { return ToInt(Count, "Count"); } set { Count = ToText(value); } }

        public string ReadStringOutput { get; set; } = string.Empty;
        public string ReadCountOutput { get; set; } = string.Empty;
        public string StringTerminatedOutput { get; set; } = string.Empty;
        public string ReadValueOutput { get; set; } = string.Empty;
        public string ValueCountOutput { get; set; } = string.Empty;
        public string PrefixStringOutput { get; set; } = string.Empty;
        public string PostfixStringOutput { get; set; } = string.Empty;

        internal override GpibOperation Copy()
        {
            QueryOperation copy = (QueryOperation)base.Copy();
            copy.writeParameters = new List<string>(writeParameters);
            return copy;
        }
    }

    /// <summary>
    /// Writes a string, or a format with values (WriteParameters).
    /// </summary>
    public class WriteOperation : GpibOperation
    {
        private List<string> writeParameters = new List<string>();

        public string WriteString { get; set; } = string.Empty;

        public List<string> WriteParameters { get { return writeParameters; } }

        internal override GpibOperation Copy()
        {
            WriteOperation copy = (WriteOperation)base.Copy();
            copy.writeParameters = new List<string>(writeParameters);
            return copy;
        }
    }

    /// <summary>
    /// Serial poll: reads the status byte into a numeric variable.
    /// </summary>
    public class ReadStatusByteOperation : GpibOperation
    {
        public string StatusByteOutput { get; set; } = string.Empty;
    }

    /// <summary>Group Execute Trigger.</summary>
    public class TriggerOperation : GpibOperation { }

    /// <summary>Device Clear.</summary>
    public class ClearOperation : GpibOperation { }

    /// <summary>Go To Local.</summary>
    public class GoToLocalOperation : GpibOperation { }

    /// <summary>Local Lockout.</summary>
    public class LocalLockoutOperation : GpibOperation { }

    /// <summary>
    /// Stand-in for the host's GPIB statement. It keeps its own copy of the last operation it
    /// accepted, as a statement kept as script text does, and refuses an operation whose output
    /// variable is neither empty nor declared in the script with the kind that the output needs.
    /// </summary>
    public class GpibStatement : IGpibInterface
    {
        private readonly string[] numericVariables;
        private readonly string[] stringVariables;
        private readonly string[] vectorVariables;
        private readonly string[] functions;
        private GpibOperation operation;

        /// <summary>
        /// Raised after an operation is accepted.
        /// </summary>
        public event EventHandler OperationAccepted;

        public GpibStatement(string[] numericVariables, string[] stringVariables, string[] vectorVariables,
            string[] functions, GpibOperation operation)
        {
            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }
            this.numericVariables = numericVariables;
            this.stringVariables = stringVariables;
            this.vectorVariables = vectorVariables;
            this.functions = functions;
            this.operation = operation.Copy();
        }

        /// <summary>
        /// Gets a copy of the accepted operation, or checks and accepts a copy of the given one.
        /// </summary>
        /// <exception cref="NlsException">An output names a variable that is not declared.</exception>
        public GpibOperation Operation
        {
            get
            {
                return operation.Copy();
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                Check(value);
                operation = value.Copy();
                if (OperationAccepted != null)
                {
                    OperationAccepted(this, EventArgs.Empty);
                }
            }
        }

        public string[] QueryFunctions()
        {
            return (string[])functions.Clone();
        }

        public string[] QueryVariables()
        {
            return numericVariables.Concat(stringVariables).Concat(vectorVariables).ToArray();
        }

        public string[] GetNumericVariables()
        {
            return (string[])numericVariables.Clone();
        }

        public string[] GetStringVariables()
        {
            return (string[])stringVariables.Clone();
        }

        public string[] GetVectorVariables()
        {
            return (string[])vectorVariables.Clone();
        }

        private void Check(GpibOperation op)
        {
            ReadOperation read = op as ReadOperation;
            if (read != null)
            {
                CheckOutputs(read.ReadStringOutput, read.PrefixStringOutput, read.PostfixStringOutput, read.ReadValuesOutput,
                    read.ReadCountOutput, read.StringTerminatedOutput, read.ReadValueOutput, read.ValueCountOutput);
            }
            QueryOperation query = op as QueryOperation;
            if (query != null)
            {
                CheckOutputs(query.ReadStringOutput, query.PrefixStringOutput, query.PostfixStringOutput, string.Empty,
                    query.ReadCountOutput, query.StringTerminatedOutput, query.ReadValueOutput, query.ValueCountOutput);
            }
            ReadStatusByteOperation stb = op as ReadStatusByteOperation;
            if (stb != null)
            {
                CheckOutput("StatusByteOutput", stb.StatusByteOutput, numericVariables, "numeric");
            }
        }

        private void CheckOutputs(string readString, string prefix, string postfix, string readValues,
            string readCount, string terminated, string readValue, string valueCount)
        {
            CheckOutput("ReadStringOutput", readString, stringVariables, "string");
            CheckOutput("PrefixStringOutput", prefix, stringVariables, "string");
            CheckOutput("PostfixStringOutput", postfix, stringVariables, "string");
            CheckOutput("ReadValuesOutput", readValues, vectorVariables, "vector");
            CheckOutput("ReadCountOutput", readCount, numericVariables, "numeric");
            CheckOutput("StringTerminatedOutput", terminated, numericVariables, "numeric");
            CheckOutput("ReadValueOutput", readValue, numericVariables, "numeric");
            CheckOutput("ValueCountOutput", valueCount, numericVariables, "numeric");
        }

        private static void CheckOutput(string field, string name, string[] declared, string kind)
        {
            if (!string.IsNullOrEmpty(name) && Array.IndexOf(declared, name) < 0)
            {
                throw new NlsException(field + ": '" + name + "' is not a declared " + kind + " variable.");
            }
        }
    }
}
