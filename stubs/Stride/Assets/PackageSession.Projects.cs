// Stand-in for the Stride asset system's package session (Stride.Core.Assets.PackageSession): the projects loaded from disk into it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Stride.Core.Diagnostics;
using Stride.Core.IO;

namespace Stride.Core.Assets
{
    public partial class PackageSession
    {
        readonly List<PackageContainer> projects = new List<PackageContainer>();

        /// <summary>The projects added to the session.</summary>
        public ICollection<PackageContainer> Projects => projects;

        /// <summary>
        /// Loads the project folder: each asset file in it (or below it) becomes an item at its location, the file's
        /// path relative to the folder without its extension. A file that cannot be read is logged and left out; a
        /// folder that does not exist is logged and gives no project (null).
        /// </summary>
        public PackageContainer AddExistingProject(UFile projectPath, ILogger logger, PackageLoadParameters loadParameters)
        {
            var folder = projectPath?.FullPath;
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                logger?.Error($"Project [{projectPath}] does not exist.");
                return null;
            }
            var package = new Package { FullPath = projectPath };
            var files = Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories)
                .Where(file => AssetFileSerializer.AssetFileExtensions.Contains(Path.GetExtension(file).ToLowerInvariant()))
                .OrderBy(file => file, StringComparer.Ordinal);
            foreach (var file in files)
            {
                try
                {
                    var relative = Path.GetRelativePath(folder, file);
                    var location = Path.Combine(Path.GetDirectoryName(relative), Path.GetFileNameWithoutExtension(relative));
                    package.Assets.Add(new AssetItem(location, AssetFileSerializer.Load(file))
                    {
                        FullPath = Path.GetFullPath(file),
                        SourceFolder = Path.GetDirectoryName(Path.GetFullPath(file)),
                    });
                }
                catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
                {
                    logger?.Error($"Asset file [{file}] could not be loaded.", e);
                }
            }
            var project = new PackageContainer(package);
            projects.Add(project);
            return project;
        }
    }
}
