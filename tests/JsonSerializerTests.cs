/*
 * Checks that JsonSerializer keeps every field across three round trips: through a string, through
 * a stream with a generic type argument, and through a stream with a Type object. Each test builds
 * its object with MakeSample and compares with AssertSameFields. A last test makes sure broken
 * text raises an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorderia.Library.Common.Tools;
using Xunit;

namespace Dorderia.Library.Tests
{
    public class JsonSerializerTests
    {
        public class Sample
        {
            public string Name;
            public int Count;
            public double Ratio;
            public bool Enabled;
            public DateTime Created;
            public List<string> Tags;
        }

        private static Sample MakeSample() => new Sample
        {
            Name = "counter",
            Count = 42,
            Ratio = 0.25,
            Enabled = true,
            Created = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc),
            Tags = new List<string> { "a", "b", "c" },
        };

        private static void AssertSameFields(Sample expected, Sample actual)
        {
            Assert.Equal(expected.Name, actual.Name);
            Assert.Equal(expected.Count, actual.Count);
            Assert.Equal(expected.Ratio, actual.Ratio);
            Assert.Equal(expected.Enabled, actual.Enabled);
            Assert.Equal(expected.Created, actual.Created);
            // Assert.Equal compares the lists element by element and in order, so {a, b, c}
            // against {a, c, b} would fail.
            Assert.Equal(expected.Tags, actual.Tags);
        }

        [Fact]
        public void StringRoundTripKeepsEveryField()
        {
            var sample = MakeSample();
            var text = JsonSerializer.SerializeToString(sample);
            Assert.Contains("\"Name\":\"counter\"", text);
            AssertSameFields(sample, JsonSerializer.DeserializeFromString<Sample>(text));
        }

        [Fact]
        public void GenericStreamRoundTripKeepsEveryField()
        {
            var sample = MakeSample();
            var output = new MemoryStream();
            JsonSerializer.SerializeToStream(sample, output);
            // Writing leaves output positioned at its end, so reading uses a new stream over the
            // written bytes, which starts at position zero.
            var read = JsonSerializer.DeserializeFromStream<Sample>(new MemoryStream(output.ToArray()));
            AssertSameFields(sample, read);
        }

        [Fact]
        public void TypeStreamRoundTripKeepsEveryField()
        {
            var sample = MakeSample();
            var output = new MemoryStream();
            JsonSerializer.SerializeToStream(sample, typeof(Sample), output);
            var read = JsonSerializer.DeserializeFromStream(typeof(Sample), new MemoryStream(output.ToArray()));
            // The Type overload returns object; Assert.IsType checks the exact type and hands back
            // a typed Sample for the comparison.
            AssertSameFields(sample, Assert.IsType<Sample>(read));
        }

        [Fact]
        public void MalformedTextThrowsInsteadOfReturningAValue()
        {
            // The text ends inside a string value, and the test expects the Newtonsoft.Json reader
            // exception to reach the caller.
            Assert.Throws<Newtonsoft.Json.JsonReaderException>(() => JsonSerializer.DeserializeFromString<Sample>("{\"Name\": \"counter"));
        }
    }
}
