using System.Collections;

using Agilent.B1500.DataModels;
using ServiceInterface = Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
    #region TerminatorDescriptor
    /// <summary>
    /// Descriptor used as Terminator.
    /// </summary>
    public class TerminatorDescriptor : Descriptor
    {
        /// <summary>
        /// Terminator type in this descriptor.
        /// </summary>
        private ServiceInterface.TerminatorType type;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="argName">
        /// Descriptor name.
        /// </param>
        /// <param name="argType">
        /// Terminator type of this descriptor.
        /// </param>
        public TerminatorDescriptor(string argName, ServiceInterface.TerminatorType argType)
            : base(argName)
        {
            // The type is fixed at construction; the descriptor name is only the label shown for
            // it.
            type = argType;
        }
        /// <summary>
        /// Gets the terminator type of this descriptor.
        /// </summary>
        public ServiceInterface.TerminatorType Type
        {
            get
            {
                return type;
            }
        }
    }
    #endregion // TerminatorDescriptor

    #region TerminatorDescriptorSet
    /// <summary>
    /// Set of TerminatorDescriptors.
    /// </summary>
    public class TerminatorDescriptorSet : IDescriptorSet, System.ICloneable, IEnumerable
    {
        #region Constructors
        //********************************
        // Constructor / Destructor
        //********************************
        /// <summary>
        /// Constructor.
        /// </summary>
        public TerminatorDescriptorSet()
        {
            // Each terminator type appears exactly once, which lets Find by type return the single
            // match; the array order is the order shown in the editor.
            var descriptors = new TerminatorDescriptor[] {
                new TerminatorDescriptor(LABEL_NONE, ServiceInterface.TerminatorType.NONE),
				new TerminatorDescriptor(LABEL_EOI, ServiceInterface.TerminatorType.EOI),
				new TerminatorDescriptor(LABEL_LF, ServiceInterface.TerminatorType.LF),
				new TerminatorDescriptor(LABEL_CRLF, ServiceInterface.TerminatorType.CRLF),
				new TerminatorDescriptor(LABEL_LF_AND_EOI, ServiceInterface.TerminatorType.LF_EOI),
				new TerminatorDescriptor(LABEL_CRLF_AND_EOI, ServiceInterface.TerminatorType.CRLF_EOI) };
            items = new ArrayList();
            foreach (TerminatorDescriptor descriptor in descriptors)
            {
                items.Add(descriptor);
            }
        }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="org">
        /// The source object to copy.
        /// </param>
        protected TerminatorDescriptorSet(TerminatorDescriptorSet org)
        {
            // Shallow copy: the clone gets its own list but shares the descriptor instances, so
            // lookups by instance work across a set and its clones.
            items = new ArrayList(org.items);
        }
        #endregion Constructors

        #region Methods
        //------------------------------------
        // Methods
        //------------------------------------
        /// <summary>
        /// Finds TerminatorDescriptor by terminator type.
        /// </summary>
        /// <param name="type">
        /// Terminator type of the descriptor to find.
        /// </param>
        /// <returns>
        /// Found TerminatorDescriptor object.
        /// </returns>
        public TerminatorDescriptor Find(ServiceInterface.TerminatorType type)
        {
            // Returns the first descriptor with the given type, or null when no descriptor in the
            // set has that type.
            foreach (TerminatorDescriptor item in items)
            {
                if (item.Type == type)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Finds TerminatorDescriptor by descriptor object.
        /// Only exact same object instance can be found.
        /// </summary>
        /// <param name="descriptor">
        /// The descriptor object to find.
        /// </param>
        /// <returns>
        /// Found TerminatorDescriptor object.
        /// </returns>
        public TerminatorDescriptor Find(TerminatorDescriptor descriptor)
        {
            // ArrayList.IndexOf uses Equals, so a different descriptor with the same name and type
            // is found only if Descriptor overrides equality.
            var result = items.IndexOf(descriptor);
            if (result < 0)
            {
                return null;
            }
            return items[result] as TerminatorDescriptor;
        }

        #endregion Methods

        #region IDescriptorSet members
        //************************************
        // IDescriptorSet members
        //************************************
        /// <summary>
        /// Returns specified descriptor.
        /// </summary>
        /// <param name="index">index of descriptor.</param>
        /// <returns>
        /// IDescriptor.
        /// </returns>
        public IDescriptor this[int index]
        {
            get
            {
                // An index outside 0 to Count - 1 makes ArrayList throw
                // ArgumentOutOfRangeException.
                return items[index] as IDescriptor;
            }
        }
        /// <summary>
        /// Returns number of descriptors in this DescriptorSet.
        /// </summary>
        public int Count
        {
            get
            {
                return items.Count;
            }
        }
        /// <summary>
        /// Indicates whether it contains specified descriptor or not.
        /// </summary>
        /// <param name="value">the value to be tested.</param>
        /// <returns>
        /// True if it contains.
        /// </returns>
        public bool Contains(IDescriptor value)
        {
            return items.Contains(value);
        }
        /// <summary>
        /// Finds index of a descriptor.
        /// </summary>
        /// <param name="value">the value to be found.</param>
        /// <returns>
        /// index of the found descriptor.
        /// </returns>
        public int IndexOf(IDescriptor value)
        {
            return items.IndexOf(value);
        }
        /// <summary>
        /// Converts to array.
        /// </summary>
        /// <returns>
        /// array of IDescriptor.
        /// </returns>
        public IDescriptor[] ToArray()
        {
            // A new array is built on each call, so changing it does not change the set.
            var ret = new IDescriptor[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                ret[i] = items[i] as IDescriptor;
            }
            return ret;
        }
        #endregion IDescriptorSet members

        #region ICloneable/IEnumerable members
        //****************************************
        // ICloneable / IEnumerable members
        //***************************************
        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object of this object.</returns>
        public object Clone()
        {
            // The copy constructor is protected, so Clone is how outside code copies a set.
            return new TerminatorDescriptorSet(this);
        }
        /// <summary>
        /// Returns an enumerator.
        /// </summary>
        /// <returns>IEnumerator.</returns>
        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
        #endregion ICloneable/IEnumerable members

        #region Private Members
        //********************************
        // Private Members
        //********************************
        /// <summary>
        /// An item to show "NONE".
        /// </summary>
        private const string LABEL_NONE = "NONE";
        /// <summary>
        /// An item to show "EOI".
        /// </summary>
		private const string LABEL_EOI = "EOI";
        /// <summary>
        /// An item to show "LF".
        /// </summary>
        private const string LABEL_LF = "LF";
        /// <summary>
        /// An item to show "CR/LF".
        /// </summary>
        private const string LABEL_CRLF = "CR/LF";
        /// <summary>
        /// An item to show "LF+EOI".
        /// </summary>
        private const string LABEL_LF_AND_EOI = "LF+EOI";
        /// <summary>
        /// An item to show "CR/LF+EOI".
        /// </summary>
        private const string LABEL_CRLF_AND_EOI = "CR/LF+EOI";
        /// <summary>
        /// Member to have items.
        /// </summary>
        private ArrayList items;
        #endregion Private Members
    }
    #endregion // TerminatorDescriptorSet
}
