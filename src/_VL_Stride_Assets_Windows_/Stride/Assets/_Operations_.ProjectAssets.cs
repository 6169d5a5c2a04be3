using System;
using System.Linq;
using System.Reactive.Linq;
using Stride.Core.Assets;
using Stride.Core.IO;

namespace _VL_Stride_Assets_Windows_.Stride.Assets
{
    public static partial class _Operations_
    {
        /// <summary>The path as the asset system's file path (its full path on disk).</summary>
        public static void PathToUFile(VL.Lib.IO.Path Path, out UFile Output)
        {
            Output = new UFile(Path?.FullPath);
        }

        /// <summary>
        /// The content of the item at the location (with the hint appended) each time the service's content loader
        /// reports it built; a build that gave no T gives T's default. Each report is logged under the prefix.
        /// </summary>
        public static void SubscribeToBuildEvent<T, AdM>(AssetBuilderService_C Service, UFile Location, string Hint, string Prefix, out IObservable<T> Output)
            where AdM : struct, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<T>
        {
            var url = Location?.ToString() + Hint;
            Service.Incremental_Builder.GetAssetBuiltEvent(out var assetBuilt);
            Service.GetLogger(out var logger);
            Output = assetBuilt
                .Where(built => built.Item1.Url + Hint == url)
                .Select(built =>
                {
                    logger?.Debug($"{Prefix}{url} built.");
                    if (built.Item2 is T content)
                        return content;
                    default(AdM).CreateDefault(out T none);
                    return none;
                });
        }
    }
}

namespace _VL_Stride_Assets_Windows_.Stride.Assets.ExistingProject
{
    public static partial class _Operations_
    {
        /// <summary>Takes the project out of the session; nothing happens when there is none or the session does not hold it.</summary>
        public static void SafeRemoveProject(PackageSession Session, PackageContainer Project, out PackageSession Output)
        {
            if (Session != null && Project != null)
                Session.Projects.Remove(Project);
            Output = Session;
        }

        /// <summary>Takes every project loaded from the file out of the session, so the file can be added anew.</summary>
        public static void SafeRemoveNewProject(PackageSession Session, UFile Project_Path, out PackageSession Output)
        {
            if (Session != null && Project_Path != null)
                foreach (var project in Session.Projects.Where(p => Equals(p.Package?.FullPath, Project_Path)).ToList())
                    Session.Projects.Remove(project);
            Output = Session;
        }

        /// <summary>Marks every asset item of the freshly loaded project dirty, so all of them count as changed for the builder.</summary>
        public static void SetDirtyFlags(PackageContainer Project, out PackageContainer Output)
        {
            if (Project != null)
                foreach (var item in Project.Package.Assets)
                    item.IsDirty = true;
            Output = Project;
        }
    }
}
