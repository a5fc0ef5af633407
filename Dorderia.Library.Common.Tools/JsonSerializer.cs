using System;
using System.Linq;
using Newtonsoft.Json;
using System.IO;

namespace Dorderia.Library.Common.Tools
{
    /// <summary>
    /// Facade class to Json serialization.
    /// </summary>
    public static class JsonSerializer
    {
        /// <summary>
        /// Deserializes into an instance of type <typeparamref name="T"/> from the given <paramref name="stream"/>.
        /// </summary>
        public static T DeserializeFromStream<T>(Stream stream)
        {
            // Disposing the reader also closes the caller's stream, so the stream cannot be reused
            // after this call. Reading starts at the stream's current position.
            using (var sr = new StreamReader(stream))
            {
                using (var jreader = new JsonTextReader(sr))
                {
                    // A new serializer with default settings is built on every call, so no
                    // converters or settings carry over between calls.
                    var jsonSerializer = new Newtonsoft.Json.JsonSerializer();
                    return jsonSerializer.Deserialize<T>(jreader);
                }
            }
        }
        public static T DeserializeFromString<T>(string text)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(text);
        }
        public static Object DeserializeFromStream(Type type, Stream stream)
        {
            // As above, this also closes the caller's stream.
            using (var sr = new StreamReader(stream))
            {
                using (var jreader = new JsonTextReader(sr))
                {
                    var jsonSerializer = new Newtonsoft.Json.JsonSerializer();
                    return jsonSerializer.Deserialize(jreader, type);
                }
            }
        }
        /// <summary>
        /// Serializes the given <paramref name="data"/> into the given output <paramref name="stream"/>.
        /// </summary>
        public static void SerializeToStream<T>(T data, Stream stream)
        {
            // Disposing the writer flushes the JSON into the stream and then closes it, so the
            // stream must be writable and is closed on return.
            using (var sw = new StreamWriter(stream))
            {
                using (var jwriter = new JsonTextWriter(sw))
                {
                    var jsonSerializer = new Newtonsoft.Json.JsonSerializer();
                    jsonSerializer.Serialize(jwriter, data);
                }
            }
        }
        /// <summary>
        /// Serializes the given <paramref name="data"/> of the given <paramref name="type"/> into the given output <paramref name="stream"/>.
        /// </summary>
        public static void SerializeToStream(object data, Type type, Stream stream)
        {
            // As above, this flushes and then closes the caller's stream.
            using (var sw = new StreamWriter(stream))
            {
                using (var jwriter = new JsonTextWriter(sw))
                {
                    var jsonSerializer = new Newtonsoft.Json.JsonSerializer();
                    jsonSerializer.Serialize(jwriter, data,type);
                }
            }
        }
        public static String SerializeToString<T>(T target)
        {
            return JsonConvert.SerializeObject(target);
        }
    }
}
