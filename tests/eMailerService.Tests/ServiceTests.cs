using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace eMailerService.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void Service_UnderMonoService_SendsTheDueCampaignOnceAndStopsOnTerm()
        {
            using (var s = new StandIns())
            {
                SendPassTests.Campaign(s, SendPassTests.Minute(-1), new[] { new[] { "ana@example.com", "Ana", "F", "A", "N" } });

                Process svc = s.Start("mono-service", "--debug -l:" + s.Dir + "/service.lock " + StandIns.Bin("eMailerService.exe") + " -service");
                for (int i = 0; i < 90 && s.Mails().Length == 0; i++) Thread.Sleep(1000);
                Assert.Single(s.Mails());

                Thread.Sleep(65000);
                Assert.Single(s.Mails());
                Assert.False(svc.HasExited);

                Process.Start("kill", "-TERM " + svc.Id).WaitForExit();
                Assert.True(svc.WaitForExit(20000));
            }
        }

        /// <summary>
        /// Mono's Installer.Install is empty and its InstallContext parses no /key=value, so the
        /// test takes the first step that the framework's Installer.Install takes, OnBeforeInstall,
        /// before the ServiceInstaller registers Context.Parameters["assemblypath"].
        /// </summary>
        class Installing : ProjectInstaller
        {
            public void RunBeforeInstall(IDictionary state) { OnBeforeInstall(state); }
        }

        [Fact]
        public void Installer_RegistersTheExeWithTheServiceArgument()
        {
            var installer = new Installing { Context = new InstallContext() };
            installer.Context.Parameters["assemblypath"] = "/opt/emailer/eMailerService.exe";

            installer.RunBeforeInstall(new Hashtable());

            Assert.Equal("\"/opt/emailer/eMailerService.exe\" -service", installer.Context.Parameters["assemblypath"]);
        }
    }
}
