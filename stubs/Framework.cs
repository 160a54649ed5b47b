// Stand-in for the maker's framework (Framework.Configuration, Framework.PubSub.V3), which no
// registry serves; the pub/sub server behind its MSMQ queue is not on these machines.
using Framework.Configuration;
using Framework.PubSub.V3.ReceivePublished;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Framework.Configuration
{
    public enum ProductType { EncoreCore }

    public enum QueueTransportType { MSMQ }

    public enum LoggingModeType { Debug }

    /// <summary>
    /// Process-wide settings that the pub/sub client reads.
    /// </summary>
    public static class RegisteredSettings
    {
        public static ProductType Product { get; set; }
        public static QueueTransportType QueueTransport { get; set; }
        public static LoggingModeType LoggingMode { get; set; }
    }
}

namespace Framework.PubSub.V3.ReceivePublished
{
    public enum SourceSystem { EncoreCore }
}

namespace Framework.PubSub.V3.Client
{
    /// <summary>
    /// Delivers each message as one line on standard output, headed by the registered transport.
    /// </summary>
    public static class PubSubClient
    {
        public static bool Publish( SourceSystem sourceSystem, string product, string eventName, Guid eventGuid, ReadOnlyCollection<KeyValuePair<string, string>> data )
        {
            // A message with no name cannot be routed.
            if ( String.IsNullOrEmpty( eventName ) )
            {
                return false;
            }

            var fields = new[] { RegisteredSettings.QueueTransport.ToString(), sourceSystem.ToString(), product, eventName, eventGuid.ToString() };
            Console.WriteLine( String.Join( " ", fields.Concat( data.Select( pair => pair.Key + "=" + pair.Value ) ) ) );
            return true;
        }
    }
}
