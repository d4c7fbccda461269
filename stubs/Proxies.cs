// Stand-in for the host program's field proxies (Agilent.B1500.GuiModels): each proxy keeps the
// delegates that the plug-in hands it and offers them to the field controls. A null delegate
// means the proxy does not offer that part; asking for it then reads as null and writing it
// throws NotSupportedException.
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A number that can also be held as script text, such as a variable name.
    /// </summary>
    public interface INumericProxy
    {
        IQualifiedDouble Value { get; set; }

        /// <summary>
        /// The script text, or null when the value is a plain number.
        /// </summary>
        string Script { get; set; }

        /// <summary>
        /// The name of the physical unit, or null.
        /// </summary>
        string Unit { get; }
    }

    public interface IStringProxy
    {
        string Value { get; set; }

        /// <summary>
        /// The names offered in the field's list; empty when the proxy offers none.
        /// </summary>
        string[] Enumerate();
    }

    public interface IDescriptorProxy
    {
        IDescriptor Value { get; set; }

        /// <summary>
        /// The descriptors offered in the field's list, or null.
        /// </summary>
        IDescriptorSet Enumerate();
    }

    public class NumericProxy : INumericProxy
    {
        public delegate void SetValueMethod(IQualifiedDouble value);
        public delegate IQualifiedDouble GetValueMethod();
        public delegate void SetScriptMethod(string script);
        public delegate string GetScriptMethod();
        public delegate string[] EnumeratingMethod();
        public delegate string GettingUnitMethod();

        private readonly SetValueMethod setValue;
        private readonly GetValueMethod getValue;
        private readonly SetScriptMethod setScript;
        private readonly GetScriptMethod getScript;
        private readonly GettingUnitMethod gettingUnit;

        /// <param name="enumerating">Names offered for the number; no field lists them.</param>
        public NumericProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript,
            GetScriptMethod getScript, EnumeratingMethod enumerating, GettingUnitMethod gettingUnit)
        {
            this.setValue = setValue;
            this.getValue = getValue;
            this.setScript = setScript;
            this.getScript = getScript;
            this.gettingUnit = gettingUnit;
        }

        public IQualifiedDouble Value
        {
            get { return getValue == null ? null : getValue(); }
            set { Offered(setValue)(value); }
        }

        public string Script
        {
            get { return getScript == null ? null : getScript(); }
            set { Offered(setScript)(value); }
        }

        public string Unit
        {
            get { return gettingUnit == null ? null : gettingUnit(); }
        }

        internal static T Offered<T>(T method) where T : class
        {
            if (method == null)
            {
                throw new NotSupportedException("This field does not take that entry.");
            }
            return method;
        }
    }

    /// <summary>
    /// A number that can also be stepped up and down.
    /// </summary>
    public class ExtendedNumericProxy : NumericProxy
    {
        public delegate IQualifiedDouble IncrementMethod(uint step);
        public delegate IQualifiedDouble DecrementMethod(uint step);

        private readonly IncrementMethod increment;
        private readonly DecrementMethod decrement;

        public ExtendedNumericProxy(SetValueMethod setValue, GetValueMethod getValue, IncrementMethod increment,
            DecrementMethod decrement, SetScriptMethod setScript, GetScriptMethod getScript,
            EnumeratingMethod enumerating, GettingUnitMethod gettingUnit)
            : base(setValue, getValue, setScript, getScript, enumerating, gettingUnit)
        {
            this.increment = increment;
            this.decrement = decrement;
        }

        public IQualifiedDouble Increment(uint step)
        {
            return Offered(increment)(step);
        }

        public IQualifiedDouble Decrement(uint step)
        {
            return Offered(decrement)(step);
        }
    }

    public class StringProxy : IStringProxy
    {
        public delegate void SetValueMethod(string value);
        public delegate string GetValueMethod();
        public delegate string[] EnumeratingMethod();

        private readonly SetValueMethod setValue;
        private readonly GetValueMethod getValue;
        private readonly EnumeratingMethod enumerating;

        /// <param name="setScript">Script setter; the plug-in passes none and no field uses it.</param>
        /// <param name="getScript">Script getter; the plug-in passes none and no field uses it.</param>
        public StringProxy(SetValueMethod setValue, GetValueMethod getValue, SetValueMethod setScript,
            GetValueMethod getScript, EnumeratingMethod enumerating)
        {
            this.setValue = setValue;
            this.getValue = getValue;
            this.enumerating = enumerating;
        }

        public string Value
        {
            get { return getValue == null ? null : getValue(); }
            set { NumericProxy.Offered(setValue)(value); }
        }

        public string[] Enumerate()
        {
            return enumerating == null ? new string[0] : enumerating();
        }
    }

    public class DescriptorProxy : IDescriptorProxy
    {
        public delegate void SetValueMethod(IDescriptor value);
        public delegate IDescriptor GetValueMethod();
        public delegate void SetScriptMethod(string script);
        public delegate string GetScriptMethod();
        public delegate IDescriptorSet EnumeratingMethod();

        private readonly SetValueMethod setValue;
        private readonly GetValueMethod getValue;
        private readonly EnumeratingMethod enumerating;

        /// <param name="setScript">Script setter; the plug-in passes none and no field uses it.</param>
        /// <param name="getScript">Script getter; the plug-in passes none and no field uses it.</param>
        public DescriptorProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript,
            GetScriptMethod getScript, EnumeratingMethod enumerating)
        {
            this.setValue = setValue;
            this.getValue = getValue;
            this.enumerating = enumerating;
        }

        public IDescriptor Value
        {
            get { return getValue == null ? null : getValue(); }
            set { NumericProxy.Offered(setValue)(value); }
        }

        public IDescriptorSet Enumerate()
        {
            return enumerating == null ? null : enumerating();
        }
    }
}
