namespace ObreMex.Persistence
{
    /// <summary>
    /// Base of the payloads sent by DeepSaver's error events. ErrorDescription is rebuilt by the
    /// subclass on every read.
    /// </summary>
    public abstract class StoringModelErrorEventArgs
    {
        protected abstract string MakeDescription();

        public string ErrorDescription => MakeDescription();

        /// <summary>
        ///     Message lanciato dalla eccezione in StoringModelException
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        ///     Stack trace della eccezione in StoringModelException
        /// </summary>
        public string StackTrace { get; private set; }

        /// <summary>
        ///     Crea una nuovo evento da mandare in broadcast
        /// </summary>
        /// <param name="errorMessage">Message della eccezione</param>
        /// <param name="stackTrace">Stack trace della eccezione</param>
        protected StoringModelErrorEventArgs(string errorMessage, string stackTrace)
        {
            ErrorMessage = errorMessage;
            StackTrace = stackTrace;
        }

        /// <summary>
        /// StackTrace is null for exceptions passed to ErrorManager without being thrown, such as
        /// per-value failures during loading.
        /// </summary>
        protected StoringModelErrorEventArgs(StoringModelErrorException error)
        {
            ErrorMessage = error.Message;
            StackTrace = error.StackTrace;
        }
    }
}
