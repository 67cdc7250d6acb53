// The Fdi library's short example: a value of each shape goes over the wire as DataContract XML
// and back, then a wrong-typed Value shows the cast error.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Fdi.DataTypes;

// Each value travels with the known types its serializer needs; the range also lists DoubleValue
// because its ends are DoubleValue objects, which the reader could not build otherwise.
var values = new (DataValue Value, Type[] KnownTypes)[]
{
    (new IntValue(42), new[] { typeof(IntValue) }),
    (new EnumValue(2, new LocalizedText("Open", "en")), new[] { typeof(EnumValue) }),
    (new RangeValue<double>(new DoubleValue(-10.5), new DoubleValue(80)), new[] { typeof(RangeValue<double>), typeof(DoubleValue) }),
    (new ArrayValue<LocalizedText>(new[] { new LocalizedText("Low", "en"), new LocalizedText("High", "en") }), new[] { typeof(ArrayValue<LocalizedText>) }),
};

foreach (var (value, knownTypes) in values)
{
    // The root type is DataValue, so the XML names the concrete class, and ReadObject rebuilds
    // that subclass from the known types.
    var serializer = new DataContractSerializer(typeof(DataValue), knownTypes);
    using var stream = new MemoryStream();
    serializer.WriteObject(stream, value);
    Console.WriteLine(Encoding.UTF8.GetString(stream.ToArray()));
    // Rewinds the stream, which WriteObject left at its end; otherwise ReadObject would find
    // nothing to read.
    stream.Position = 0;
    var back = (DataValue)serializer.ReadObject(stream);
    Console.WriteLine($"read back: {back.GetType().Name} tag {back.DataType} value {Show(back.Value)}");
    Console.WriteLine();
}

try
{
    DataValue wrong = new IntValue(1);
    wrong.Value = "one";
}
catch (InvalidCastException ex)
{
    Console.WriteLine($"wrong-typed Value: {ex.Message} ({ex.InnerException?.GetType().Name})");
}

// Turns the untyped Value of each shape into readable text; any other value goes through ToString,
// and a null value prints as nothing.
static string Show(object value) => value switch
{
    EnumEntry entry => $"{entry.Index} \"{entry.Label.Text}\"",
    Range<double> range => $"{range.MinValue.Value} .. {range.MaxValue.Value}",
    FdiList<LocalizedText> list => string.Join(", ", list.Select(text => text.Text)),
    _ => value?.ToString(),
};
