/*
 * Exposes one required boolean attribute, enabled, from a configuration section as the IsEnabled
 * flag that the publisher checks.
 */
using System.Configuration;

namespace Encore.DAL.Publisher.Configuration
{
    internal class FrameworkEventPublisherConfigurationSection : ConfigurationSection, IEventPublisherConfiguration
    {
        public FrameworkEventPublisherConfigurationSection()
        {
            // Registering the property here is what lets the base class parse enabled and index
            // it.
            _properties.Add( EnabledConfigurationProperty );
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get { return _properties; }
        }

        public bool IsEnabled
        {
            get { return ( bool )this[EnabledConfigurationProperty.Name]; }
        }

        private ConfigurationPropertyCollection _properties = new ConfigurationPropertyCollection();
        /// <summary>
        /// A section found in configuration without enabled fails to load, while a
        /// default-constructed section reads false.
        /// </summary>
        private static readonly ConfigurationProperty EnabledConfigurationProperty = new ConfigurationProperty( "enabled", typeof( bool ), false, ConfigurationPropertyOptions.IsRequired );
    }
}
