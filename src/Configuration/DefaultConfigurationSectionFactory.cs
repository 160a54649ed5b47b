/*
 * Reads a configuration section of type TConfigurationSection from the application configuration
 * at a path fixed in the constructor, falling back to a new default instance when none is found.
 */
using System;
using System.Configuration;

namespace Encore.DAL.Publisher.Configuration
{
    internal class DefaultConfigurationSectionFactory<TConfigurationSection> where TConfigurationSection : ConfigurationSection, new()
    {
        public DefaultConfigurationSectionFactory( string path )
        {
            if ( path == null )
            {
                throw new ArgumentNullException( "path" );
            }

            Path = path;
        }

        public TConfigurationSection Create()
        {
            var publisherConfigurationSection = ConfigurationManager.GetSection( Path ) as TConfigurationSection;
            // Null here means either no section exists at Path or the section there is of another
            // type; both cases get defaults.
            if ( publisherConfigurationSection == null )
            {
                publisherConfigurationSection = new TConfigurationSection();
            }

            return publisherConfigurationSection;
        }

        private string Path { get; set; }
    }
}
