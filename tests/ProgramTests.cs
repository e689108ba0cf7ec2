/*
 * Runs the built program through dotnet in a fresh temporary folder per test, then checks its exit
 * codes and the directories it leaves. xUnit makes a new instance for each test, so each test gets
 * its own root, which Dispose deletes recursively.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Bmakedir.Tests
{
    public class ProgramTests : IDisposable
    {
        // A fresh folder for each test, removed afterwards.
        private readonly string root = Directory.CreateTempSubdirectory("bmakedir").FullName;

        public void Dispose() => Directory.Delete(root, true);

        // Runs the built program as a user does and returns its exit code.
        private int Run(params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { WorkingDirectory = root };
            // The dll is expected beside the test assembly, so the build must copy it into the
            // test output folder.
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Bmakedir.dll"));
            foreach (var arg in args) start.ArgumentList.Add(arg);
            using var process = Process.Start(start)!;
            // ExitCode can only be read once the process has exited.
            process.WaitForExit();
            return process.ExitCode;
        }

        [Fact]
        public void CreatesNestedDirectoryWithParents()
        {
            Assert.Equal(0, Run("a/b/c"));
            Assert.True(Directory.Exists(Path.Combine(root, "a", "b", "c")));
        }

        [Fact]
        public void ReportsEachOutcomeByItsExitCode()
        {
            Directory.CreateDirectory(Path.Combine(root, "dir"));
            File.WriteAllText(Path.Combine(root, "file"), "");

            Assert.Equal(1, Run());
            Assert.Equal(2, Run("dir"));
            Assert.Equal(3, Run(new string('n', 300)));
            // The entry named "file" is a plain file, so a directory path through it cannot be
            // created.
            Assert.Equal(4, Run("file/x"));
            Assert.Equal(5, Run("file"));
            Assert.Equal(8, Run(""));
        }
    }
}
