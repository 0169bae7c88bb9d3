using System;

namespace ElroNo.Paging
{
    /// <summary>
    /// Names the JSON object of a paged request body that carries its paging ("bonuses"), and the
    /// envelope key the body sits under ("request"). The reply's body carries the same object with
    /// "page" and "totalPages".
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PagingConfigurationAttribute : Attribute
    {
        public string Name { get; }
        public string Container { get; }

        public PagingConfigurationAttribute(string name, string container)
        {
            Name = name;
            Container = container;
        }
    }
}
