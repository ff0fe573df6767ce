using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VbDnld.Teste
{
    public class TesteDnld
    {
        [Fact]
        public void FereastraArataVersiunea()
        {
            var f = new Versiune("http://127.0.0.1:1/", "setup", "KIT.EXE", Folder() + "/", "-", "", "F");
            f.Show();
            Assert.Equal("Versiune disponibila:KIT", f.Controls["lbInstallVersion"].Text);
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
        public void ExtragRuleazaSetupulSiProgramul()
        {
            string dst = Folder();
            Directory.CreateDirectory(Path.Combine(dst, "files"));
            Script(Path.Combine(dst, "setup.sh"));
            Script(Path.Combine(dst, "files", "callelio.exe"));
            Porneste("http://127.0.0.1:1/", "setup", "setup.sh", dst + "/", "extrag", "-", "F");
            Assert.True(File.Exists(Path.Combine(dst, "setup.sh.mark")));
            Assert.True(Asteapta(() => File.Exists(Path.Combine(dst, "files", "callelio.exe.mark"))));
        }

        // A small executable shell script that leaves a mark beside itself.
        static void Script(string cale)
        {
            File.WriteAllText(cale, "#!/bin/sh\ntouch \"$0.mark\"\n");
            Process.Start("chmod", "+x " + cale).WaitForExit();
        }

        // DnldXX.exe started as users start it, with Mono.
        static void Porneste(params string[] argumente)
        {
            var p = Process.Start(new ProcessStartInfo("mono", typeof(Versiune).Assembly.Location + " " + string.Join(" ", argumente)) { UseShellExecute = false });
            Assert.True(p.WaitForExit(60000));
        }

        static bool Asteapta(Func<bool> conditie)
        {
            for (int i = 0; i < 100 && !conditie(); i++)
                Thread.Sleep(100);
            return conditie();
        }

        static string Folder()
        {
            string cale = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(cale);
            return cale;
        }
    }
}
