using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ReaderConfigurator.Tests
{
    /// <summary>
    /// A folder for the reader's stand-in (READER_SIM_DIR) and for the program's settings files
    /// (%AppData%), made new for each test.
    /// </summary>
    public sealed class SimReader : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "reader-" + Guid.NewGuid().ToString("N"));
        public readonly string AppData;

        public SimReader(bool plugged = true)
        {
            AppData = Path.Combine(Dir, "appdata");
            Directory.CreateDirectory(AppData);
            Environment.SetEnvironmentVariable("READER_SIM_DIR", Dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            if (plugged)
                Plug();
        }

        /// <summary>
        /// The reader counts as plugged while the empty present file exists.
        /// </summary>
        public void Plug() => File.WriteAllText(Path.Combine(Dir, "present"), "");
        public void Unplug() => File.Delete(Path.Combine(Dir, "present"));

        public void Write(string file, string text)
        {
            // Written under a .tmp name and moved, so the full text appears at once; the old file
            // goes first because File.Move fails on an existing target.
            string tmp = Path.Combine(Dir, file + ".tmp");
            File.WriteAllText(tmp, text);
            if (File.Exists(Path.Combine(Dir, file)))
                File.Delete(Path.Combine(Dir, file));
            File.Move(tmp, Path.Combine(Dir, file));
        }

        public void PutCard(string text) => Write("card.txt", text);
        public void TakeCard() => File.Delete(Path.Combine(Dir, "card.txt"));

        /// <summary>The key=value lines of one of the stand-in's files.</summary>
        public Dictionary<string, string> Read(string file)
        {
            var result = new Dictionary<string, string>();
            string path = Path.Combine(Dir, file);
            if (!File.Exists(path))
                return result;
            // Lines without = and lines starting with # are skipped; the split is at the first =,
            // and a repeated key keeps its last value.
            foreach (string line in File.ReadAllLines(path).Where(l => l.Contains("=") && !l.StartsWith("#")))
                result[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            return result;
        }

        public string[] Calls() => File.Exists(Path.Combine(Dir, "calls.log")) ? File.ReadAllLines(Path.Combine(Dir, "calls.log")) : new string[0];

        public void Dispose()
        {
            // An IOException leaves the folder behind rather than failing the test.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
