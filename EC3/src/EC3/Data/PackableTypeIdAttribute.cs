using System;

namespace EC3.Data
{
    /// <summary>
    /// The fixed id under which a class is packed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PackableTypeIdAttribute : Attribute
    {
        public PackableTypeIdAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }
}
