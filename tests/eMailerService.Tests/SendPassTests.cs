/*
 * Each test seeds campaigns with Campaign and runs one pass of the service with StandIns.RunMain.
 * It then checks the mails and logins the mail server recorded, the log, and what the pass wrote
 * back to CAMPANAS_USUARIO, CAMP_EJECUCION and CAMP_PROGRAMACION. Each StandIns has its own files,
 * so every test starts from empty tables and identities numbered from 1.
 */
using System;
using System.Data.Linq;
using System.IO;
using System.Linq;
using Xunit;

namespace eMailerService.Tests
{
    public class SendPassTests
    {
        static readonly byte[] Gif = Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7");

        /// <summary>
        /// A campaign with an image (img/imagen.gif), a plain and a translated mask and the given
        /// recipients (EMAIL, NOMBRE, SEXO, ACTIVO, ROBINSON), scheduled today at hora from an
        /// account on the mail server stand-in. Gives the schedule row's ID.
        /// </summary>
        internal static int Campaign(StandIns s, TimeSpan hora, string[][] recipients, string errores = null, string cuentaActiva = "A", string imagen = "logo")
        {
            using (var db = new Emailer(s.Conn))
            {
                // The SEX mask has one row per stored value (M to estimado, F to estimada), while
                // NOM copies NOMBRE as it is; the img path is the one that the sent mail shows
                // rewritten to a cid: reference.
                var camp = new CAMPANAS { NOMBRE = "Otoño", COMENTARIOS = "Novedades de temporada", ACTIVO = "A", PLANTILLA_MAIL = "<p>Hola #{NOM}#, #{SEX}# cliente</p><img src=\"img/" + imagen + ".gif\">" };
                db.CAMP_IMG.InsertOnSubmit(new CAMP_IMG { CAMPANAS = camp, IMAGENES = new IMAGENES { NOMBRE = imagen, EXTENSION = ".gif", IMAGEN = new Binary(Gif) } });
                db.CAMP_MASCARAS.InsertOnSubmit(new CAMP_MASCARAS { CAMPANAS = camp, CODIGO_MASCARA = "NOM", COLUMNA_BBDD = "NOMBRE" });
                db.CAMP_MASCARAS.InsertOnSubmit(new CAMP_MASCARAS { CAMPANAS = camp, CODIGO_MASCARA = "SEX", COLUMNA_BBDD = "SEXO", VALOR_BBDD = "M", VALOR_TRANSFORMADO = "estimado" });
                db.CAMP_MASCARAS.InsertOnSubmit(new CAMP_MASCARAS { CAMPANAS = camp, CODIGO_MASCARA = "SEX", COLUMNA_BBDD = "SEXO", VALOR_BBDD = "F", VALOR_TRANSFORMADO = "estimada" });
                var cuenta = new CORREOS { NOMBRE = "Ventas", USUARIO = "ventas-login", PASSWORD = "secreto", SERVER = "localhost", MAIL = "ventas@example.com", NOMBRE_MAIL = "Equipo de ventas", AUTENTICADO = "S", ACTIVO = cuentaActiva };
                var prog = new CAMP_PROGRAMACION { CAMPANAS = camp, CORREOS = cuenta, FECHA = DateTime.Today, HORA = hora, ERRORES = errores };
                db.CAMP_PROGRAMACION.InsertOnSubmit(prog);
                var dests = recipients.Select(r => new DESTINATARIOS { EMAIL = r[0], NOMBRE = r[1], SEXO = r[2], ACTIVO = r[3], ROBINSON = r[4] }).ToList();
                db.DESTINATARIOS.InsertAllOnSubmit(dests);
                // Saved in two steps: the CAMPANAS_USUARIO rows take camp.ID and each d.ID, which
                // exist only after the first SubmitChanges.
                db.SubmitChanges();
                db.CAMPANAS_USUARIO.InsertAllOnSubmit(dests.Select(d => new CAMPANAS_USUARIO { ID_CAMP = camp.ID, ID_DEST = d.ID }));
                db.SubmitChanges();
                return prog.ID;
            }
        }

