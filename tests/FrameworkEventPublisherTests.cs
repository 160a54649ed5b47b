using Encore.DAL.Publisher.Configuration;
using Encore.DAL.Publisher.Example;
using System;
using System.IO;
using Xunit;

namespace Encore.DAL.Publisher.Tests
{
    /// <summary>
    /// Publishes as a host does; the config file switches publishing on, and the stand-ins write
    /// published messages to standard output and logged errors to standard error.
    /// </summary>
    public class FrameworkEventPublisherTests
    {
        [Fact]
        public void SwitchedOnSendsNameGuidAndEveryPair()
        {
            var @event = new ExampleEvent( "OrderPlaced", new[] { "orderId=42", "total=9.99" } );

            var ( output, error ) = Capture( () => new FrameworkEventPublisher().Publish( @event ) );

            // The expected fields follow PubSubClient's join order: transport, source system,
            // product, event name, Guid, then each pair as key=value.
            Assert.Equal( "MSMQ EncoreCore EncoreCore OrderPlaced " + @event.Guid + " orderId=42 total=9.99" + Environment.NewLine, output );
            Assert.Empty( error );
        }

        [Fact]
        public void SwitchedOffWhenNoSectionIsConfigured()
        {
            var configuration = new DefaultConfigurationSectionFactory<FrameworkEventPublisherConfigurationSection>( "encore.dal.publisher/absent" ).Create();
            var publisher = new FrameworkEventPublisher( configuration );

            var ( output, error ) = Capture( () =>
            {
                publisher.Publish( new ExampleEvent( "OrderPlaced", new[] { "orderId=42" } ) );
                // Even a null event must produce no logged error while publishing is off.
                publisher.Publish( null );
            } );

            Assert.Empty( output + error );
        }

        [Fact]
        public void RefusedOrFailedPublishIsLoggedNotThrown()
        {
            var publisher = new FrameworkEventPublisher();

            var ( output, error ) = Capture( () =>
            {
                // PubSubClient refuses an empty name, so the logged message shows two spaces where
                // the name would be.
                publisher.Publish( new ExampleEvent( "", new[] { "orderId=42" } ) );
                // A null event must be logged as an exception rather than escape the test.
                publisher.Publish( null );
            } );

            Assert.Empty( output );
            Assert.Contains( "PubSubClient Publish returned false for event name:  and event GUID:", error );
            Assert.Contains( "Exception thrown while tying to publish event.", error );
        }

        /// <summary>
        /// Returns the output and error text, in that order.
        /// </summary>
        private static ( string, string ) Capture( Action action )
        {
            var output = new StringWriter();
            var error = new StringWriter();
            Console.SetOut( output );
            Console.SetError( error );
            action();
            return ( output.ToString(), error.ToString() );
        }
    }
}
