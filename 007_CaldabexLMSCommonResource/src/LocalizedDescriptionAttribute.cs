using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace Caldabex.LMS.Common.Resource
{
    /// <summary>
    /// A Description whose text is the value of a key in one of the resource classes
    /// (WebResource, ServiceResource, ModelResource ...). A key the resource lacks yields the key itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private readonly string _key;
        private readonly Type _resourceType;

        public LocalizedDescriptionAttribute(string key, Type resourceType)
        {
            _key = key;
            _resourceType = resourceType;
        }

        public override string Description
        {
            get
            {
                var manager = (ResourceManager)_resourceType
                    .GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                    ?.GetValue(null);
                return manager?.GetString(_key) ?? _key;
            }
        }
    }

    /// <summary>
    /// The display name of a module (the Modules enum).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ModuleDescriptionAttribute : DescriptionAttribute
    {
        public ModuleDescriptionAttribute(string description) : base(description)
        {
        }
    }
}
