/*
 * Tests the scan that reports, for each named file, the types that implement a given interface or
 * derive from a given base class. Each test builds a temporary folder holding the helper
 * executable, its library and a copy of the test assembly named probe.dll, so the probe types
 * below are what a scan should find. Dispose deletes that folder. Query fails the test, showing
 * LastError, when no result comes back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Elmetor.PosCore.Common.Classes;
using Xunit;

namespace PosCommon.Tests
{
    /// <summary>
    /// Only the two concrete classes implement or derive from the named types, so a scan of
    /// probe.dll should list exactly two.
    /// </summary>
    public interface IInspectedProbe { }
    public abstract class InspectedProbeBase { }
    public class InterfaceProbe : IInspectedProbe { }
    public class SubclassProbe : InspectedProbeBase { }

    // AssemblyInspector runs the helper AssemblyInspector.exe (PosCommonClasses/AssemblyInspector), copied beside these tests.
    public class AssemblyInspectorTests : IDisposable
    {
        private static readonly string TestsDir = Path.GetDirectoryName(typeof(AssemblyInspectorTests).Assembly.Location);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "posc-ai-" + Guid.NewGuid().ToString("N"));

        // A folder holding the helper, its library and these tests' assembly as probe.dll.
        public AssemblyInspectorTests()
        {
            Directory.CreateDirectory(folder);
            foreach (string f in new[] { "AssemblyInspector.exe", "PosCommonClasses.dll" })
            {
                File.Copy(Path.Combine(TestsDir, f), Path.Combine(folder, f));
            }
            File.Copy(typeof(AssemblyInspectorTests).Assembly.Location, Path.Combine(folder, "probe.dll"));
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private AssemblyInspectorInfo Query(params string[] files)
        {
            // The interface is passed by its full name, but the base class by its
            // assembly-qualified name.
            AssemblyInspectorInfo info = AssemblyInspector.GetAssemblyQualifiedTypeNames(folder, files.ToList(),
                new List<string> { typeof(IInspectedProbe).FullName }, new List<string> { typeof(InspectedProbeBase).AssemblyQualifiedName });
            Assert.True(info != null, "LastError " + AssemblyInspector.LastError);
            return info;
        }

        [Fact]
        public void The_helper_finds_the_types_implementing_or_deriving_from_the_named_ones()
        {
            // This file is named like a library but holds text, so it should be reported as not an
            // assembly; gone.dll is never written.
            File.WriteAllText(Path.Combine(folder, "notes.dll"), "not an assembly");

            AssemblyInspectorInfo info = Query("probe.dll", "notes.dll", "gone.dll");

            // The names are sorted so the check does not depend on the order the helper returns
            // them in.
            Assert.Equal(new[] { typeof(InterfaceProbe).AssemblyQualifiedName, typeof(SubclassProbe).AssemblyQualifiedName },
                info.FindFileInfo("probe.dll").TypeNames.OrderBy(n => n));
            Assert.Equal(AssemblyStatus.NotAssembly, info.FindFileInfo("notes.dll").Status);
            Assert.Equal(AssemblyStatus.NotFound, info.FindFileInfo("gone.dll").Status);
        }

        [Fact]
        public void A_cache_older_than_its_assembly_is_rebuilt()
        {
            Assert.Equal(2, Query("probe.dll").FileInfo[0].TypeNames.Count);

            // The same name now holds an assembly without such types.
            string probe = Path.Combine(folder, "probe.dll");
            File.Copy(Path.Combine(folder, "PosCommonClasses.dll"), probe, true);
            // File.Copy keeps the source's older write time, so the time is pushed a minute ahead
            // to make the file newer than the first result; an empty list then shows the file was
            // inspected again.
            File.SetLastWriteTime(probe, DateTime.Now.AddMinutes(1));

            Assert.Empty(Query("probe.dll").FileInfo[0].TypeNames);
        }

        [Fact]
        public void GetSubClassesOfTypes_returns_the_derived_types_of_an_assembly()
        {
            File.Delete(Path.Combine(TestsDir, "AssemblyInspector2.xml"));

            List<Type> types = AssemblyInspector.GetSubClassesOfTypes(typeof(SubclassProbe).Assembly, new List<Type> { typeof(InspectedProbeBase) });

            Assert.Equal(new[] { typeof(SubclassProbe) }, types);
        }
    }
}
