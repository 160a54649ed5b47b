/*
 * Describes an event as a publisher needs it: a name, a GUID and key/value payload pairs.
 */
using System;
using System.Collections.Generic;


namespace Encore.DAL.Publisher
{
    public interface IPublishableEvent
    {
        String Name { get; }
        Guid Guid { get; }
        IEnumerable<KeyValuePair<string, string>> Serialize();
    }
}
