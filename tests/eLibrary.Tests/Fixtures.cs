using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eLibrary.Tests
{
    /// <summary>
    /// Starts the catalogue stand-in (stubs/CatalogueServer) on a free port of 127.0.0.1 (port 0: it picks one) and makes it
    /// the proxy of every web request, as http_proxy does for the program.
    /// </summary>
    public class CatalogueFixture : IDisposable
    {
        private Process server;
        public int Port;

        public CatalogueFixture()
        {
            Start("1.0.0.0");
        }

        /// <summary>
        /// (Re)starts the stand-in announcing latestVersion on its update feed.
        /// </summary>
        public void Start(string latestVersion)
        {
            Dispose();
            string exe = Path.Combine(TempFolder.TestDir, "CatalogueServer.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" 0 " + latestVersion);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            server = Process.Start(psi);
            string line = server.StandardOutput.ReadLine();
            Assert.Contains("listening", line);
            Port = int.Parse(line.Substring(line.LastIndexOf(':') + 1));
            StreamReader output = server.StandardOutput;
            new System.Threading.Thread(delegate () { output.ReadToEnd(); }) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited)
                server.Kill();
            server = null;
        }
    }

    /// <summary>
    /// Runs a test in a fresh, empty working folder, as the program runs from its data folder.
    /// </summary>
    public class TempFolder : IDisposable
    {
        /// <summary>
        /// The folder of the tests' assembly, with its data/ and the stand-in.
        /// </summary>
        public static readonly string TestDir = System.IO.Path.GetDirectoryName(typeof(TempFolder).Assembly.Location);

        public string Path;
        private string previous;

        public TempFolder()
        {
            previous = Environment.CurrentDirectory;
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "elib-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            Environment.CurrentDirectory = Path;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }
}
