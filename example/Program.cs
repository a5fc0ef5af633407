/*
 * Demonstrates the library end to end. A Counter goes to JSON text and back, then to a file in the
 * temporary folder and back, and finally texts from both localization resource classes are
 * printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorderia.Library.Common.Tools;
using Dorderia.Library.Localization.WPFControls;
using Dorderia.Library.Localization.WPFSyntaxHighlighter;

namespace Dorderia.Library.Example
{
    public class Counter
    {
        public string Name;
        public int Value;
        public List<string> Tags;
    }

    public static class Program
    {
        public static void Main()
        {
            var counter = new Counter { Name = "Processor Time", Value = 42, Tags = new List<string> { "cpu", "total" } };

            var text = JsonSerializer.SerializeToString(counter);
            Console.WriteLine("JSON: " + text);
            var fromText = JsonSerializer.DeserializeFromString<Counter>(text);
            Console.WriteLine($"Read back from the text: {fromText.Name} = {fromText.Value} [{string.Join(", ", fromText.Tags)}]");

            // The file name is fixed, so each run overwrites the file left by the previous run.
            var path = Path.Combine(Path.GetTempPath(), "dorderia-example.json");
            JsonSerializer.SerializeToStream(counter, File.Create(path));
            var fromFile = JsonSerializer.DeserializeFromStream<Counter>(File.OpenRead(path));
            Console.WriteLine($"Read back from {path}: Name = {fromFile.Name}");

            Console.WriteLine($"WPF controls: {WPFControlsLang.OK} / {WPFControlsLang.Cancel} / {WPFControlsLang.AllFiles}");
            Console.WriteLine($"Syntax highlighter: {WPFSyntaxHighlighterLang.Find} / {WPFSyntaxHighlighterLang.Replace} / {WPFSyntaxHighlighterLang.WordWrap}");
            // The template takes six counts in order. Here it reports 3 tracked, 1 published, 0
            // dispatcher unhandled, 0 domain unhandled with terminating, 1 without terminating and
            // 2 handled by WPF.
            Console.WriteLine(string.Format(WPFControlsLang.ExceptionsTemplate, 3, 1, 0, 0, 1, 2));
        }
    }
}
