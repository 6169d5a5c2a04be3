// The host's part: creates the app, creates the nodes of one job, updates them frame by frame,
// prints their outputs and disposes them.
// dotnet run --project example -- <job> <args>
using System;
using VL.Core;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments the start job runs. Otherwise rest holds everything after the job
            // name.
            var job = args.Length > 0 ? args[0] : "start";
            var rest = args.Length > 0 ? args[1..] : Array.Empty<string>();
            // The host stays current for the whole job, which reaches it through
            // NodeContext.CurrentRoot; using disposes it after the job returns.
            using var app = new AppHost().MakeCurrent();
            switch (job)
            {
                case "start": return Start.Run(Console.Out);
                // The quality is parsed with the invariant culture and defaults to 1 when missing.
                case "text": return Text.Run(rest.Length > 0 ? rest[0] : "", rest.Length > 1 ? float.Parse(rest[1], System.Globalization.CultureInfo.InvariantCulture) : 1f, Console.Out);
                // A missing content folder stays null, which Asset.Run turns into the working
                // directory.
                case "asset": return Asset.Run(rest.Length > 0 ? rest[0] : "Texture", rest.Length > 1 ? rest[1] : "", rest.Length > 2 ? rest[2] : null, Console.Out);
                case "spout": return Spout.Run(rest.Length > 0 ? rest[0] : "fenrolio", Console.Out);
                case "file": return File.Run(rest.Length > 0 ? rest[0] : "model", rest.Length > 1 ? rest[1] : "", rest.Length > 2 ? rest[2] : null, Console.Out);
                case "project": return Project.Run(rest.Length > 0 ? rest[0] : ".", Console.Out);
                // Exit code 2 marks an unknown job, the same code the jobs return for an unknown
                // kind.
                default:
                    Console.Error.WriteLine($"unknown job '{job}'; jobs: start, asset <kind> <url> [content folder], file <kind> <path> [setting], spout <sender name>, text <text> [quality], project <project folder>");
                    return 2;
            }
        }
    }
}
