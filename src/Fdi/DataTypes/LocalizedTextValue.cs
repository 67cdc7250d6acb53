/*
 * Pairs a text with a locale string and wraps that pair as a DataValue tagged
 * DataType.LocalizedText. Both members are required by the data contract yet stay publicly
 * settable after construction; the parameterless LocalizedTextValue holds null instead of an empty
 * text.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class LocalizedText : FdiDataType<LocalizedText>
    {

        [DataMember(IsRequired = true)]
        public string Text
        {
            get;
            set;
        }

        [DataMember(IsRequired = true)]
        public string Locale
        {
            get;
            set;
        }

        public LocalizedText(string text, string locale)
        {
            this.Text = text;
            this.Locale = locale;
        }

    }
    /// <summary>
    /// @param Value: Fdi.DataTypes.LocalizedText
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class LocalizedTextValue : DataValue<LocalizedText>
    {
        public LocalizedTextValue()
            : this((LocalizedText)null)
        {
        }

        public LocalizedTextValue(LocalizedText value)
            : base(value, DataType.LocalizedText)
        {
        }

    }
}
