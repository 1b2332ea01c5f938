/*
 * Runs as a Windows service that polls on a timer: OnStart arms it, and each tick in timer_Elapsed
 * creates an eMailerMail and calls startExecution to do the database and mail work. A failed run
 * is logged through eMailerMail.errorOut and also appended, with a timestamp, to a fixed local
 * file.
 */
using System;
using System.Linq;

using System.ServiceProcess;
using System.IO;

namespace eMailerService
{
    public class ServiceEmailer : ServiceBase
    {
        public ServiceEmailer()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            // AutoReset re-arms the timer, and each tick runs on a thread-pool thread whether or
            // not the previous run has finished. Pause and stop halt it, continue starts it again.
            timer = new System.Timers.Timer();

            timer.AutoReset = true;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            // 1000 ms × 60 × 1 = 60000 ms; the last factor sets the minutes between runs.
            timer.Interval = 1000 * 60 * 1; //intervalo: 1 min 
            timer.Start();
        }

        public const string REGBASE = "Software\\TelvaTra\\eMailerPro";
        public static string Lang;
        public static string conn;
        public static bool connect = false;
        /// <summary>
        /// Target of the fallback log in timer_Elapsed; it is opened in append mode, which creates
        /// it if absent.
        /// </summary>
        public static string outErrPathFile = @"c:\salida2.out";

        private System.Timers.Timer timer;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            this.CanPauseAndContinue = true;
            this.ServiceName = "Service eMailerPro";
        }
        
        

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                //write o read from db and send the email
                eMailerMail mailer = new eMailerMail();
                // A new mailer per tick, so no instance state carries over between runs.
                mailer.startExecution();
            }
            catch (Exception ex)
            {
                eMailerMail.errorOut("Service : timer_Elapsed: ", ex.ToString());
                using (StreamWriter sw = new StreamWriter(outErrPathFile, true))
                {
                    sw.WriteLine(DateTime.Now.ToString("y-M-d H:m:s ") + " SErvicio  :  escribe " + ex.ToString());
                }
            }

        }

        protected override void OnStop()
        {
            timer.Stop();
        }

        protected override void OnPause()
        {
            timer.Stop();
        }

        protected override void OnContinue()
        {
            timer.Start();
        }

    }
}
