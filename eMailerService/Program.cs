/*
 * Runs a scheduled e-mail campaign pass: settings come from the current user's registry, then a
 * database check, a search for a campaign row due in the last ten minutes, and loading of the
 * sender account, template, placeholders and recipients. Each recipient then gets a personalized
 * HTML message over SMTP. Results go back to the database as timestamped notes on the schedule row
 * and one status row per recipient. Errors are caught and appended to a log file, or to the
 * Windows event log if the file fails. checkProgramacion sets progId and emailID and loads the
 * template, and cargaVarCorreo fills the SMTP fields; cargaMascaras and cargaDestinatarios fill
 * MASC and DES, so startExecution must call them in that order.
 */
using System;

using System.Collections.Generic;
using System.Linq;

using System.Diagnostics;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Timers;

using Microsoft.Win32;
using System.Reflection;

namespace eMailerService
{
    /// <summary>
    /// Main runs a single pass: check the schedule, send if a campaign is due, then exit. With
    /// -service it runs ServiceEmailer instead.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        static void Main(string[] args)
        {
            // "-service" anywhere in args selects service mode; ServiceBase.Run blocks until the
            // service stops, and the return keeps the single pass from also running afterwards.
            if (args.Contains("-service"))
            {
                System.ServiceProcess.ServiceBase.Run(new ServiceEmailer());
                return;
            }
            // Without the switch one pass runs and the process ends when startExecution returns.
            eMailerMail mailer = new eMailerMail();
            mailer.startExecution();
        }
    }


    /// <summary>
    /// Holds both the static helpers (registry, log, connection test) and the per-run state of one
    /// mailing pass. Static conn, outErrPathFile and Lang are filled by initialize and read by
    /// every method.
    /// </summary>
    class eMailerMail
    {
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER that holds the LogPath, StringBBDD and Lang values.
        /// </summary>
        public const string REGBASE = @"Software\TelvaTra\eMailerPro";
        
        public static bool connect = false;
        /// <summary>
        /// Used until initialize reads LogPath, and put back if reading it throws.
        /// </summary>
        public static string outErrPathFile = @"c:\eMalier.log";

        public static string status = "I";
        public static string Lang;
        public static string conn;
        /// <summary>
        /// ID of the schedule row chosen by checkProgramacion, or -1 before that; every note and
        /// execution row of the run is tied to it.
        /// </summary>
        public int progId = -1;

        /// <summary>
        /// Shared template: cargar fills it in checkProgramacion, and sendMail and attachImages
        /// later read its subject, images and id.
        /// </summary>
        eMailPlantilla plantilla = new eMailPlantilla();
        /// <summary>
        /// Filled by cargaDestinatarios, or set to an empty list on failure so the send loop runs
        /// zero times.
        /// </summary>
        public List<DESTINATARIOS> DES;
        /// <summary>
        /// Filled by cargaMascaras, or emptied on failure so transformaMascaras changes nothing.
        /// </summary>
        public List<CAMP_MASCARAS> MASC;

        // Destinatario envio
        /// <summary>
        /// Holds one recipient's fields. EmailBody starts as the template and is personalized
        /// in place by transformaMascaras.
        /// </summary>
        public class destinatario
        {
            public int Id = -1;
            public string Email = "";
            public string Nombre = "";
            public string EmailBody = "";

            public string Apellidos = "";
            public string Sexo = "";
            public string Empresa = "";
            public string Cargo = "";
            public string Atributo1 = "";
            public string Atributo2 = "";
            public string Atributo3 = "";
            public string Atributo4 = "";
            public string Atributo5 = "";
            


            /// <summary>
            /// The template body is the third argument and the recipient id comes last.
            /// </summary>
            public destinatario(string email, string nombre, string emailbody, string apellidos, string sexo, string empresa, string cargo, string atributo1, string atributo2, string atributo3, string atributo4, string atributo5, int id)
            {
                Email = email;
                Nombre = nombre;
                EmailBody = emailbody;
                Apellidos = apellidos;
                Sexo = sexo;
                Empresa = empresa;
                Cargo = cargo;
                Atributo1 = atributo1;
                Atributo2 = atributo2;
                Atributo3 = atributo3;
                Atributo4 = atributo4;
                Atributo5 = atributo5;
                Id = id;
            }
        }

        public static string readRegedit(string key)
        {
            // Recupera un valor del registrio
            string str = "";

            // A missing subkey leaves rt null and throws here. Then the base key is created and ""
            // is returned. A present key with a missing value returns null instead, so callers
            // test null or "" for "value not set".
            try
            {
                RegistryKey reg = Registry.CurrentUser;
                RegistryKey rt = reg.OpenSubKey(REGBASE);
                // A stored value that is not a string makes this cast throw, which also lands in
                // the catch below.
                str = (string)rt.GetValue(key);
                rt.Close();

                reg.Close();
            }
            catch (Exception ex)
            {
                createRegistryBase();
                eMailerMail.errorOut(@"readRegedit: ", ex.ToString());
            }

            return str;
        }

        static void createRegistryBase()
        {

            // CreateSubKey opens the key when it already exists, so calling this again does not
            // fail.
            try { Registry.CurrentUser.CreateSubKey(REGBASE); }
            catch (Exception ex)
            {
                eMailerMail.errorOut(REGBASE, ex.ToString());
            }

        }

        /// <summary>
        /// Opens the base key writable; if the key is missing, OpenSubKey gives null, SetValue
        /// throws, and the error is logged with false returned.
        /// </summary>
        public static bool writeRegedit(String key, String val)
        {
            // Guarda un valor alfanumerico con una clave en el Regedit

            try
            {
                RegistryKey rt = Registry.CurrentUser.OpenSubKey(REGBASE, true);
                rt.SetValue(key, val);
                rt.Close();
                return true;
            }
            catch (Exception ex)
            {
                eMailerMail.errorOut(@"writeRegedit:" + key + "-" + val, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Opening and closing one connection proves that the StringBBDD value can reach the
        /// server; on false, startExecution sends nothing.
        /// </summary>
        public static bool testBBDDConection()
        {
            // Test de conexión a la BBDD
            SqlConnection SqlConn;

            SqlConn = new SqlConnection(conn);
            try
            {
                SqlConn.Open();
                SqlConn.Close();
                return true;
            }
            catch (Exception ex)
            {
                eMailerMail.errorOut(@"testBBDDConection", ex.ToString());
                return false;
            }
        }

        public static void errorOut(string module, string error)
        {
            // out por log
            // si no esta creado el fichero se crea
            try
            {
                // The log is appended to, and created when missing. The date format has unpadded
                // fields. If the file cannot be written, the error goes to the Windows event log
                // instead, with the module, the error and why the file failed.
                using (StreamWriter outfile = new StreamWriter(outErrPathFile, true))
                {
                    // Write tthe date
                    outfile.WriteLine(System.DateTime.Now.ToString("y-M-d H:m:s ") + module + " : " + error);
                }
            }
            catch (Exception err3)
            {
                // When the event log cannot be written either, the error is dropped and the run
                // goes on.
                try { WriteEventLog(module + " : " + error + " : " + err3.ToString()); }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Each call adds two entries under the same source: one of default type, then one typed
        /// Error with event ID 234.
        /// </summary>
        private static void WriteEventLog(string error)
        {
            // Create the source, if it does not already exist.
            string sSource = "eMailPro Service";
            string sLog = "Application";
            string sEvent = "Critical error :" + error;


            // Creating an event source needs administrative rights, and this can throw; errorOut
            // catches it.
            if (!EventLog.SourceExists(sSource))
            {
                EventLog.CreateEventSource(sSource, sLog);
            }

            // Write an entry to the event log.
            EventLog.WriteEntry(sSource, sEvent);

            EventLog.WriteEntry(sSource, sEvent, EventLogEntryType.Error, 234);


        }

        /// <summary>
        /// Builds an array of the same element type and copies the first min(old, new) elements.
        /// For example, 5 elements resized to 3 keeps the first 3; resized to 8 keeps all 5, and
        /// the last 3 hold the type's default.
        /// </summary>
        public static Array ResizeArray(Array oldArray, int newSize)
        {
            // Para redimensionar arrays si es necesario
            int oldSize = oldArray.Length;
            Type elementType = oldArray.GetType().GetElementType();
            Array newArray = Array.CreateInstance(elementType, newSize);
            int preserveLength = Math.Min(oldSize, newSize);
            if (preserveLength > 0)
                Array.Copy(oldArray, newArray, preserveLength);
            return newArray;
        }

        /// <summary>
        /// Returns the text unchanged and also sets the static Lang to "".
        /// </summary>
        public static string translate(string val)
        {
            Lang = "";
            return val;
        }

        /// <summary>
        /// Accepts an hour of 0 to 23 with one or two digits, two-digit minutes and optional
        /// two-digit seconds: "7:05" and "23:59:59" pass, while "24:00" and "7:5" fail.
        /// </summary>
        public static bool isTime(string time)
        {
            // Valida la hora
            System.Text.RegularExpressions.Regex rg =
                   new System.Text.RegularExpressions.Regex(@"^(?:0?[0-9]|1[0-9]|2[0-3]):([0-5][0-9])(:[0-5][0-9])?$");

            return rg.IsMatch(time);
        }



        /// <summary>
        /// The log path is set first so that errors from the later registry reads already go to the
        /// chosen file.
        /// </summary>
        public static void initialize()
        {
            // Inicializacion del path de error
            string dir;
            
            try
            {
                // Null or "" means the value is absent, and the default path is the folder of this
                // assembly plus eMalierService.log, saved back to the registry.
                outErrPathFile = readRegedit("LogPath");
                if (string.IsNullOrEmpty(outErrPathFile))
                {
                    dir = System.IO.Path.GetDirectoryName(
                             System.Reflection.Assembly.GetAssembly(typeof(eMailerMail)).Location) + @"\eMalierService.log";
                    writeRegedit("LogPath", dir);
                    outErrPathFile = dir;
                }
            }
            catch (Exception err1)
            {
                outErrPathFile = @"c:\eMalier.log";
                errorOut("Initialize : outErrPathFile ", err1.ToString());
            }

            // Inicializacion de la cadena de conexion
            try
            {
                // When StringBBDD is absent this stays null or "", and testBBDDConection then
                // fails to open.
                conn = readRegedit("StringBBDD");
            }
            catch (Exception err2)
            {
                errorOut("Initialize : StringBBDD ", err2.ToString());
            }

            // Inicializacion del idioma
            try
            {
                Lang = readRegedit("Lang");
                // Only null triggers the "US" default. When the base key was missing, readRegedit
                // returns "" and Lang stays empty.
                if (Lang == null)
                {
                    writeRegedit("Lang", "US");
                    Lang = "US";
                }
            }
            catch (Exception err4)
            {
                errorOut("Initialize : Lang ", err4.ToString());
            }
        }
        
        //******************************************************************************************************
        private int checkProgramacion()
        {
            // Returns the campaign id of a due schedule row, or -1 when none is due or the query
            // fails.
            int camp;
            Emailer db;
            List<CAMP_PROGRAMACION> EXEC;
            TimeSpan t1, t2, now;

            camp = (-1);

            try
            {
                //lo cargamos todo
                db = new Emailer(conn);
                now = DateTime.Now.TimeOfDay;
                // t1 is the current time cut to whole minutes and t2 is ten minutes before it. At
                // 14:37:50, t1 is 14:37 and t2 is 14:27, so a row with HORA 14:30 matches. At
                // 00:05 t2 becomes -00:05, and only today's rows are considered.
                t1 = TimeSpan.FromHours(now.Hours) + TimeSpan.FromMinutes(now.Minutes);
                t2 = TimeSpan.FromHours(now.Hours) + TimeSpan.FromMinutes(now.Minutes - 10 );

                // Empty or null ERRORES marks a row not yet run. errorCampana appends notes and
                // moves FECHA to the current time, so a row that was started stops matching on
                // later passes.
                EXEC = (from p in db.CAMP_PROGRAMACION where (p.FECHA == DateTime.Now.Date) && (p.HORA <= t1) && (p.HORA >= t2) && ((p.ERRORES == "") || (p.ERRORES == null)) select p).ToList();
               
                // An empty result skips the loop and leaves camp at -1.
                if (EXEC != null)
                {
                    // When several rows match, the first one sets camp, progId and emailID and is
                    // loaded; cargar appends to the template's lists, so it runs once. Later runs
                    // take the other rows.
                    foreach (CAMP_PROGRAMACION ex in EXEC)
                    {
                        camp = ex.ID_CAMP;
                        progId = ex.ID;
                        emailID = ex.ID_CORREO;
                        plantilla.cargar(ex.ID_CAMP, "");
                        break;
                    }
                }
            }
            // no hay email o se ha producido error
            catch (Exception err)
            {
                errorOut("checkProgramacion ", err.ToString());
            }

            return camp;
        }

        /// <summary>
        /// Loads the sender account with this ID unless ACTIVO is "I". Returns the number of
        /// matching rows, or -1 when there are none or the query throws.
        /// </summary>
        private int cargaVarCorreo(int correoID)
        {
            int i;
            Emailer db;
            List<CORREOS> COR;

            i = (-1);

            try
            {
                db = new Emailer(conn);
                COR = (from p in db.CORREOS where (p.ID == correoID) &&  (p.ACTIVO != "I") select p).ToList();

                if (COR != null)
                {
                    foreach (CORREOS email in COR)
                    {
                        this.email = email.MAIL;
                        this.from = email.NOMBRE_MAIL;
                        this.SMTPServer = email.SERVER;
                        this.user = email.USUARIO;
                        this.pass = email.PASSWORD;
                        this.autenticado = email.AUTENTICADO;

                        i = COR.Count();
                    }
                }
            }
            catch (Exception err)
            {
                errorOut("checkProgramacion ", err.ToString());
            }

            return i;
        }

        /// <summary>
        /// Two separate steps, each with its own context and catch: the recipient's
        /// CAMPANAS_USUARIO row gets the status and time, then a CAMP_EJECUCION row is inserted. A
        /// failure in the first step does not stop the insert.
        /// </summary>
        private void errorDestinatario(int ejecId, int campId, int destId, string status, string error)
        {
            Emailer db;
            CAMPANAS_USUARIO exec;

            try
            {
                //lo cargamos todo
                db = new Emailer(conn);

                // Single throws when no row or several rows link this recipient to the campaign;
                // the update is then skipped and logged.
                exec = (from p in db.CAMPANAS_USUARIO where   (p.ID_CAMP == campId) && (p.ID_DEST == destId) select p).Single();
               
                if (exec != null)
                {
                    {
                        exec.ERROR = status;
                        exec.FECHA = DateTime.Now;
                        db.SubmitChanges();
                    }
                }
            }
            // no hay email o se ha producido error
            catch (Exception err)
            {
                errorOut("errorDestinatario ", err.ToString());
            }

            try
            {
                //lo cargamos todo
                db = new Emailer(conn);

                // ejecId is the progId of the run, so every recipient's outcome can be grouped by
                // schedule row.
                CAMP_EJECUCION NEW_EXEC = new CAMP_EJECUCION
                {
                    ID_EJECUCION = ejecId,
                    ID_CAMP = campId,
                    ID_DEST = destId,
                    FECHA = DateTime.Now,
                    STATUS_CODE = status,
                    ERROR = error
                };

                db.CAMP_EJECUCION.InsertOnSubmit(NEW_EXEC);
                db.SubmitChanges();
            }
            // no hay email o se ha producido error
            catch (Exception err)
            {
                errorOut("errorDestinatario ", err.ToString());
            }


        }

        /// <summary>
        /// Appends a note to the schedule row: a space, the time as yyyy/MM/dd-HH:mm:ss, a colon,
        /// the message and a newline. FECHA is set to the current time.
        /// </summary>
        private void errorCampana(int progID, string error)
        {
            Emailer db;
            CAMP_PROGRAMACION cp;
            string errFormat;

            try
            {
                //lo cargamos todo
                db = new Emailer(conn);

                // Single throws when the ID is absent, and the note is then only written to the
                // log.
                cp = (from p in db.CAMP_PROGRAMACION where (p.ID == progID) select p).Single();

                if (cp != null)
                {
                    errFormat = "yyyy/MM/dd-HH:mm:ss";
                    cp.ERRORES += " " + DateTime.Now.ToString(errFormat) + @": " + error + " \n ";
                    cp.FECHA = DateTime.Now;
                    db.SubmitChanges();
                }
            }
            // no hay email o se ha producido error
            catch (Exception err)
            {
                errorOut("errorCampana ", err.ToString());
            }

        }

        public void transformaMascaras(destinatario dest)
        {
            // MASC must already be loaded; with no rows the body is left as the template.
            if (MASC.Count > 0)
            {
                string marcador, mascara;

                foreach (CAMP_MASCARAS m in MASC)
                {
                    // marcador is the placeholder searched for, e.g. CODIGO_MASCARA "NOM" gives
                    // "#{NOM}#". mascara starts equal to it, so a COLUMNA_BBDD not listed below
                    // leaves the placeholder unchanged in the body.
                    marcador = "#{" + m.CODIGO_MASCARA + "}#";
                    mascara = "#{" + m.CODIGO_MASCARA + "}#";

                    // COLUMNA_BBDD is compared with the fixed names exactly, including case.
                    // getMascaraTrans gets the column name and the recipient's value for it.
                    if (m.COLUMNA_BBDD == "NOMBRE") mascara = plantilla.getMascaraTrans(m.COLUMNA_BBDD, dest.Nombre);
                    if (m.COLUMNA_BBDD == "APELLIDOS") mascara = plantilla.getMascaraTrans(m.COLUMNA_BBDD, dest.Apellidos);
                    if (m.COLUMNA_BBDD == "SEXO") mascara = plantilla.getMascaraTrans(m.COLUMNA_BBDD, dest.Sexo);
                    if (m.COLUMNA_BBDD == "EMPRESA") mascara = plantilla.getMascaraTrans(m.COLUMNA_BBDD, dest.Empresa);
                    if (m.COLUMNA_BBDD == "CARGO") mascara = plantilla.getMascaraTrans(m.COLUMNA_BBDD, dest.Cargo);
                    if (m.COLUMNA_BBDD == "ATRIBUTO1") mascara = plantilla.getMascaraTrans(m.COLUMNA_BBDD, dest.Atributo1);
                    if (m.COLUMNA_BBDD == "ATRIBUTO2") mascara = plantilla.getMascaraTrans(m.COLUMNA_BBDD, dest.Atributo2);
                    if (m.COLUMNA_BBDD == "ATRIBUTO3") mascara = plantilla.getMascaraTrans(m.COLUMNA_BBDD, dest.Atributo3);
                    if (m.COLUMNA_BBDD == "ATRIBUTO4") mascara = plantilla.getMascaraTrans(m.COLUMNA_BBDD, dest.Atributo4);
                    if (m.COLUMNA_BBDD == "ATRIBUTO5") mascara = plantilla.getMascaraTrans(m.COLUMNA_BBDD, dest.Atributo5);

                    // Replace changes every occurrence of the placeholder in the body, not just
                    // the first.
                    dest.EmailBody = dest.EmailBody.Replace(marcador, mascara);
                }
            }
        }

        // *******************************************
        //  CLASE :Correo 
        // ===========================================
        //  Clase principal para mailings
        // *******************************************
        

        int emailID = -1;
        /// <summary>
        /// Sender account fields, filled by cargaVarCorreo and read by sendMail to build the From
        /// address and the SMTP client.
        /// </summary>
        string email = "";
        string from = "";
        string SMTPServer = "";

        string user = "";
        string pass = "";
        string autenticado = "";


        /// <summary>
        /// Builds one linked resource per template image, read from the template's temp folder as
        /// nombre plus extension.
        /// </summary>
        public LinkedResource[] attachImages()
        {
            /*
             Para poder poner una imagen dentro de un mail enviado via html, 
             se tiene que realizar de forma especial.

            */ 

            string imgPath;
            LinkedResource[] inline  = new LinkedResource[plantilla.imagenes.Count() ];
            
            for (int i = 0; i < plantilla.imagenes.Count(); i++)
            {
                imgPath = plantilla.tempDir() + plantilla.imagenes[i].nombre + plantilla.imagenes[i].extension;
                // The extension is compared in lower case: .jpg and .jpeg become image/jpeg, .gif
                // becomes image/gif, and any other extension is labeled image/tiff.
                switch (plantilla.imagenes[i].extension.ToLower())
                {
                    case ".jpg":
                        // The resource opens the file from disk, so a missing image throws, and
                        // sendMail records that recipient as an error.
                        inline[i] = new LinkedResource(imgPath, "image/jpeg");
                        break;
                    case ".jpeg":
                        inline[i] = new LinkedResource(imgPath, "image/jpeg");
                        break;
                    case ".gif":
                        inline[i] = new LinkedResource(imgPath, "image/gif");
                        break;
                    default:
                        inline[i] = new LinkedResource(imgPath, "image/tiff");
                        break;
                }

                // ContentId is nombre plus extension, so the HTML can point at the image with that
                // name after the "cid:" prefix.
                inline[i].ContentId = plantilla.imagenes[i].nombre + plantilla.imagenes[i].extension;
            }
            return inline;
        }

        /// <summary>
        /// Always returns "". The outcome is recorded through errorDestinatario as "OK", or as
        /// "Error" with the exception text, and the exception does not propagate.
        /// </summary>
        public string sendMail(destinatario des)
        {
            try
            {

                MailMessage message = new MailMessage();
                message.From = new MailAddress(email, from);
                message.To.Add(new MailAddress(des.Email, des.Nombre));

                // The subject is the template's lComentario for every recipient.
                message.Subject = plantilla.lComentario;

                // The personalized body is wrapped in html and body tags before becoming the
                // text/html view.
                string body = ("<html><body>" + des.EmailBody + "</body></html>");


                AlternateView avHtml = AlternateView.CreateAlternateViewFromString(body, null, "text/html");

                // Images are attached only to the HTML view; the plain-text view carries the fixed
                // English fallback sentence.
                if (plantilla.imagenes.Count() > 0)
                {
                    LinkedResource[] inline = attachImages();
                    for (int x = 0; x < inline.Count(); x++)
                    {
                        avHtml.LinkedResources.Add(inline[x]);
                    }
                }

                string alt = "You must use an e-mail client that supports HTML messages";

                AlternateView avText = AlternateView.CreateAlternateViewFromString(alt, null, "text/plain");

                message.AlternateViews.Add(avHtml);
                message.AlternateViews.Add(avText);

                // The port 587, SSL and 100-second timeout are fixed for every account, and the
                // credentials from the account row are always sent.
                SmtpClient client = new SmtpClient(SMTPServer);
                client.EnableSsl = true;
                client.Port = 587;
                client.Timeout = 100000;

                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.UseDefaultCredentials = false;

                client.Credentials = new NetworkCredential(user, pass);

                // A send failure jumps to the catch, which skips the disposals below and records
                // the error.
                client.Send(message);
                // avHtml closes the image files, which Mono's MailMessage.Dispose leaves open.
                avHtml.Dispose();
                message.Dispose();
                client.Dispose();
                // plantilla.lId is the campaign id loaded by cargar.
                errorDestinatario(progId, plantilla.lId, des.Id, "OK", "");
            }
            catch (Exception err3)
            {
                errorDestinatario(progId, plantilla.lId, des.Id, "Error", err3.ToString());
            }

    
           return "";
        }

        void cargaMascaras(int campid)
        {
            Emailer db;

            try
            {
                db = new Emailer(conn);
                // Loads every placeholder row for the campaign.
                MASC = (from d in db.CAMP_MASCARAS where  (d.ID_CAMP == campid) select d).ToList();
                Int32 count = (from d in MASC select d).Count();
                
            }
            catch (Exception err)
            {
                MASC = new List<CAMP_MASCARAS>();
                errorOut("cargaDestinatarios ", err.ToString());
            }
        }


        void cargaDestinatarios(int campid)
        {
            Emailer db;

            try
            {
                db = new Emailer(conn);
                // Recipients linked to the campaign through CAMPANAS_USUARIO are kept when ACTIVO
                // is not "I" and ROBINSON is not "S". A recipient linked twice appears twice.
                DES = (from d in db.DESTINATARIOS
                      join c in db.CAMPANAS_USUARIO on d.ID equals c.ID_DEST
                      where (c.ID_CAMP == campid) && (d.ACTIVO != "I") && (d.ROBINSON != "S")
                       select d).ToList();

                Int32 count = (from d in DES select d).Count();

            }
            catch (Exception err)
            {
                DES = new List<DESTINATARIOS>();
                errorOut("cargaDestinatarios ", err.ToString());
            }


        }
         
        /// <summary>
        /// Runs one pass in a fixed order: settings, database test, schedule, sender account,
        /// template images, placeholders and recipients, then the sending loop.
        /// </summary>
        public void startExecution()
        {
            Int32 campid = (-1);
            destinatario destin;

            initialize();

            // A failed test ends the pass with nothing sent; the cause is already in the log.
            if (!testBBDDConection())
            {

            }
            else
            {
                campid = checkProgramacion();
                if (campid >= 0)
                {
                    // emailID was set by checkProgramacion from the chosen schedule row.
                    if (cargaVarCorreo(emailID) < 0)
                    {
                        errorCampana(progId, "No se ha podido cargar el correo de envio");
                    }
                    else
                    {
                        plantilla.getImgsPlantilla();
                        // The rewritten template replaces plantillaCode before any recipient copy
                        // is made, so every body starts from it.
                        plantilla.plantillaCode = plantilla.cambiaPathImgPlantilla("cid:");

                        cargaMascaras(plantilla.lId);
                        cargaDestinatarios(plantilla.lId);

                        // This note makes ERRORES non-empty at once, so a pass that starts while
                        // this one is still sending does not pick the same row.
                        errorCampana(progId, "Inicio envio ");

                        for (Int32 i = 0; i < DES.Count(); i++)
                        {
                            // Each recipient gets a fresh copy of the template body, so one
                            // recipient's substitutions never carry over to the next.
                            destin = new destinatario(DES[i].EMAIL, DES[i].NOMBRE, plantilla.plantillaCode, DES[i].APELLIDOS, DES[i].SEXO, DES[i].EMPRESA, DES[i].CARGO, DES[i].ATRIBUTO1, DES[i].ATRIBUTO2, DES[i].ATRIBUTO3, DES[i].ATRIBUTO4, DES[i].ATRIBUTO5, DES[i].ID);
                            transformaMascaras(destin);
                            // A failed send is recorded for that recipient and the loop goes on
                            // with the next one.
                            sendMail(destin);

                        }
                        // Marks the end of sending on the schedule row, after every recipient has
                        // been tried.
                        errorCampana(progId, "Fin envio ");
                    }

                }
            }
        }


}

    
}
