/*
 * Builds an isolated environment for each test. It creates a fresh temp folder and starts a SQL
 * server process on a free port and an SMTP process on the fixed port 587, waiting until each one
 * accepts connections. It then copies the shipped values.xml into a Mono registry path under that
 * folder, rewriting the database port. Start runs programs with HOME set to the folder, so they
 * read these settings. Mails, Logins and Log read what the runs leave behind, and Dispose kills
 * both processes and deletes the folder. Parallel tests are turned off because every instance
 * binds the same port 587.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace eMailerService.Tests
{
    /// <summary>
    /// One test's world: a new database behind the SQL Server stand-in, the mail server stand-in
    /// on localhost:587, and a home folder holding the shipped registry settings pointed at them.
    /// </summary>
    sealed class StandIns : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets its own
        /// folder.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "emailer-" + Guid.NewGuid().ToString("N"));
        public readonly string Conn;
        /// <summary>The registry settings (values.xml) that the program reads in this world.</summary>
        public readonly string Settings;
        readonly Process sql, smtp;

        public StandIns()
        {
            Directory.CreateDirectory(Dir);
            // Binding port 0 lets the OS choose, and the listener is stopped so the SQL process
            // can take that port.
            int port = FreePort();
            sql = Start("mono", Bin("SqlServer.exe") + " " + port + " " + Path.Combine(Dir, "emailer.db") + " " + Bin("emailer.sql"));
            WaitPort(port);
            smtp = Start("/usr/bin/python3", Bin("smtpd.py") + " " + Path.Combine(Dir, "mail") + " /etc/emailer-smtp/cert.pem /etc/emailer-smtp/key.pem");
            WaitPort(587);
            Conn = "Data Source=127.0.0.1," + port + ";Initial Catalog=emailer;User ID=emailer;Password=emailer";
            // Mono keeps the CurrentUser registry under ~/.mono/registry, and HOME points at Dir
            // (see Start).
            string reg = Path.Combine(Dir, ".mono/registry/CurrentUser/software/telvatra/emailerpro");
            Directory.CreateDirectory(reg);
            Settings = Path.Combine(reg, "values.xml");
            File.WriteAllText(Settings, File.ReadAllText(Bin("values.xml")).Replace("127.0.0.1,1433", "127.0.0.1," + port));
        }

        public static string Bin(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }

        /// <summary>A program of this machine, run with this world's home and working folder.</summary>
        public Process Start(string exe, string args)
        {
            var psi = new ProcessStartInfo(exe, args) { UseShellExecute = false, WorkingDirectory = Dir };
            psi.EnvironmentVariables["HOME"] = Dir;
            return Process.Start(psi);
        }

        /// <summary>The send pass as a user starts it: mono eMailerService.exe.</summary>
        public void RunMain()
        {
            Process p = Start("mono", Bin("eMailerService.exe"));
            // The pass must finish within 120 seconds and exit with code 0.
            Assert.True(p.WaitForExit(120000));
            Assert.Equal(0, p.ExitCode);
        }

        public string[] Mails()
        {
            string dir = Path.Combine(Dir, "mail");
            if (!Directory.Exists(dir)) return new string[0];
            // Mail files are named by number and sorted numerically, so 10.eml follows 9.eml,
            // which plain string order would not do. A name that is not a number makes int.Parse
            // throw.
            return Directory.GetFiles(dir, "*.eml").OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f))).Select(File.ReadAllText).ToArray();
        }

        public string Logins()
        {
            // The .user file contents are joined with no separator, in the order GetFiles returns
            // them.
            return string.Concat(Directory.GetFiles(Path.Combine(Dir, "mail"), "*.user").Select(File.ReadAllText));
        }

        public string Log()
        {
            string log = Path.Combine(Dir, "eMailerService.log");
            // A run that wrote no log yields an empty string rather than an exception.
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static void WaitPort(int port)
        {
            // Tries for up to 20 seconds (200 × 100 ms) before giving up.
            for (int i = 0; i < 200; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("nothing listens on " + port);
        }

        public void Dispose()
        {
            // Each process is killed and waited for before the recursive delete, so none of them
            // is still running on files inside Dir.
            foreach (Process p in new[] { smtp, sql })
            {
                if (p == null || p.HasExited) continue;
                p.Kill();
                p.WaitForExit();
            }
            Directory.Delete(Dir, true);
        }
    }
}
