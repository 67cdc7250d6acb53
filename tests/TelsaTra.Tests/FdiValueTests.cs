/*
 * Tests the typed DataValue classes of Fdi.DataTypes: the DataType tag each class reports, the
 * untyped Value exposed through the base class, the cast error on a wrongly typed assignment, and
 * DataContract round trips. RoundTrip serializes with DataValue as the root and with T and any
 * nested types as known types, so the reader has to rebuild the exact subclass.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Fdi.DataTypes;
using Xunit;

namespace TelsaTra.Tests
{
    public class FdiValueTests
    {
        [Fact]
        public void TypedValuesCarryTheirTagAndReadThroughTheUntypedValue()
        {
            var label = new LocalizedText("Open", "en");
            var range = new RangeValue<int>(new IntValue(1), new IntValue(9));
            var array = new ArrayValue<LocalizedText>(new[] { label });

            // Each class must report a fixed tag, and reading through a DataValue reference must
            // give the same value; for enum, range and array that value is the wrapping EnumEntry,
            // Range<int> or FdiList object.
            Assert.Equal(DataType.Int, new IntValue(5).DataType);
            Assert.Equal(5, ((DataValue)new IntValue(5)).Value);
            Assert.Equal(DataType.String, new StringValue("x").DataType);
            Assert.Equal("x", ((DataValue)new StringValue("x")).Value);
            Assert.Equal(DataType.Enumerator, new EnumValue(2, label).DataType);
            Assert.Same(label, ((EnumEntry)((DataValue)new EnumValue(2, label)).Value).Label);
            Assert.Equal(DataType.Range, range.DataType);
            Assert.Equal(9, ((Range<int>)((DataValue)range).Value).MaxValue.Value);
            Assert.Equal(DataType.Array, array.DataType);
            Assert.Same(label, Assert.Single((FdiList<LocalizedText>)((DataValue)array).Value));
            Assert.Equal(DataType.AccessRights, new AccessRightsValue().DataType);
            Assert.Equal(DataType.Null, new NullValue().DataType);
        }

        [Fact]
        public void SettingTheUntypedValueSetsTheTypedValueAndRejectsAnotherType()
        {
            DataValue value = new IntValue(1);
            value.Value = 7;
            Assert.Equal(7, ((IntValue)value).Value);

            // Assigning a string to an IntValue must fail with an outer InvalidCastException that
            // carries this message and the inner cast error, and the earlier 7 must stay in place.
            var error = Assert.Throws<InvalidCastException>(() => value.Value = "seven");
            Assert.Equal("Setting of property Value failed.", error.Message);
            Assert.IsType<InvalidCastException>(error.InnerException);
            Assert.Equal(7, ((IntValue)value).Value);
        }

        [Fact]
        public void ValuesReadBackFromTheWireAsTheSameClassTagAndValue()
        {
            // ulong.MaxValue checks that the largest unsigned value survives the XML text form
            // unchanged.
            var scalar = RoundTrip(new ULongValue(ulong.MaxValue));
            Assert.Equal(DataType.ULong, scalar.DataType);
            Assert.Equal(ulong.MaxValue, scalar.Value);

            var entry = RoundTrip(new EnumValue(3, new LocalizedText("Closed", "en"))).Value;
            Assert.Equal(3, entry.Index);
            Assert.Equal("Closed", entry.Label.Text);
            Assert.Equal("en", entry.Label.Locale);

            // DoubleValue is passed as an extra known type because the range's ends are
            // DoubleValue objects; the IsType check confirms they come back as that class.
            var range = RoundTrip(new RangeValue<double>(new DoubleValue(-1.5), new DoubleValue(2.5)), typeof(DoubleValue));
            Assert.Equal(DataType.Range, range.DataType);
            Assert.IsType<DoubleValue>(range.Value.MinValue);
            Assert.Equal(-1.5, range.Value.MinValue.Value);
            Assert.Equal(2.5, range.Value.MaxValue.Value);

            var array = RoundTrip(new ArrayValue<LocalizedText>(new[] { new LocalizedText("a", "en"), new LocalizedText("b", "de") }));
            Assert.Equal(DataType.Array, array.DataType);
            Assert.Equal(new[] { "a", "b" }, array.Value.ConvertAll(text => text.Text));
        }

        /// <summary>
        /// Assert.IsType fails on a subclass too, so the object read back must be exactly T, even
        /// though the serializer's root type stays DataValue.
        /// </summary>
        private static T RoundTrip<T>(T value, params Type[] innerTypes) where T : DataValue
        {
            var serializer = new DataContractSerializer(typeof(DataValue), new[] { typeof(T) }.Concat(innerTypes));
            using var stream = new MemoryStream();
            serializer.WriteObject(stream, value);
            stream.Position = 0;
            return Assert.IsType<T>(serializer.ReadObject(stream));
        }
    }
}
