/*
 * Holds the single switch that tells a publisher whether to publish at all.
 */
namespace Encore.DAL.Publisher.Configuration
{
    public interface IEventPublisherConfiguration
    {
        bool IsEnabled { get; }
    }
}
