/*
 * Checks without running WPF that BRANELIA.exe holds what its start loads, by reading the embedded
 * BRANELIA.g.resources straight from the PE file and collecting its entry names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Resources;
using Xunit;

namespace tests
{
    /// <summary>
    /// WPF does not run here, so the program's start is checked in what the build put into
    /// BRANELIA.exe.
    /// </summary>
    public class ProgramTests
    {
        static HashSet<string> WpfResourceNames(string exe)
        {
            using (PEReader pe = new PEReader(File.OpenRead(exe)))
            {
                MetadataReader metadata = pe.GetMetadataReader();
                // Single throws if the resource is missing or present twice, which fails the test
                // before any reading.
                ManifestResource resource = metadata.ManifestResources.Select(metadata.GetManifestResource)
                    .Single(r => metadata.GetString(r.Name) == "BRANELIA.g.resources");
                // Manifest resources lie back to back in the CLI header's resources directory; a
                // resource's Offset counts from the start of that directory, so the reader starts
                // at the offset and runs to the directory's end.
                PEMemoryBlock block = pe.GetSectionData(pe.PEHeaders.CorHeader.ResourcesDirectory.RelativeVirtualAddress);
                BlobReader reader = block.GetReader((int)resource.Offset, block.Length - (int)resource.Offset);
                // Each resource begins with a 4-byte length, so the first Int32 says how many
                // bytes of the .resources stream follow.
                byte[] resources = reader.ReadBytes(reader.ReadInt32());
                HashSet<string> names = new HashSet<string>();
                using (ResourceReader entries = new ResourceReader(new MemoryStream(resources)))
                {
                    IDictionaryEnumerator entry = entries.GetEnumerator();
                    while (entry.MoveNext())
                    {
                        // The checks below compare these keys against lower-case names even where
                        // the source is mixed case, such as mainwindow.baml for MainWindow.xaml.
                        names.Add((string)entry.Key);
                    }
                }
                return names;
            }
        }

        [Fact]
        public void Program_holds_what_its_start_loads()
        {
            HashSet<string> names = WpfResourceNames(Path.Combine(AppContext.BaseDirectory, "BRANELIA.exe"));

            Assert.Contains("_braneliasplashscreen", names); // new SplashScreen("_BRANELIASplashScreen")
            Assert.Contains("app.baml", names);              // App.InitializeComponent: /BRANELIA;component/app.xaml
            Assert.Contains("mainwindow.baml", names);       // StartupUri "MainWindow.xaml"
        }
    }
}
