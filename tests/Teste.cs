/*
 * Tests a downloader and installer program against a local update site. SiteLocal, created once
 * and shared by every test in TesteDnld, writes 300000 random bytes to setup/KIT.EXE in a temp
 * folder. It serves that folder with stubs/site.py and points http_proxy at it. Tests either drive
 * the Versiune, DescNet and Wprogres forms in this process or run the program's assembly under
 * mono through Porneste, then compare the files they produce. Parallel runs are disabled because
 * the tests share the server, the http_proxy variable and the process-wide current directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VbDnld.Teste
{
    // The update site: stubs/site.py on a free port, over a folder that holds setup/KIT.EXE; the process's
    // web requests, and those of the programs it starts, go to it through http_proxy.
    public sealed class SiteLocal : IDisposable
    {
        public readonly string Dosar = TesteDnld.Folder();
        public readonly byte[] Kit = new byte[300000];
        public readonly string Adresa;
        readonly Process server;

        public SiteLocal()
        {
            // The fixed seed makes the content repeatable, and the tests compare downloaded files
            // byte for byte against this array.
            new Random(5).NextBytes(Kit);
            Directory.CreateDirectory(Path.Combine(Dosar, "setup"));
            File.WriteAllBytes(Path.Combine(Dosar, "setup", "KIT.EXE"), Kit);
            // Binding to port 0 lets the OS pick a free port; the listener is stopped so the
            // Python server can bind that port itself.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Adresa = "http://127.0.0.1:" + port + "/";
            server = Process.Start(new ProcessStartInfo("python3", Stubs("site.py") + " " + port + " " + Dosar) { UseShellExecute = false });
            // Polls until a TCP connect succeeds, for about ten seconds at most, so no test starts
            // before the server listens.
            Assert.True(TesteDnld.Asteapta(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }));
            // Programs started later inherit this variable, so the mono runs in Porneste send
            // their requests to this site too.
            Environment.SetEnvironmentVariable("http_proxy", Adresa);
        }

        /// <summary>
        /// CallerFilePath gives this source file's path at compile time, so the stubs folder is
        /// found relative to the tests folder whatever the working directory.
        /// </summary>
        static string Stubs(string fisier, [CallerFilePath] string teste = "")
        {
            return Path.Combine(Path.GetDirectoryName(teste), "..", "stubs", fisier);
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    public class TesteDnld : IClassFixture<SiteLocal>
    {
        readonly SiteLocal site;

        public TesteDnld(SiteLocal site)
        {
            this.site = site;
        }

        [Fact]
        public void FereastraArataVersiunea()
        {
            var f = new Versiune("http://127.0.0.1:1/", "setup", "KIT.EXE", Folder() + "/", "-", "", "F");
            f.Show();
            Assert.Equal("Versiune disponibila:KIT", f.Controls["lbInstallVersion"].Text);
            f.Close();
        }

        [Fact]
        public void StartulAscunsDescarcaFisierul()
        {
            string dst = Folder();
            Porneste(site.Adresa, "setup", "KIT.EXE", dst + "/", "-", "-", "T");
            Assert.Equal(site.Kit, File.ReadAllBytes(Path.Combine(dst, "KIT.EXE")));
        }

        [Fact]
        public void InstalezDescarcaFisierul()
        {
            string dst = Folder();
            var f = new Versiune(site.Adresa, "setup", "KIT.EXE", dst + "/", "-", "", "F");
            // The form is shown first because PerformClick does nothing on a button that cannot be
            // selected, and a hidden button cannot be.
            f.Show();
            ((Button)f.Controls["btVersiune"]).PerformClick();
            Assert.Equal(site.Kit, File.ReadAllBytes(Path.Combine(dst, "KIT.EXE")));
            f.Close();
        }

        [Fact]
        public void RenuntInchideFereastra()
        {
            var f = new Versiune("http://127.0.0.1:1/", "setup", "KIT.EXE", Folder() + "/", "-", "", "F");
            f.Show();
            ((Button)f.Controls["btIesire"]).PerformClick();
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void DescNetAduceFisierul()
        {
            string fisier = Path.Combine(Folder(), "KIT.EXE");
            var d = new DescNet(site.Adresa + "setup/KIT.EXE", fisier);
            // ShowDialog returns only once the dialog closes itself, which is after the download
            // ends.
            d.ShowDialog();
            Assert.False(d.PassNuiNet || d.PassDEsuat);
            Assert.Equal(site.Kit, File.ReadAllBytes(fisier));
        }

        [Fact]
        public void DescNetFaraDestinatieDaTextul()
        {
            File.WriteAllText(Path.Combine(site.Dosar, "setup", "versiune.txt"), "2.0.1");
            // With an empty destination, the body comes back in PasString instead of being written
            // to a file.
            var d = new DescNet(site.Adresa + "setup/versiune.txt", "");
            d.ShowDialog();
            Assert.Equal("2.0.1", d.PasString);
            // where d:\HtmlString.txt cannot be written, the text still comes and the dialog closes
            Directory.SetCurrentDirectory(Folder());
            Directory.CreateDirectory(@"d:\HtmlString.txt");
            d = new DescNet(site.Adresa + "setup/versiune.txt", "");
            // SeInchide is used so that a dialog that never closes fails the assert after the wait
            // instead of blocking the test.
            Assert.True(SeInchide(d));
            Assert.Equal("2.0.1", d.PasString);
        }

        [Fact]
        public void DescNetEsuatSeteazaPassDEsuat()
        {
            var d = new DescNet(site.Adresa + "setup/lipsa.EXE", Path.Combine(Folder(), "lipsa.EXE"));
            Assert.True(SeInchide(d));
            Assert.True(d.PassDEsuat);
            d = new DescNet(site.Adresa + "setup/lipsa.txt", "");
            Assert.True(SeInchide(d));
            Assert.True(d.PassDEsuat);
        }

        [Fact]
        public void WprogresOpresteBaraLa100()
        {
            var w = new Wprogres("Se instaleaza");
            w.Show();
            // 150 exceeds the bar's range, so the call must end at 100 instead of throwing from
            // ProgressBar.Value.
            w.UpdateProgressBar(150);
            Assert.Equal(100, ((ProgressBar)w.Controls["progressBar"]).Value);
            w.Close();
        }

        [Fact]
        public void ExtragRuleazaSetupulSiProgramul()
        {
            string dst = Folder();
            Directory.CreateDirectory(Path.Combine(dst, "files"));
            Script(Path.Combine(dst, "setup.sh"));
            Script(Path.Combine(dst, "files", "callelio.exe"));
            // Port 1 has no server, so this run can only use the local setup.sh and
            // files/callelio.exe.
            Porneste("http://127.0.0.1:1/", "setup", "setup.sh", dst + "/", "extrag", "-", "F");
            Assert.True(File.Exists(Path.Combine(dst, "setup.sh.mark")));
            // The program's mark is polled because it may still be running after Porneste returns;
            // the setup's mark is checked at once.
            Assert.True(Asteapta(() => File.Exists(Path.Combine(dst, "files", "callelio.exe.mark"))));
            // hidden, it only extracts: the setup is not downloaded again over the one that ran
            File.WriteAllText(Path.Combine(site.Dosar, "setup", "setup.sh"), "de pe site");
            Porneste(site.Adresa, "setup", "setup.sh", dst + "/", "extrag", "-", "T");
            Assert.StartsWith("#!/bin/sh", File.ReadAllText(Path.Combine(dst, "setup.sh")));
        }

        // The dialog shown as a caller shows it; true once it has closed itself.
        static bool SeInchide(Form f)
        {
            f.Show();
            // DoEvents pumps the form's messages on the test thread so it can close itself while
            // being polled.
            return Asteapta(() => { Application.DoEvents(); return f.IsDisposed; });
        }

        // A small executable shell script that leaves a mark beside itself.
        static void Script(string cale)
        {
            File.WriteAllText(cale, "#!/bin/sh\ntouch \"$0.mark\"\n");
            // Waiting for chmod ensures the execute bit is set before the script is run.
            Process.Start("chmod", "+x " + cale).WaitForExit();
        }

        // DnldXX.exe started as users start it, with Mono.
        static void Porneste(params string[] argumente)
        {
            // Arguments are joined with spaces and not quoted, so none of them may contain a
            // space.
            var p = Process.Start(new ProcessStartInfo("mono", typeof(Versiune).Assembly.Location + " " + string.Join(" ", argumente)) { UseShellExecute = false });
            Assert.True(p.WaitForExit(60000));
        }

        internal static bool Asteapta(Func<bool> conditie)
        {
            // Checks up to 100 times, 100 ms apart, then returns one last check of the condition.
            for (int i = 0; i < 100 && !conditie(); i++)
                Thread.Sleep(100);
            return conditie();
        }

        internal static string Folder()
        {
            // The random name gives each test its own empty folder.
            string cale = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(cale);
            return cale;
        }
    }
}
