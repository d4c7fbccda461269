// Stand-in for the host program's data models (Agilent.B1500.DataModels): qualified numbers as
// the fields show them, physical units and descriptors. Only the members that the plug-in calls
// are here.
using System;
using System.Globalization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A number with the way it is shown; ToString gives that text.
    /// </summary>
    public interface IQualifiedDouble
    {
        double Value { get; }
    }

    /// <summary>
    /// Whether a value is valid; this stand-in holds no state.
    /// </summary>
    public class ValidityQualifier
    {
    }

    public enum PhysicalUnit
    {
        Time
    }

    /// <summary>
    /// A number shown at its resolution: 2.5 at 0.001 as 2.5, 1.2344 at 0.001 as 1.234.
    /// </summary>
    public class QualifiedDouble : IQualifiedDouble
    {
        private readonly double value;
        private readonly double resolution;

        public QualifiedDouble(double value, int digits, double resolution, ValidityQualifier validity)
        {
            this.value = value;
            this.resolution = resolution;
        }

        public double Value { get { return value; } }

        public override string ToString()
        {
            int decimals = resolution > 0 ? Math.Max(0, (int)Math.Ceiling(-Math.Log10(resolution) - 1e-9)) : 15;
            return Math.Round(value, Math.Min(decimals, 15)).ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A whole number.
    /// </summary>
    public class IntegralQualifiedDouble : QualifiedDouble
    {
        public IntegralQualifiedDouble(int value)
            : base(value, 0, 1, new ValidityQualifier())
        {
        }
    }

    /// <summary>
    /// A number shown with every digit it holds, so that its text parses back to the same value.
    /// </summary>
    public class FullScaleQualifiedDouble : IQualifiedDouble
    {
        private readonly double value;

        public FullScaleQualifiedDouble(double value)
        {
            this.value = value;
        }

        public double Value { get { return value; } }

        public override string ToString()
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A number shown by a name instead of its digits, such as NONE for a timeout of 0.
    /// </summary>
    public class QualifiedDoubleWithAlias : IQualifiedDouble
    {
        private readonly double value;
        private readonly string alias;

        public QualifiedDoubleWithAlias(double value, string alias)
        {
            this.value = value;
            this.alias = alias;
        }

        public double Value { get { return value; } }

        public override string ToString()
        {
            return alias;
        }
    }

    /// <summary>
    /// One choice of a list of named choices.
    /// </summary>
    public interface IDescriptor
    {
    }

    /// <summary>
    /// A named choice; a list shows its name.
    /// </summary>
    public class Descriptor : IDescriptor
    {
        private readonly string name;

        public Descriptor(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// The choices of a descriptor field, in the order shown.
    /// </summary>
    public interface IDescriptorSet
    {
        IDescriptor this[int index] { get; }

        int Count { get; }

        bool Contains(IDescriptor value);

        int IndexOf(IDescriptor value);

        IDescriptor[] ToArray();
    }
}
