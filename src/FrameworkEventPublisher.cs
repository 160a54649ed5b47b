/*
 * Publishes events through the Framework pub/sub client as EncoreCore, gated by a configuration
 * flag. The public constructor reads that flag from a fixed configuration path and gets a disabled
 * default when the section is missing. Publish logs failures instead of rethrowing them.
 */
using Encore.DAL.Publisher.Configuration;
using Encore.Logger;
using Encore.Utilities;
using Framework.Configuration;
using Framework.PubSub.V3.Client;
using Framework.PubSub.V3.ReceivePublished;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;


namespace Encore.DAL.Publisher
{
    public class FrameworkEventPublisher : IEventPublisher
    {
        public FrameworkEventPublisher() : this(new DefaultConfigurationSectionFactory<FrameworkEventPublisherConfigurationSection>(DefaultConfigurationPath).Create())
        { }

        internal FrameworkEventPublisher( IEventPublisherConfiguration configuration )
        {
            ArgumentValidator.CheckForNullReference( configuration, "configuration" );

            Configuration = configuration;

            // These are static client settings, so each construction overwrites them for every
            // user of RegisteredSettings.
            RegisteredSettings.Product = ProductType.EncoreCore;
            RegisteredSettings.QueueTransport = QueueTransportType.MSMQ;
            RegisteredSettings.LoggingMode = LoggingModeType.Debug;
        }

        public IEventPublisherConfiguration Configuration { get; private set; }

        public void Publish( IPublishableEvent @event )
        {
            if ( Configuration.IsEnabled == false ) { return; }

            try
            {
                // Serialize is materialized into a list before it is wrapped read-only, and a
                // false result is logged with the event's name and GUID.
                if ( PubSubClient.Publish( SourceSystem.EncoreCore, "EncoreCore", @event.Name, @event.Guid, new ReadOnlyCollection<KeyValuePair<string, string>>(@event.Serialize().ToList()) ) == false )
                {
                    Log.LogError( String.Format( "PubSubClient Publish returned false for event name: {0} and event GUID: {1}", @event.Name, @event.Guid ), typeof( FrameworkEventPublisher ) );
                }
            }
            catch ( Exception e )
            {
                // This also catches a null event or a throwing Serialize, since both occur inside
                // the try.
                Log.LogError( "Exception thrown while tying to publish event.", e, GetType() );
            }
        }

        private const string DefaultConfigurationPath = "encore.dal.publisher/frameworkEventPublisher";
    }
}
