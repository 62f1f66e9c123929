/*
 * Four internal exception types, each with only a parameterless constructor and no message or data
 * of its own. Code within the assembly can tell these failures apart only by the type it catches.
 */
namespace be.cyladex.nbtbase.albenor.exceptions
{
    using System;

    internal class InvalidCharacterException : Exception
    {
        #region Constructors and Destructors

        public InvalidCharacterException()
        {
        }

        #endregion
    }

    internal class InvalidDelimiterDataException : Exception
    {
        #region Constructors and Destructors

        public InvalidDelimiterDataException()
        {
        }

        #endregion
    }

    internal class InvalidFeedBackCodeData : Exception
    {
        #region Constructors and Destructors

        public InvalidFeedBackCodeData()
        {
        }

        #endregion
    }

    internal class InvalidTranslationDataException : Exception
    {
        #region Constructors and Destructors

        public InvalidTranslationDataException()
        {
        }

        #endregion
    }
}
