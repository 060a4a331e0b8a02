using System;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// Marks an enum member as withdrawn: the value stays for rows already stored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DeleteAttribute : Attribute
    {
    }
}

namespace CA.OperationDescription
{
    using Caldabex.LMS.Common.Enums;

    /// <summary>
    /// The module, title and menu path of an access operation (the Operation enum).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class OperationDescriptionAttribute : Attribute
    {
        public OperationDescriptionAttribute(Modules module, string title, string path = null)
        {
            Module = module;
            Title = title;
            Path = path;
        }

        public Modules Module { get; }
        public string Title { get; }
        public string Path { get; }
    }
}
