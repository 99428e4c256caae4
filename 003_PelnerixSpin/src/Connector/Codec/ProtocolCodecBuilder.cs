/*
 * Builds a ProtocolCodec by reflecting over the given protocol classes and every public type
 * nested in them, at any depth. A type contributes only if it has a public static DefaultInstance
 * property and a public static ParseFrom(ByteString) method. Its uuids come from the default
 * instance, and its ParseFrom becomes the parser delegate. The results fill two maps, uuid to
 * parser and type to uuid, and both are passed to the ProtocolCodec constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Codec
{
    internal class ProtocolCodecBuilder
    {
        /// <summary>
        /// Compares uuids by their bits, so separate instances with the same value find the same
        /// parsers entry; equal uuids always sum to the same hash.
        /// </summary>
        private class UuidComparer : IEqualityComparer<CommonMessages.Uuid>
        {
            public bool Equals(CommonMessages.Uuid p1, CommonMessages.Uuid p2)
            {
                return p1.LowBits == p2.LowBits && p1.HighBits == p2.HighBits;
            }

            public int GetHashCode(CommonMessages.Uuid p)
            {
                return (int) (p.LowBits + p.HighBits);
            }
        }

        private readonly IEnumerable<Type> protocolClasses;

        public ProtocolCodecBuilder(IEnumerable<Type> protocolClasses)
        {
            this.protocolClasses = protocolClasses;
        }

        public ProtocolCodec Build()
        {
            // The query is deferred and runs in the foreach below. A type missing either member
            // yields an empty sequence and drops out of the cross product.
            var parserTypes = from topType in protocolClasses
                from type in NestedMessageTypes(topType)
                from uuid in Uuids(type)
                from parser in ParserDelegate(type)
                select new
                {
                    Parser = parser,
                    Type = type,
                    Uuid = uuid
                };

            var parsers = new Dictionary<CommonMessages.Uuid, ProtocolCodec.Parser>(new UuidComparer());
            var uuids2 = new Dictionary<Type, CommonMessages.Uuid>();
            // Dictionary.Add throws on a repeated key, so Build fails if two types share a uuid or
            // if one type yields more than one uuid.
            foreach (var parserType in parserTypes)
            {
                parsers.Add(parserType.Uuid, parserType.Parser);
                uuids2.Add(parserType.Type, parserType.Uuid);
            }

            return new ProtocolCodec(parsers, uuids2);
        }

        private static IEnumerable<CommonMessages.Uuid> Uuids(Type type)
        {
            var defaultInstanceProperty = type.GetProperty("DefaultInstance", BindingFlags.Public | BindingFlags.Static);
            if (defaultInstanceProperty == null)
                return Enumerable.Empty<CommonMessages.Uuid>();

            var prototype = (IMessageLite) defaultInstanceProperty.GetValue(null, null);
            return Protobuf.UuidOf(prototype);
        }

        private static IEnumerable<ProtocolCodec.Parser> ParserDelegate(Type type)
        {
            var parseFromMethod = type.GetMethod("ParseFrom",
                BindingFlags.Public | BindingFlags.Static,
                null, new[] {typeof (ByteString)},
                null);

            if (parseFromMethod == null)
                return Enumerable.Empty<ProtocolCodec.Parser>();

            return new[]
            {
                (ProtocolCodec.Parser) Delegate.CreateDelegate(typeof (ProtocolCodec.Parser), parseFromMethod)
            };
        }

        private static IEnumerable<Type> NestedMessageTypes(Type source)
        {
            var types = new List<Type>();
            types.Add(source);

            // The source comes first, followed by the list built for each public nested type,
            // which gives a depth-first order.
            return types.Concat(source.GetNestedTypes().SelectMany(NestedMessageTypes));
        }
    }
}
