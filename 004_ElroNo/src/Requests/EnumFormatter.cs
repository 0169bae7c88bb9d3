using System;

namespace ElroNo.Requests
{
    /// <summary>
    /// Turns an enum value into the text the service expects, for the types it supports.
    /// </summary>
    interface EnumFormatter
    {
        string Format(object value);
        bool Supports(Type objectType);
    }
}
