/*
 * Two adapters expose one text field of a read or query operation through a StringProxy:
 * ReadTerminatedOutProxy handles StringTerminatedOutput and ReadValueOutProxy handles
 * ReadValueOutput. Each stores the operation as GpibOperation. In GetValue and SetValue it tries a
 * cast to ReadOperation, then to QueryOperation, and reads or writes the field on whichever
 * matches. Static Create overloads build an instance and pass its bound methods to StringProxy as
 * delegates, so the proxy reads and writes the operation directly and keeps no copy of the value.
 * The last delegate returns gpib.GetNumericVariables().
 */
using System;

using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Scripting.Operation;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// ReadStringTerminatedのReadを制御するProxy
    /// </summary>
    public class ReadTerminatedOutProxy
    {
        /// <summary>
        /// Typed as the common base so one field serves both constructors; the concrete type is
        /// recovered by casting in GetValue and SetValue.
        /// </summary>
        private GpibOperation operation;
        private IGpibInterface gpib;

        /// <summary>
        /// The constructor of ReadTerminatedOutProxy.
        /// </summary>
        /// <param name="argOperation">argOperation of the Operation instance.</param>
        private ReadTerminatedOutProxy(ReadOperation argOperation, IGpibInterface argGpib)
        {
            // 必須チェック
            if (argOperation == null || argGpib == null) {
                throw new ArgumentNullException();
            }

            operation = argOperation;
            gpib = argGpib;
        }

        /// <summary>
        /// This is the same as the ReadOperation overload. Separate overloads let only
        /// ReadOperation or QueryOperation reach this class, since both constructors are private
        /// and called only from Create.
        /// </summary>
        private ReadTerminatedOutProxy(QueryOperation argOperation, IGpibInterface argGpib)
        {
            // 必須チェック
            if (argOperation == null || argGpib == null) {
                throw new ArgumentNullException();
            }

            operation = argOperation;
            gpib = argGpib;
        }

        /// <summary>
        /// Example: for a QueryOperation the first cast yields null, so the second branch returns
        /// its StringTerminatedOutput. If neither cast matches, String.Empty is returned and no
        /// exception is thrown.
        /// </summary>
        private string GetValue()
        {
            ReadOperation readOperation = operation as ReadOperation;
            if (readOperation != null) {
                return readOperation.StringTerminatedOutput;

            }
            else {
                QueryOperation queryOperation = operation as QueryOperation;
                if (queryOperation != null) {
                    return queryOperation.StringTerminatedOutput;
                }
                else {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// The setter mirrors GetValue's cast order. A value for an operation of neither type is
        /// silently dropped.
        /// </summary>
        private void SetValue(string value)
        {
            ReadOperation readOperation = operation as ReadOperation;
            if (readOperation != null) {
                readOperation.StringTerminatedOutput = value;

            }
            else {
                QueryOperation queryOperation = operation as QueryOperation;
                if (queryOperation != null) {
                    queryOperation.StringTerminatedOutput = value;
                }
            }
        }

        /// <summary>
        /// Results are queried from the interface on every call rather than cached.
        /// </summary>
        private string[] EnumValue()
        {
            return gpib.GetNumericVariables();
        }

        internal static StringProxy Create(ReadOperation argOperation, IGpibInterface argGpib)
        {
            ReadTerminatedOutProxy readData = new ReadTerminatedOutProxy(argOperation, argGpib);

            // Bound instance methods tie this proxy to the single operation captured in readData.
            // The two null arguments leave those delegate slots unset.
            return new StringProxy(readData.SetValue, readData.GetValue, null, null, readData.EnumValue);
        }

        internal static StringProxy Create(QueryOperation argOperation, IGpibInterface argGpib)
        {
            ReadTerminatedOutProxy readData = new ReadTerminatedOutProxy(argOperation, argGpib);

            return new StringProxy(readData.SetValue, readData.GetValue, null, null, readData.EnumValue);
        }
    }

    /// <summary>
    /// ReadValue_Query/Read用のプロキシクラス。
    /// </summary>
    public class ReadValueOutProxy
    {
        /// <summary>
        /// Like the class above, this stores the base type and resolves ReadOperation or
        /// QueryOperation at each access.
        /// </summary>
        private GpibOperation operation;
        private IGpibInterface gpib;

        /// <summary>
        /// The constructor of ReadValueOutProxy.
        /// </summary>
        /// <param name="argOperation">argOperation of the Operation instance.</param>
        private ReadValueOutProxy(ReadOperation argOperation, IGpibInterface argGpib)
        {
            // 必須チェック
            if (argOperation == null || argGpib == null) {
                throw new ArgumentNullException();
            }

            operation = argOperation;
            gpib = argGpib;
        }

        private ReadValueOutProxy(QueryOperation argOperation, IGpibInterface argGpib)
        {
            // 必須チェック
            if (argOperation == null || argGpib == null) {
                throw new ArgumentNullException();
            }

            operation = argOperation;
            gpib = argGpib;
        }

        /// <summary>
        /// The fallback order is the same as in ReadTerminatedOutProxy. For example, a
        /// ReadOperation returns its ReadValueOutput, and an unmatched type yields String.Empty.
        /// </summary>
        private string GetValue()
        {
            ReadOperation readOperation = operation as ReadOperation;
            if (readOperation != null) {
                return readOperation.ReadValueOutput;
            }
            else {
                QueryOperation queryOperation = operation as QueryOperation;
                if ( queryOperation != null ) {
                    return queryOperation.ReadValueOutput;
                }
                else {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// A value given for an operation of neither type is ignored, matching GetValue's
        /// empty-string fallback.
        /// </summary>
        private void SetValue(string value)
        {
            ReadOperation readOperation = operation as ReadOperation;
            if (readOperation != null) {
                readOperation.ReadValueOutput = value;
                
            }
            else {
                QueryOperation queryOperation = operation as QueryOperation;
                if ( queryOperation != null ) {
                    queryOperation.ReadValueOutput = value;
                }
            }
        }

        private string[] EnumValue()
        {
            return gpib.GetNumericVariables();
        }

        internal static StringProxy Create(ReadOperation argOperation, IGpibInterface argGpib)
        {
            ReadValueOutProxy readData = new ReadValueOutProxy(argOperation, argGpib);

            return new StringProxy(readData.SetValue, readData.GetValue, null, null, readData.EnumValue);
        }

        /// <summary>
        /// Both Create overloads produce identical proxies. They differ only in which concrete
        /// operation type the caller may pass.
        /// </summary>
        internal static StringProxy Create(QueryOperation argOperation, IGpibInterface argGpib)
        {
            ReadValueOutProxy readData = new ReadValueOutProxy(argOperation, argGpib);

            return new StringProxy(readData.SetValue, readData.GetValue, null, null, readData.EnumValue);
        }
    }
}
