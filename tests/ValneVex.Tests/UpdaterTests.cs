/*
 * Tests the updater from outside. A small program named ValneVex.exe is compiled into an install
 * folder next to an old readme, and a new readme is staged under a temp folder. Updater.exe then
 * runs under mono with the install folder as its argument, and the test checks that the readme was
 * replaced, that the staging folder is empty and that the compiled program wrote started.txt.
 */
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ValneVex.Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// A harmless ValneVex.exe: it only notes that it was started, then ends.
        /// </summary>
        private const string STAND_IN_PROGRAM = @"
[assembly: System.Reflection.AssemblyCompany(""ValneVex"")]
[assembly: System.Reflection.AssemblyProduct(""ValneVex"")]
class Program { static void Main() { System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, ""started.txt""), ""started""); } }";

        [Fact]
        public void StagedFilesAreCopiedStagingIsEmptiedAndValneVexIsStarted()
        {
            string install = TestEnvironment.NewFolder();
            string temp = TestEnvironment.NewFolder();
            // The compiled program carries ValneVex as its company and product attributes.
            CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(install, "ValneVex.exe") }, STAND_IN_PROGRAM);
            Assert.Empty(compiled.Errors);
            File.WriteAllText(Path.Combine(install, "readme.txt"), "old");
            string staged = Path.Combine(temp, "ValneVex", "ValneVex", "update", "1.0.1");
            Directory.CreateDirectory(staged);
            File.WriteAllText(Path.Combine(staged, "readme.txt"), "new");

            ProcessStartInfo startInfo = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"", Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Updater.exe"), install))
            {
                UseShellExecute = false
            };
            // TMPDIR points the child process's temp path at the test's temp folder, where the
            // staged version folder was made.
            startInfo.EnvironmentVariables["TMPDIR"] = temp;
            using (Process updater = Process.Start(startInfo))
            {
                // Fails if the updater is still running after 60 seconds.
                Assert.True(updater.WaitForExit(60000));
            }

            Assert.Equal("new", File.ReadAllText(Path.Combine(install, "readme.txt")));
            // The update folder itself stays; only its entries must be gone.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(temp, "ValneVex", "ValneVex", "update")));
            string started = Path.Combine(install, "started.txt");
            // The started program runs on its own and may write its file after the updater has
            // exited, so the test polls every 100 ms for up to 20 seconds.
            Stopwatch wait = Stopwatch.StartNew();
            while (!File.Exists(started) && wait.ElapsedMilliseconds < 20000)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(File.Exists(started));
        }
    }
}
