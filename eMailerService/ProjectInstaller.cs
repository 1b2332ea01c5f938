/*
 * Registers the executable as an automatically started Windows service at install time: a process
 * installer and a service installer are added to Installers, and the image path is rewritten so
 * the started process gets a -service argument.
 */
using System.Collections.Generic;
using System.Configuration.Install;

using System.ServiceProcess;

namespace eMailerService
{
    [System.ComponentModel.RunInstallerAttribute(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {

        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;
        private System.ComponentModel.IContainer components = null;

        
        public ProjectInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The registered image path starts the exe as a service (see Program.Main).
        /// </summary>
        protected override void OnBeforeInstall(System.Collections.IDictionary savedState)
        {
            // Quotes the path so spaces in it still resolve, then appends the flag; this has to
            // happen before base.OnBeforeInstall writes the service entry.
            Context.Parameters["assemblypath"] = "\"" + Context.Parameters["assemblypath"] + "\" -service";
            base.OnBeforeInstall(savedState);
        }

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
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.Description = "Servicio de envio de emails de eMailPro";
            this.serviceInstaller1.DisplayName = "TelvaTra eMailpro Service";
            this.serviceInstaller1.ServiceName = "Service eMailerPro";
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});

        }
    }
}
