using System;

namespace ObreMex.Persistence
{
    /// <summary>
    ///     Eccezione usata quando i dati passati dall'utente non sono valdidi e
    ///     viene impedito l'acceso o la modifica di regioni o chiavi.
    /// </summary>
    public class InvalidStoringModelSettingsException : Exception
    {
        /// <param name="message">Messaggio esplicativo dell'errore</param>
        public InvalidStoringModelSettingsException(string message) : base(message)
        {
        }

        /// <summary>
        /// DeepSaver never catches this type, so these exceptions always reach the caller of the
        /// public method.
        /// </summary>
        public InvalidStoringModelSettingsException()
        {
        }
    }
}
