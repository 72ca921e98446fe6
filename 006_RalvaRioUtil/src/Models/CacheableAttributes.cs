/*
 * Declares three member-less marker attributes for fields or properties, each usable once per
 * member.
 */
using System;

namespace RalvaRio.Util.Models
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class CacheKeyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class LastUpdateFieldAttribute : Attribute { }

    /// <summary>
    /// Lacks the Attribute suffix, so it is applied as [Resettable].
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class Resettable : Attribute { }
}
