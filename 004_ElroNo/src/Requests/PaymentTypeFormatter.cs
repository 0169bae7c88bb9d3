/*
 * Converts PaymentType values to one-letter codes for JSON output. EnumConverter creates a new
 * instance of its formatter type for each check and each write, then serializes whatever string
 * the formatter returns; reading back throws NotSupportedException.
 */
using System;
using Newtonsoft.Json;

namespace ElroNo.Requests
{
    class PaymentTypeFormatter<TEnumType> : EnumFormatter
    {
        public string Format( object value )
        {
            if( value is PaymentType )
                return((PaymentType)value == PaymentType.WITHDRAWAL ? "W" : "D");

            // A value that is not a PaymentType falls back to ToString, and null yields null.
            return(value?.ToString());
        }

        public bool Supports( Type objectType )
        {
            return(objectType == typeof(TEnumType));
        }
    }

    class EnumConverter<T> : JsonConverter where T : EnumFormatter
    {
        public override bool CanConvert( Type objectType )
        {
            var instance = Activator.CreateInstance(typeof(T));

            return(((T)instance).Supports(objectType));
        }

        public override object ReadJson( JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer )
        {
            throw new NotSupportedException();
        }

        public override void WriteJson( JsonWriter writer, object value, JsonSerializer serializer )
        {
            var formatter = (T)Activator.CreateInstance(typeof(T));

            serializer.Serialize(writer, formatter.Format(value));
        }
    }
}
