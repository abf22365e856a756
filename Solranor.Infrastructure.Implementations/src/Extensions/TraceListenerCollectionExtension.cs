/*
 * Adds two membership checks to a trace listener collection: one by listener name, and one by any
 * predicate, which the name check is built on.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace Solranor.Infrastructure.Implementations.Extensions {
    internal static class TraceListenerCollectionExtension
    {
        public static bool Contains(this TraceListenerCollection instance, String name)
        {
            return instance.Contains(listener => listener.Name == name);
        }

        /// <summary>
        /// The Cast is needed because the collection is non-generic; Any stops at the first
        /// listener that matches.
        /// </summary>
        public static bool Contains(this TraceListenerCollection instance, Func<TraceListener, bool> match)
        {
            return instance.Cast<TraceListener>().Any(match);
        }
    }
}
