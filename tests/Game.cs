/*
 * Starts the built Example.dll as a child dotnet process whose working folder is a fresh temporary
 * folder. The plug-in's relative BepInEx/config path therefore resolves inside that folder, so
 * each Game gets its own config file, and ConfigPath points at the same file. The constructor may
 * write that file before any run, and later runs reuse it, so saved values carry over. Run writes
 * all frames, closes input, then splits the printed output into the log and the HUD lines of each
 * frame.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace TKSrpgskills.Tests
{
    // Runs the example, which loads the plug-in as BepInEx does, in a folder of its own: one frame a line of input.
    internal class Game
    {
        public readonly string Folder = Directory.CreateTempSubdirectory("tks").FullName;
        public string ConfigPath => Path.Combine(Folder, "BepInEx", "config", Plugin.Id + ".cfg");

        public Game(string config = null)
        {
            if (config != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
                File.WriteAllText(ConfigPath, config);
            }
        }

        public string Log { get; private set; }

        // The HUD lines that each frame printed.
        public List<string[]> Run(params string[] frames)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Example.dll"))
            {
                WorkingDirectory = Folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using Process process = Process.Start(start);
            foreach (string frame in frames)
            {
                process.StandardInput.WriteLine(frame);
            }
            // Closing input makes the example's ReadLine return null, which ends its loop; without
            // this ReadToEnd would wait forever.
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            string[] parts = output.Split("-- frame ");
            Log = parts[0];
            // Each part begins with its frame number, so the first line is skipped, and
            // RemoveEmptyEntries drops blank lines; a frame with the HUD hidden therefore gives an
            // empty array.
            return parts.Skip(1).Select(p => p.Split('\n', System.StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray()).ToList();
        }

        public string Config => File.ReadAllText(ConfigPath);
    }
}