        /// <summary>This minute plus offset, seconds dropped.</summary>
        internal static TimeSpan Minute(int offset)
        {
            DateTime now = DateTime.Now;
            // The TimeSpan constructor carries minutes that go negative or past 59 into the hours:
            // at 10:00, Minute(-11) is TimeSpan(10, -11, 0), which is 09:49.
            return new TimeSpan(now.Hour, now.Minute + offset, 0);
        }

        static readonly string[] Ana = { "ana@example.com", "Ana", "F", "A", "N" };
        static readonly string[] Bob = { "bob@example.com", "Bob", "M", "A", "N" };

        [Fact]
        public void SendPass_MailsEachActiveNonRobinsonRecipientAndRecordsTheOutcome()
        {
            using (var s = new StandIns())
            {
                // Cy is inactive (ACTIVO I) and Di is marked ROBINSON (S), so only Ana and Bob are
                // mailed, and the rows of the last two keep a null ERROR.
                int prog = Campaign(s, Minute(-1), new[] { Ana, Bob, new[] { "cy@example.com", "Cy", "M", "I", "N" }, new[] { "di@example.com", "Di", "F", "A", "S" } });

                s.RunMain();

                string[] mails = s.Mails();
                Assert.Equal(2, mails.Length);
                string ana = mails.Single(m => m.Contains("To: \"Ana\" <ana@example.com>"));
                Assert.Contains("From: \"Equipo de ventas\" <ventas@example.com>", ana);
                Assert.Contains("Subject: Novedades de temporada", ana);
                // The =3D is the quoted-printable form of the = in the src attribute, and
                // cid:logo.gif points at the image part whose content-ID follows.
                Assert.Contains("<p>Hola Ana, estimada cliente</p><img src=3D\"cid:logo.gif\">", ana);
                Assert.Contains("content-ID: <logo.gif>", ana);
                Assert.Contains("content-type: text/plain", ana);
                Assert.Contains("<p>Hola Bob, estimado cliente</p>", mails.Single(m => m.Contains("To: \"Bob\" <bob@example.com>")));
                // Two mails and two logins, each with the account's USUARIO and not its MAIL.
                Assert.Equal("ventas-login\nventas-login\n", s.Logins());

                using (var db = new Emailer(s.Conn))
                {
                    Assert.Equal(new[] { "OK", "OK", null, null }, db.CAMPANAS_USUARIO.OrderBy(u => u.ID_DEST).Select(u => u.ERROR).ToArray());
                    // Each execution row carries the schedule row's ID as ID_EJECUCION;
                    // STATUS_CODE is trimmed because the column pads it.
                    Assert.All(db.CAMP_EJECUCION.ToList(), e => { Assert.Equal(prog, e.ID_EJECUCION); Assert.Equal("OK", e.STATUS_CODE.Trim()); });
                    Assert.Equal(2, db.CAMP_EJECUCION.Count());
                    string errores = db.CAMP_PROGRAMACION.Single().ERRORES;
                    // ERRORES holds both markers, start before end; the whole text is the failure
                    // message.
                    Assert.True(errores.IndexOf("Inicio envio") < errores.IndexOf("Fin envio"), errores);
                }
                Assert.Equal("", s.Log());
            }
        }

        [Fact]
        public void Schedule_OutsideTheTenMinuteWindowOrAlreadyStarted_SendsNothing()
        {
            using (var s = new StandIns())
            {
                // One schedule is eleven minutes old, one is a minute ahead, and one is due but
                // already holds the start marker; the unchanged ERRORES below shows that the pass
                // wrote to none of them.
                Campaign(s, Minute(-11), new[] { Ana });
                Campaign(s, Minute(1), new[] { Ana });
                Campaign(s, Minute(-1), new[] { Ana }, errores: " Inicio envio ");

                s.RunMain();

                Assert.Empty(s.Mails());
                using (var db = new Emailer(s.Conn))
                    Assert.Equal(new[] { null, null, " Inicio envio " }, db.CAMP_PROGRAMACION.OrderBy(p => p.ID).Select(p => p.ERRORES).ToArray());
            }
        }

