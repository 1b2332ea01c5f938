/*
 * Drives the built service through mono-service. It pauses, continues and terminates the service
 * with POSIX signals and watches which mails reach the mail folder. A second test checks the
 * install path that ProjectInstaller leaves in its context. The Catches and Signal helpers read a
 * process's caught-signal mask from /proc and send signals through kill.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace eMailerService.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void Service_UnderMonoService_SendsNothingWhilePausedThenSendsAfterContinueAndStopsOnTerm()
        {
            using (var s = new StandIns())
            {
                SendPassTests.Campaign(s, SendPassTests.Minute(-1), new[] { new[] { "ana@example.com", "Ana", "F", "A", "N" } });

                // The -l: option puts mono-service's lock file in this test's folder, which
                // StandIns deletes on dispose.
                Process svc = s.Start("mono-service", "--debug -l:" + s.Dir + "/service.lock " + StandIns.Bin("eMailerService.exe") + " -service");
                // mono-service catches SIGUSR1 (pause) and SIGUSR2 (continue) once OnStart has run.
                for (int i = 0; i < 300 && !Catches(svc, 12); i++) Thread.Sleep(100);
                Signal(svc, "USR1");
                // Mail checked after 65 seconds of pause together with a live process shows the
                // pause held and the service did not simply die.
                Thread.Sleep(65000);
                Assert.Empty(s.Mails());
                Assert.False(svc.HasExited);

                Signal(svc, "USR2");
                // Polls once a second for up to 90 seconds and stops at the first mail file.
                // Assert.Single then rejects a second mail.
                for (int i = 0; i < 90 && s.Mails().Length == 0; i++) Thread.Sleep(1000);
                Assert.Single(s.Mails());

                Signal(svc, "TERM");
                Assert.True(svc.WaitForExit(20000));
            }
        }

        static bool Catches(Process p, int signal)
        {
            // SigCgt is a hex bitmask in which bit n-1 is set when signal n is caught. For signal
            // 12 that is 1UL << 11, or 0x800.
            string mask = File.ReadAllLines("/proc/" + p.Id + "/status").First(l => l.StartsWith("SigCgt:")).Substring(7).Trim();
            return (Convert.ToUInt64(mask, 16) & (1UL << (signal - 1))) != 0;
        }

        static void Signal(Process p, string signal)
        {
            // Waiting for kill to exit makes sure the signal has been sent before the caller goes
            // on.
            Process.Start("kill", "-" + signal + " " + p.Id).WaitForExit();
        }

        /// <summary>
        /// Mono's Installer.Install is empty and its InstallContext parses no /key=value, so the
        /// test takes the first step that the framework's Installer.Install takes, OnBeforeInstall,
        /// before the ServiceInstaller registers Context.Parameters["assemblypath"].
        /// </summary>
        class Installing : ProjectInstaller
        {
            /// <summary>
            /// Exposes the protected OnBeforeInstall so the test can call it directly.
            /// </summary>
            public void RunBeforeInstall(IDictionary state) { OnBeforeInstall(state); }
        }

        [Fact]
        public void Installer_RegistersTheExeWithTheServiceArgument()
        {
            var installer = new Installing { Context = new InstallContext() };
            // The parameter is set before OnBeforeInstall, which reads and rewrites it.
            installer.Context.Parameters["assemblypath"] = "/opt/emailer/eMailerService.exe";

            installer.RunBeforeInstall(new Hashtable());

            Assert.Equal("\"/opt/emailer/eMailerService.exe\" -service", installer.Context.Parameters["assemblypath"]);
        }
    }
}
