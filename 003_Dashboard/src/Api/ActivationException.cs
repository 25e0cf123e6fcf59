/*
 * Exception for activation failures; the second constructor keeps an underlying cause, whose
 * message ActivationCodePanel shows in preference.
 */
using System ;

namespace Api
{
    internal class ActivationException : Exception
	{
        // *** Explicit Public Constructors ***

		internal ActivationException( string message ) : base( message ) { }

        // ----------

        internal ActivationException( string message, Exception innerException ) : base( message, innerException ) { }
	}
}
