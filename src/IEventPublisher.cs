/*
 * Defines the contract for publishing an event, with the configuration deciding whether publishing
 * happens.
 */
using Encore.DAL.Publisher.Configuration;


namespace Encore.DAL.Publisher
{
    public interface IEventPublisher
    {
        IEventPublisherConfiguration Configuration { get; }
        void Publish( IPublishableEvent @event );
    }
}
