// Stand-ins for small pieces of the host program that the plug-in builds on: its message
// exception (Agilent.B1500.Nls), its reference holder (Agilent.B1500.InterOpModels) and its
// statement change report (Agilent.B1500.Scripting.Operation).
using System;

namespace Agilent.B1500.Nls
{
    /// <summary>
    /// An error whose message is shown to the user.
    /// </summary>
    public class NlsException : Exception
    {
        public NlsException(string message)
            : base(message)
        {
        }

        public NlsException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}

namespace Agilent.B1500.InterOpModels
{
    /// <summary>
    /// Keeps a reference to one target object for as long as the holder lives.
    /// </summary>
    public class SingleAutoRefHolder
    {
        private readonly object target;

        public SingleAutoRefHolder(object target)
        {
            this.target = target;
        }
    }
}

namespace Agilent.B1500.Scripting.Operation
{
    /// <summary>
    /// Reports that the statement being edited has changed.
    /// </summary>
    public interface IStatementChangeReporter
    {
        event EventHandler StatementChanged;
    }
}
