/*
 * Nests a Description attribute that attaches one text to each enum field, read back through the
 * GetAttribute extension.
 */
using System;

namespace RalvaRio.Util.CustomAttributes
{
    public class EnumAttributes
    {
        public enum AttributeTypes
        {
            Description
        };

        /// <summary>
        /// AllowMultiple is false, so a field can carry at most one description.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
        public class DescriptionAttribute : Attribute
        {
            private readonly string description;
            public string Description => description;

            public DescriptionAttribute(string description)
            {
                this.description = description;
            }
        }
    }
}
