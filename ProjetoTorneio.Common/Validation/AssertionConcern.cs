using System;

namespace ProjetoTattoo.Common.Validation
{
    /// <summary>
    /// Argument rules shared by the entities and repositories; each one throws an Exception that
    /// carries the given message when its rule is broken.
    /// </summary>
    public static class AssertionConcern
    {
        /// <summary>
        /// A null string counts as length 0, so it fails whenever minimum is above 0.
        /// </summary>
        public static void AssertArgumentLength(string stringValue, int minimum, int maximum, string message)
        {
            int length = (stringValue ?? string.Empty).Length;
            if (length < minimum || length > maximum)
                throw new Exception(message);
        }

        public static void AssertArgumentRange(int value, int minimum, int maximum, string message)
        {
            if (value < minimum || value > maximum)
                throw new Exception(message);
        }

        public static void AssertArgumentRange(double value, double minimum, double maximum, string message)
        {
            if (value < minimum || value > maximum)
                throw new Exception(message);
        }

        public static void AssertArgumentNotNull(object objectValue, string message)
        {
            if (objectValue == null)
                throw new Exception(message);
        }
    }
}
