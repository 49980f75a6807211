/*
 * Defines the error kinds and the exception Region raises for storage failures. DeepSaver catches
 * the exception and switches on Error to raise the matching event. The event args then copy
 * Region, Key, message and stack trace from it.
 */
using System;

namespace ObreMex.Persistence
{
    public enum IDStoringModelError
    {
        RegionCorrupted,
        ValueCorrupted,
        InsufficientPermission,
        OperationFailed
    }

    public class StoringModelErrorException : Exception
    {
        public IDStoringModelError Error { get; private set; }

        public string Region { get; set; }

        public string Key { get; set; }

        public StoringModelErrorException(IDStoringModelError error, string message) : base(message)
        {
            Error = error;
        }

        public StoringModelErrorException(IDStoringModelError error, string region, string message) : base(message)
        {
            Error = error;
            Region = region;
        }

        /// <summary>
        /// In Region, this overload is used only for ValueCorrupted errors, so Key is set only for
        /// those.
        /// </summary>
        public StoringModelErrorException(IDStoringModelError error, string region, string key, string message) :
            base(message)
        {
            Error = error;
            Region = region;
            Key = key;
        }
    }
}
