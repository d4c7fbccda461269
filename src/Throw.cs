using System;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Checker of null or other invalid values.
    /// </summary>
    class Throw
    {
        /// <summary>
        /// Checks if null contained in the specified object.
        /// </summary>
        /// <param name="x">
        /// The Object to be checked.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="x"/> is null.
        /// </exception>
        public static void ForNull(object x)
        {
            // Shared helper for argument checks; the exception carries no parameter name.
            if (x == null)
            {
                throw new ArgumentNullException();
            }
        }
        /// <summary>
        /// Checks if null contained in the specified object array.
        /// </summary>
        /// <param name="args">
        /// The Object array to be checked.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="args"/> itself or any element of the args is null.
        /// </exception>
        public static void ForNullArgs(params object[] args)
        {
            // The params array itself is checked first, so a call that passes a null array throws
            // instead of failing in the loop.
            ForNull(args);
            foreach (object x in args)
            {
                if (x == null)
                {
                    throw new ArgumentNullException();
                }
            }
        }
    }
}
