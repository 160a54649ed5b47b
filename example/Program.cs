using System;
using System.Collections.Generic;
using System.Linq;

namespace Encore.DAL.Publisher.Example
{
    /// <summary>
    /// An event named by the caller whose pairs are given as "key=value" strings.
    /// </summary>
    public class ExampleEvent : IPublishableEvent
    {
        public ExampleEvent( string name, IEnumerable<string> pairs )
        {
            Name = name;
            Pairs = pairs;
        }

        public String Name { get; private set; }

        public Guid Guid { get; } = Guid.NewGuid();

        public IEnumerable<KeyValuePair<string, string>> Serialize()
        {
            return Pairs.Select( pair => pair.Split( '=', 2 ) ).Select( parts => new KeyValuePair<string, string>( parts[0], parts[1] ) );
        }

        private IEnumerable<string> Pairs { get; set; }
    }

    /// <summary>
    /// Plays the host: publishes one event, its name first, then its key=value pairs.
    /// </summary>
    public static class Program
    {
        public static void Main( string[] args )
        {
            new FrameworkEventPublisher().Publish( new ExampleEvent( args.FirstOrDefault(), args.Skip( 1 ) ) );
        }
    }
}
