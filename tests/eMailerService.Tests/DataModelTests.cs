/*
 * Writes one row to each of eleven tables through the Emailer LINQ to SQL context on the StandIns
 * connection, linking them by association properties and by plain ID columns. It then reads them
 * back through a second context, checks values and associations, and checks that an update made on
 * rows read back is saved.
 */
using System;
using System.Data.Linq;
using System.Linq;
using Xunit;

namespace eMailerService.Tests
{
    public class DataModelTests
    {
        [Fact]
        public void Emailer_WritesAndReadsBackTheElevenTablesWithTheirAssociations()
        {
            using (var s = new StandIns())
            {
                var inicio = new DateTime(2026, 3, 1, 9, 15, 30, 7);
                using (var db = new Emailer(s.Conn))
                {
                    // The 9000-character template and the 10000-byte image go past the 8000-byte
                    // limit of a character or binary value that is not MAX, so they have to travel
                    // as large values both ways.
                    var camp = new CAMPANAS { NOMBRE = "Primavera", FECHA_INICIO = inicio, PLANTILLA_MAIL = new string('x', 9000) };
                    db.CAMP_IMG.InsertOnSubmit(new CAMP_IMG { CAMPANAS = camp, IMAGENES = new IMAGENES { NOMBRE = "foto", EXTENSION = ".jpg", IMAGEN = new Binary(new byte[10000]) } });
                    db.CAMP_MASCARAS.InsertOnSubmit(new CAMP_MASCARAS { CAMPANAS = camp, CODIGO_MASCARA = "NOM", COLUMNA_BBDD = "NOMBRE" });
                    db.CAMP_PROGRAMACION.InsertOnSubmit(new CAMP_PROGRAMACION { CAMPANAS = camp, CORREOS = new CORREOS { NOMBRE = "Ventas", AUTENTICADO = "S" }, FECHA = new DateTime(2026, 3, 2), HORA = new TimeSpan(0, 8, 5, 0, 125) });
                    var dest = new DESTINATARIOS { EMAIL = "ana@example.com", SEXO = "F" };
                    db.DESTINATARIOS.InsertOnSubmit(dest);
                    db.ERRORLOG.InsertOnSubmit(new ERRORLOG { DATE_TIME = inicio, MODULE = "envio", ERROR_MSG = "fallo" });
                    db.LOVS.InsertOnSubmit(new LOVS { CAMPO = "SEXO", IDIOMA = "ES", DESCRIPCION = "Mujer", VALOR = "F" });
                    db.SubmitChanges();
                    // These two rows take camp.ID and dest.ID as plain values rather than through
                    // an association, so the first SubmitChanges has to run first to fill in those
                    // identities.
                    db.CAMPANAS_USUARIO.InsertOnSubmit(new CAMPANAS_USUARIO { ID_CAMP = camp.ID, ID_DEST = dest.ID, ERROR = "OK" });
                    db.CAMP_EJECUCION.InsertOnSubmit(new CAMP_EJECUCION { ID_EJECUCION = 7, ID_CAMP = camp.ID, ID_DEST = dest.ID, STATUS_CODE = "OK" });
                    db.SubmitChanges();
                }

                using (var db = new Emailer(s.Conn))
                {
                    CAMPANAS camp = db.CAMPANAS.Single();
                    Assert.Equal(inicio, camp.FECHA_INICIO);
                    Assert.Equal(9000, camp.PLANTILLA_MAIL.Length);
                    Assert.Equal(10000, camp.CAMP_IMG.Single().IMAGENES.IMAGEN.Length);
                    Assert.Equal("NOMBRE", camp.CAMP_MASCARAS.Single().COLUMNA_BBDD);
                    CAMP_PROGRAMACION prog = camp.CAMP_PROGRAMACION.Single();
                    Assert.Equal("Ventas", prog.CORREOS.NOMBRE);
                    Assert.Equal(new DateTime(2026, 3, 2), prog.FECHA);
                    Assert.Equal(new TimeSpan(0, 8, 5, 0, 125), prog.HORA);
                    Assert.Equal("F", db.DESTINATARIOS.Single().SEXO);
                    Assert.Equal("OK", db.CAMPANAS_USUARIO.Single(u => u.ID_CAMP == camp.ID).ERROR);
                    // STATUS_CODE comes back padded with spaces to ten characters, so it reads
                    // back as a fixed-length column; the other string columns compare unpadded.
                    Assert.Equal("OK        ", db.CAMP_EJECUCION.Single().STATUS_CODE);
                    Assert.Equal(inicio, db.ERRORLOG.Single().DATE_TIME);
                    Assert.Equal("Mujer", db.LOVS.Single().DESCRIPCION);

                    // An update finds its row again by every original value read back.
                    prog.ERRORES = "Inicio envio";
                    db.SubmitChanges();
                }
                // A new context shows the value stored in the database rather than the entity the
                // previous context still holds.
                using (var db = new Emailer(s.Conn))
                    Assert.Equal("Inicio envio", db.CAMP_PROGRAMACION.Single().ERRORES);
            }
        }
    }
}
