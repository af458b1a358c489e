/*
 * Gives the tests a new copy of a data set by writing it out and reading it back, either as XML
 * text or as binary in memory.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

internal static class RoundTrip
{
    public static T ThroughXml<T>(T set)
    {
        var serializer = new XmlSerializer(typeof(T));
        var text = new StringWriter();
        serializer.Serialize(text, set);
        return (T)serializer.Deserialize(new StringReader(text.ToString()));
    }

    public static T ThroughBinary<T>(T set)
    {
        var stream = new MemoryStream();
        new BinaryFormatter().Serialize(stream, set);
        // Deserialize reads from the current position, which writing left at the end of the
        // stream.
        stream.Position = 0;
        return (T)new BinaryFormatter().Deserialize(stream);
    }
}