        [Fact]
        public void TwoDueSchedules_GoOutOnePerPassEachWithItsOwnImage()
        {
            using (var s = new StandIns())
            {
                // Both are due, yet the first pass sends only one mail and the second sends the
                // other; the image checks show that no image is carried over from one campaign to
                // the next.
                Campaign(s, Minute(-2), new[] { Ana });
                Campaign(s, Minute(-1), new[] { Bob }, imagen: "foto");

                s.RunMain();
                Assert.Single(s.Mails());
                s.RunMain();

                string ana = s.Mails().Single(m => m.Contains("To: \"Ana\""));
                string bob = s.Mails().Single(m => m.Contains("To: \"Bob\""));
                Assert.Contains("content-ID: <logo.gif>", ana);
                Assert.DoesNotContain("<foto.gif>", ana);
                Assert.Contains("content-ID: <foto.gif>", bob);
                Assert.DoesNotContain("<logo.gif>", bob);
            }
        }

        [Theory]
        [InlineData("DESTINATARIOS")]
        [InlineData("CAMP_MASCARAS")]
        public void FailedLoad_IsLoggedAndThePassStillEnds(string tabla)
        {
            using (var s = new StandIns())
            {
                Campaign(s, Minute(-1), new[] { Ana });
                using (var db = new Emailer(s.Conn))
                    db.ExecuteCommand("DROP TABLE " + tabla);

                s.RunMain();

                Assert.Contains("no such table: dbo." + tabla, s.Log());
                using (var db = new Emailer(s.Conn))
                    Assert.Contains("Fin envio", db.CAMP_PROGRAMACION.Single().ERRORES);
            }
        }

        [Fact]
        public void Error_WhenNeitherTheLogNorTheEventLogCanBeWritten_DoesNotEndThePass()
        {
            using (var s = new StandIns())
            {
                // The log file is moved into a folder that does not exist, and CAMP_PROGRAMACION
                // is dropped so the pass has an error to report.
                File.WriteAllText(s.Settings, File.ReadAllText(s.Settings).Replace(">eMailerService.log<", ">sin-carpeta/eMailerService.log<"));
                using (var db = new Emailer(s.Conn))
                    db.ExecuteCommand("DROP TABLE CAMP_PROGRAMACION");
                // Mono's file event log, in a folder that can't be made: as when the source can't be created.
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(s.Dir, "emailer.db", "eventlog"));
                // Nothing is asserted: the test passes if RunMain returns without throwing. The
                // finally clears the variable, so later tests use the default event log.
                try { s.RunMain(); }
                finally { Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null); }
            }
        }

        [Fact]
        public void InactiveSenderAccount_IsRecordedOnTheScheduleAndNothingIsSent()
        {
            using (var s = new StandIns())
            {
                // The sender account is inactive (I), so the recipient's row keeps a null ERROR
                // and no mail goes out.
                Campaign(s, Minute(-1), new[] { Ana }, cuentaActiva: "I");

                s.RunMain();

                Assert.Empty(s.Mails());
                using (var db = new Emailer(s.Conn))
                {
                    Assert.Contains("No se ha podido cargar el correo de envio", db.CAMP_PROGRAMACION.Single().ERRORES);
                    Assert.Null(db.CAMPANAS_USUARIO.Single().ERROR);
                }
            }
        }

        [Fact]
        public void FailedSend_IsRecordedForThatRecipientAndTheNextIsStillSent()
        {
            using (var s = new StandIns())
            {
                // The first recipient has an address that can't be parsed; its execution row
                // (ID_DEST 1, the first identity given) records Error with a FormatException,
                // while Bob's mail still goes out.
                Campaign(s, Minute(-1), new[] { new[] { "no es una direccion", "Roto", "M", "A", "N" }, Bob });

                s.RunMain();

                Assert.Single(s.Mails());
                using (var db = new Emailer(s.Conn))
                {
                    Assert.Equal(new[] { "Error", "OK" }, db.CAMPANAS_USUARIO.OrderBy(u => u.ID_DEST).Select(u => u.ERROR).ToArray());
                    CAMP_EJECUCION fallo = db.CAMP_EJECUCION.Single(e => e.ID_DEST == 1);
                    Assert.Equal("Error", fallo.STATUS_CODE.Trim());
                    Assert.Contains("FormatException", fallo.ERROR);
                }
            }
        }
    }
}
