// Stand-in for the maker's framework (Encore.Logger, Encore.Utilities), which no registry serves.
using System;

namespace Encore.Logger
{
    /// <summary>
    /// Writes each error as one line on standard error.
    /// </summary>
    public static class Log
    {
        public static void LogError( string message, Type source )
        {
            LogError( message, null, source );
        }

        public static void LogError( string message, Exception exception, Type source )
        {
            Console.Error.WriteLine( "ERROR {0}: {1} {2}", source, message, exception == null ? null : exception.GetType() + ": " + exception.Message );
        }
    }
}

namespace Encore.Utilities
{
    public static class ArgumentValidator
    {
        public static void CheckForNullReference( object value, string name )
        {
            if ( value == null )
            {
                throw new ArgumentNullException( name );
            }
        }
    }
}
