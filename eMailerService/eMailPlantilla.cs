/*
 * Holds one email campaign template: its HTML in plantillaCode, the "#{...}#" masks found in it
 * and the images its img tags point to. It reads and writes them through the Emailer LINQ to SQL
 * context opened on eMailerMail.conn. cargar fills lId, the name, the template and both lists from
 * the database for one campaign. analiza scans plantillaCode: it stores each local image file in
 * IMAGENES and lists it, then rebuilds the mask list. Each mask keeps parallel arrays of database
 * values and their translations, edited by actTrans and deleteArray and read by getTrans and
 * getMascaraTrans. getPreview needs lId set by cargar; it points image sources at a temp folder
 * and writes the campaign's images there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Drawing;
using System.Data;
using System.IO;

namespace eMailerService
{
    class eMailPlantilla
    {
        /// <summary>
        /// One image of the template; img stays null for entries added by addImagenTolist, which
        /// store only id and name.
        /// </summary>
        public struct imagen
        {
            public int id;
            public string nombre;
            public string extension;
            public byte[] img;
            public string comentario;

            public imagen(int ID, string Nombre, string Extension, byte[] Img, string Comentarios)
            {
                id = ID;
                nombre = Nombre;
                extension = Extension;
                img = Img;
                comentario = Comentarios;
            }
        }

        /// <summary>
        /// A mask links a template code to a column, and valbbdd[i] pairs with valtrans[i], so both
        /// arrays must be kept the same length.
        /// </summary>
        public struct mascara
        {
            public int id;
            public string codigo;    //Codigo de la mascara en la BBDD (Nombre)
            public string columna;   //Nombre de la columna de la BBDD con la tabla especificada en la campaña
            public string[] valbbdd; //En caso de tipo texto puede haber mas de un valor mas por asociar diferente (Ejemplo masculino, femenino, etc)
            public string[] valtrans;

            public mascara(int ID, string Codigo, string Columna, string[] Valbbdd, string[] Valtrans)
            {
                id = ID;
                codigo = Codigo;     //Codigo de la mascara en la BBDD Variable en lugar de la mascara (#{NOMBRE}#)
                columna = Columna;   //Nombre de la columna de la tabla de la BBDD con la tabla especificada en la campaña
                valbbdd = Valbbdd;   //Si el tipo de la variable es TEXTO y REGISTRO enumera los diferentes valores asociados
                                     //       1,...,n    --> Texto
                                     //       true,false --> Registro
                valtrans = Valtrans;
            }

            /// <summary>
            /// The type is a struct, so setting these properties on a copy taken from a List
            /// changes only the copy until it is stored back, as asociar and actTrans do.
            /// </summary>
            public string Mascara
            {
                get { return this.codigo; }
                set { this.codigo = value; }
            }
            public string Columna
            {
                get { return this.columna; }
                set { this.columna = value; }
            }
            public string[] ValBBDD
            {
                get { return this.valbbdd; }
                set { this.valbbdd = value; }
            }
            public string[] ValTrans
            {
                get { return this.valtrans; }
                set { this.valtrans = value; }
            }

            /// <summary>
            /// Walks valtrans.Length but also reads valbbdd[i], so valbbdd must be at least as long
            /// or an IndexOutOfRangeException is thrown.
            /// </summary>
            public ArrayList getTrans()
            {
                ArrayList A = new ArrayList();
                trans T;
                for (int i = 0; i < this.valtrans.Length; i++)
                {
                    T = new trans(this.valbbdd[i],this.valtrans[i]);
                    A.Add(T);
                }
                return A;
            }

            /// <summary>
            /// The first equal entry wins; with valbbdd {"1","2"} and valtrans {"Sr.","Sra."}, "2"
            /// gives "Sra." and "3" comes back unchanged as "3".
            /// </summary>
            public string getValorTrans(string valorBBDD)
            { 
                for(int i=0;i<this.valbbdd.Length;i++)
                {
                    if (this.valbbdd[i]==valorBBDD) return this.valtrans[i];
                }
                return valorBBDD;
            }
        }
        public struct trans
        {
            public string Dato;
            public string Texto;
            public trans(string Valbbdd,string Valtrans)
            {
                Dato = Valbbdd;
                Texto = Valtrans;
            }
        }

        /// <summary>
        /// previewCode is only filled by getPreview, as plantillaCode with image sources rewritten.
        /// </summary>
        public string plantillaCode;
        public string previewCode;

        /// <summary>
        /// -1 means no campaign loaded; cargar sets it and getImgsPlantilla filters by it.
        /// </summary>
        public int lId = -1;
        public string lNombre = "";
        public string lComentario = "";

        public List<mascara> mascaras = new List<mascara>();
        public List<imagen> imagenes = new List<imagen>();

        /// <summary>
        /// A new mask starts with one empty value and one empty translation. The first branch adds
        /// a non-empty code that is not listed yet. The second adds when the column is non-empty
        /// and unused, even if the code is already listed, so ("", "SEXO") creates a code-less mask
        /// for SEXO.
        /// </summary>
        public void addMascaraTolist(string masc, string colum)
        {
            string[] valbbdd;
            string[] valtrans;
            valbbdd = new string[] {""};
            valtrans = new string[] {""};
            if(this.mascaras.FindIndex(m => m.codigo ==masc)<0 &&masc!=null && masc!="")
            {
                this.addMascara(-1, masc, colum, valbbdd, valtrans);
            }
            else if (this.mascaras.FindIndex(m => m.columna == colum) < 0 && colum != null && colum != "")
            {
                this.addMascara(-1, masc, colum, valbbdd, valtrans);
            }
        }
        /// <summary>
        /// An empty code adds nothing, since both branches of the two-argument overload then fail
        /// on the empty code and empty column.
        /// </summary>
        public void addMascaraTolist(string masc)
        {
            if (this.mascaras.FindIndex(m => m.codigo == masc) < 0)
            {
                this.addMascaraTolist(masc, "");
            }
        }
        /// <summary>
        /// Duplicates are detected by name only; the entry gets no bytes and an empty extension.
        /// </summary>
        public void addImagenTolist(string img,int id)
        {
            if(this.imagenes.FindIndex(i => i.nombre ==img)<0)
            {
                this.addImage(id, img, "", null, "");
            }
        }
        /// <summary>
        /// The list is replaced first, so masks and translations loaded by cargar are dropped. The
        /// returned count counts every occurrence, while the list keeps one mask per code: "#{A}# x
        /// #{A}#" gives "2" but a single mask. Each search resumes at the previous "}#", and an
        /// unclosed "#{" ends the scan.
        /// </summary>
        public string analizaMascaras()
        {
            this.mascaras = new List<mascara>();

            string res = "";
            int ini = 0;
            int fin = 0;
            int cont=0;

            while(ini>-1)
            {
                ini = plantillaCode.IndexOf("#{",fin);
                if(ini>-1)
                {
                    ini = ini+ "#{".Length;
                    fin = plantillaCode.IndexOf("}#",ini);
                    if (fin > -1)
                    {
                        string tmpMasc = plantillaCode.Substring(ini, fin - ini);
                        addMascaraTolist(tmpMasc);
                        cont++;
                    }
                    else ini = -1;
                }
            }

            res = cont.ToString() + this.translate(" Mascaras encontradas.");

            return res;
        }

        /// <summary>
        /// Only the first mask with that column is used. An unknown column, or a translation that
        /// is empty or whitespace, falls back to the raw value.
        /// </summary>
        public string getMascaraTrans(string colum, string value)
        {
            string Result;
            Result = value;
            int i = this.mascaras.FindIndex(m => m.columna == colum);
            if (i>-1)
            {
                Result = this.mascaras[i].getValorTrans(value);
            }
            if (string.IsNullOrWhiteSpace(Result)) Result = value;
            if (string.IsNullOrEmpty(Result)) Result = value;
            return Result;
        }

        /// <summary>
        /// Positions are searched in a lower-cased copy and used on the original text. Each
        /// "&lt;img" is followed to its next src=" and the quoted value is taken. Sources
        /// containing "http:" are skipped. The rest are saved from disk with grabaImagen and listed
        /// by the part after the last "/". For example, "img/logo.png" is saved and listed as
        /// "logo.png", with the id returned by the save, or -1 if it failed. Unlike masks, the
        /// image list is not cleared first, and the count includes failed saves.
        /// </summary>
        public string analizaImagenes()
        {
            string res = "";
            int ini = 0;
            int fin = 0;
            int cont = 0;
            while (ini > -1)
            {
                ini = plantillaCode.ToLower().IndexOf( "<img" , fin );
                if(ini > -1) ini = plantillaCode.ToLower().IndexOf("src=\"",  ini + 4 );
                if (ini > -1)
                {
                    ini = ini + "src=\"".Length;
                    fin = plantillaCode.ToLower().IndexOf("\"", ini);
                    if (fin > -1)
                    {
                        string tmpImg = plantillaCode.Substring(ini, fin - ini);
                        if (tmpImg.ToLower().IndexOf("http:") < 0)
                        {
                            string tmpNombre = tmpImg.Substring(tmpImg.LastIndexOf("/") + 1, tmpImg.Length - tmpImg.LastIndexOf("/") - 1);
                            int tmpId = -1;
                            grabaImagen(tmpImg,"",ref tmpId);
                            addImagenTolist(tmpNombre,tmpId);
                            cont++;
                        }
                    }
                    else ini = -1;
                }
            }
            res = cont.ToString() + this.translate(" Imagenes encontradas.");
            return res;
        }

        /// <summary>
        /// Result is never changed, so the method always returns "". A null or empty nombre matches
        /// every name, and id -1 matches every id. Several matching campaigns leave the fields of
        /// the last one read. If none match, lId stays -1. Images and masks are appended to the
        /// existing lists without clearing them.
        /// </summary>
        public string cargar(int id, string nombre)
        {
            string Result = "";
            Emailer db = new Emailer(eMailerMail.conn);

            this.lId = -1;
            var c = from cam in db.CAMPANAS
                    where (cam.NOMBRE.Contains(nombre) || nombre == null || nombre == "") && (cam.ID == id || id == null || id == -1 )
                    select new
                    {
                        ID = cam.ID,
                        NOMBRE = cam.NOMBRE,
                        PLANTILLA = cam.PLANTILLA_MAIL,
                        COMENTARIOS = cam.COMENTARIOS
                    };
            foreach (var ca in c.Distinct())
            {
                this.lId = ca.ID;
                this.lNombre = ca.NOMBRE;
                this.plantillaCode = ca.PLANTILLA;
                this.lComentario = ca.COMENTARIOS;
            }
            var i = from img in db.CAMP_IMG
                    join ima in db.IMAGENES on img.ID_IMAGEN equals ima.ID
                    where img.ID_CAMP == this.lId
                    select new
                    {
                        ID = ima.ID,
                        NOMBRE = ima.NOMBRE,
                        EXTENSION = ima.EXTENSION,
                        IMAGEN = ima.IMAGEN,
                        DESCR = ima.DESCRIPCION
                    };
            foreach (var im in i.Distinct())
            {
                this.addImage(im.ID, im.NOMBRE, im.EXTENSION, im.IMAGEN.ToArray(), im.DESCR);
            }
            // Rows of one campaign sharing a mask code become one mascara, in code order.
            var m = from mas in db.CAMP_MASCARAS
                    where mas.ID_CAMP == this.lId
                    group mas by mas.CODIGO_MASCARA into mascaraCode
                    orderby mascaraCode.Key
                    select mascaraCode;

            foreach (var M in m)
            {
                // num sizes both arrays so the i-th row's value and translation land at the same
                // index.
                int num = M.Count();
                string[] vbbdd = new string[num];
                string[] vtrans = new string[num];
                int i2 = 0;
                int id2 = 0;
                string cod="";
                string col="";
                foreach (CAMP_MASCARAS Ca in M)
                {
                    vbbdd[i2] = Ca.VALOR_BBDD;
                    vtrans[i2] = Ca.VALOR_TRANSFORMADO;
                    cod = Ca.CODIGO_MASCARA;
                    col = Ca.COLUMNA_BBDD;
                    id2 = Ca.ID_MASCARA;
                    i2++;
                }
                // id and column come from the group's last row, since every iteration overwrites
                // them.
                this.addMascara(id2, cod, col, vbbdd, vtrans);
            }
 
            return Result;
        }
        /// <summary>
        /// Images are analysed before masks; the result looks like "2 Imagenes encontradas. : 3
        /// Mascaras encontradas.".
        /// </summary>
        public string analiza()
        {
            string res = "";
            res = res + this.analizaImagenes();
            res = res + " : " + this.analizaMascaras();
            return res;
        }
        public void addImage(int id,string nombre, string extension, byte[] img,string comentarios)
        {
            this.imagenes.Add(new imagen(id, nombre, extension,img, comentarios));
        }
        public void addMascara(int ID, string Codigo, string Columna,string[] Valbbdd, string[] Valtrans)
        {
            this.mascaras.Add(new mascara(ID,Codigo, Columna,Valbbdd,Valtrans));
        }

        /// <summary>
        /// Splits on the last backslash and last dot, so "C:\img\logo.png" gives name "logo" and
        /// extension ".png". For "img/logo.png" there is no backslash, so the name is "img/logo". A
        /// file name without a dot makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public string grabaImagen(string PathImagen,string descripcion, ref int id)
        {
            string nuevonombre = PathImagen.Substring(PathImagen.LastIndexOf(@"\") + 1, PathImagen.Length - PathImagen.LastIndexOf(@"\") - 1);
            string ext = nuevonombre.Substring(nuevonombre.LastIndexOf("."));
            nuevonombre = nuevonombre.Substring(0,nuevonombre.LastIndexOf("."));
            return (this.grabaImagen(PathImagen, nuevonombre, ext, descripcion,ref id));
        }

        /// <summary>
        /// An image is matched by name. A new name inserts a row, and an existing one gets its
        /// extension and bytes replaced but keeps its description. id receives the row's ID, or -1
        /// when the file is missing or the save throws. The message always starts with the success
        /// sentence, with any error text appended. SingleOrDefault throws if more than one row
        /// shares the name.
        /// </summary>
        public string grabaImagen(string PathImagen,String nombre,String extension,string descripcion,ref int id)
        {
            Emailer db = new Emailer(eMailerMail.conn);
            string res = "Se ha insertado la imagen con exito.";

            if (File.Exists(PathImagen))
            {
                System.Data.Linq.Binary rawImage = new System.Data.Linq.Binary(System.IO.File.ReadAllBytes(PathImagen));

                IMAGENES img = db.IMAGENES.Where(c => c.NOMBRE == nombre).SingleOrDefault();
                if (img == null)
                {
                    #region InsertImagenBBDD

                    try
                    {
                        IMAGENES I = new IMAGENES
                        {
                            NOMBRE = nombre,
                            EXTENSION = extension,
                            IMAGEN = rawImage,
                            DESCRIPCION = descripcion
                        };
                        db.IMAGENES.InsertOnSubmit(I);
                        db.SubmitChanges();
                        // Read after SubmitChanges, once the stored row's key has been written
                        // back to I.
                        id = I.ID;
                    }
                    catch (Exception ex)
                    {
                        res = res + "Error : " + ex.ToString();
                        id = -1;
                    }
                    #endregion
                }
                else
                {
                    try
                    {
                        img.EXTENSION = extension;
                        img.IMAGEN = rawImage;
                        id = img.ID;
                        db.SubmitChanges();
                    }
                    catch (Exception ex)
                    {
                        res = res + "Error : " + ex.ToString();
                        id = -1;
                    }
                }
            }
            else
            {
                res = res + "Error : No existe el fichero";
                id = -1;
            }
            return res;
        }

        /// <summary>
        /// An unknown code makes x -1 and the list indexer throw. The copy is written back because
        /// mascara is a struct.
        /// </summary>
        public void asociar(string masc, string column)
        {
            int x = this.mascaras.FindIndex(m => m.codigo == masc);
            mascara M = this.mascaras[x];
            M.Columna = column;
            this.mascaras[x]=M;
        }

        /// <summary>
        /// x picks the array: 0 writes the database value, 1 writes the translation, any other x
        /// changes nothing. If y is past the end, both arrays grow to y+1 first, so they stay
        /// parallel, e.g. y=3 on length-1 arrays gives length 4. A mask with an empty code is
        /// created when no mask uses the column.
        /// </summary>
        public void actTrans(int x,int y, string val,string col)
        {
            int x2 = this.mascaras.FindIndex(m => m.columna == col);
            if (x2 < 0)
            {
                // A code-less mask is created so the column has somewhere to store values.
                this.addMascaraTolist("", col);
                x2 = this.mascaras.FindIndex(m => m.columna == col);
            }
            mascara M = this.mascaras[x2];
            if (x == 0)
            {
                if (y >= M.valbbdd.Length)
                {
                    // Both arrays are resized together to y+1 even when only one is written, so
                    // indices stay paired.
                    M.valbbdd = (string[])eMailerMail.ResizeArray(M.valbbdd, y + 1);
                    M.valtrans = (string[])eMailerMail.ResizeArray(M.valtrans, y + 1);
                }
                M.valbbdd[y] = val;
            }
            if (x == 1)
            {
                if (y >= M.valtrans.Length)
                {
                    M.valbbdd = (string[])eMailerMail.ResizeArray(M.valbbdd, y + 1);
                    M.valtrans = (string[])eMailerMail.ResizeArray(M.valtrans, y + 1);
                }
                M.valtrans[y] = val;
            }
            // Stores the changed struct copy back in the list.
            this.mascaras[x2] = M;
        }
        /// <summary>
        /// x is not used; both arrays of the column's mask are passed to eMailerMail.ResizeArray
        /// with the same length y+1.
        /// </summary>
        public void deleteArray(int x, int y, string col)
        {
            int x2 = this.mascaras.FindIndex(m => m.columna == col);
            if (x2 < 0)
            {
                this.addMascaraTolist("", col);
                x2 = this.mascaras.FindIndex(m => m.columna == col);
            }
            // x2 can still be -1, for example when col is null or empty and no mask has it,
            // because addMascaraTolist then adds nothing.
            if (x2 >= 0)
            {
                mascara M = this.mascaras[x2];
                M.valbbdd = (string[])eMailerMail.ResizeArray(M.valbbdd, y + 1);
                M.valtrans = (string[])eMailerMail.ResizeArray(M.valtrans, y + 1);
                this.mascaras[x2] = M;
            }
        }
        /// <summary>
        /// Returns string[2] pairs {value, translation}, with nulls turned into "". An unknown
        /// column yields a single empty pair, and a mask whose valbbdd is shorter than valtrans
        /// throws.
        /// </summary>
        public ArrayList getTrans(string col)
        {
            int x = this.mascaras.FindIndex(m => m.columna == col);
            ArrayList trans = new ArrayList();
            if (x >= 0)
            {
                mascara M = this.mascaras[x];
                for (int y = 0; y < M.valtrans.Length; y++)
                {
                    string val = "";
                    string val2 = "";
                    if (M.valbbdd[y] != null) val = M.valbbdd[y].ToString();
                    if (M.valtrans[y] != null) val2 = M.valtrans[y].ToString();
                    string[] t = new string[] { val, val2 };
                    trans.Add(t);
                }
            }
            else
            {
                string val = "";
                string val2 = "";
                string[] t = new string[] { val, val2 };
                trans.Add(t);
            }
            return trans;
        }

        public void getPreview()
        {
            string path = tempDir();
            path = "file:///"+path.Replace(@"\","/");
            this.previewCode = this.cambiaPathImgPlantilla(path);
            this.getImgsPlantilla();
        }
        /// <summary>
        /// Creates the folder on first use and returns it with a trailing backslash, so callers
        /// append file names directly.
        /// </summary>
        public string tempDir()
        {
            string tempDir = Path.GetTempPath() + "eMailerTemp";
            if (!Directory.Exists(tempDir))
            {
                Directory.CreateDirectory(tempDir);
            }
            return tempDir + @"\";
        }
        public void GrabaImgPlantilla(Image img, string path, string nombre, string extension)
        {
            // path must end with a separator and extension must include its dot, as the values
            // from tempDir and IMAGENES do.
            string nombreTMP = path + nombre + extension;
            img.Save(nombreTMP);
        }
        /// <summary>
        /// The search copy is lower-cased with "\" turned to "/"; both keep the length, so its
        /// positions index the original. Each folder part found is replaced everywhere in the
        /// template, e.g. "img/logo.png" becomes prefix + "logo.png"; a source with no folder,
        /// e.g. "logo.png", gets the prefix in front. An unclosed quote ends the scan.
        /// </summary>
        public string cambiaPathImgPlantilla(string prefix)
        {
            // An empty or null template is set to " " on the object itself, so the scan below runs
            // without special cases.
            if (this.plantillaCode == null || this.plantillaCode == "") this.plantillaCode = " ";
            string pag = this.plantillaCode.ToLower().Replace(@"\", "/");
            string result = this.plantillaCode;
            int ini = 0;
            int fin = 0;
            while (ini > -1)
            {
                ini = pag.IndexOf("<img", fin);
                if (ini > -1) ini = pag.IndexOf("src=\"", ini + 4);
                if (ini > -1)
                {
                    ini = ini + "src=\"".Length;
                    fin = pag.IndexOf("\"", ini);
                    if (fin > -1)
                    {
                        string tmpImg = this.plantillaCode.Substring(ini, fin - ini);
                        if (tmpImg.ToLower().IndexOf("http:") < 0)
                        {
                            string path = tmpImg.Substring(0,tmpImg.LastIndexOf("/")+1);
                            if(path.Length>0)
                            {

                                // Replace works on the whole template, so the same folder text is
                                // also swapped outside img tags and inside other sources.
                                result = result.Replace(path, prefix);
                            }
                            else
                            {
                                path = tmpImg.Substring(0, tmpImg.LastIndexOf(@"\") + 1);
                                if (path.Length > 0)
                                {

                                    result = result.Replace(path, prefix);
                                }
                                else if (tmpImg != "")
                                {
                                    // The quotes keep a bare name from matching inside longer
                                    // names, such as "logo.png" inside "biglogo.png".
                                    result = result.Replace("\"" + tmpImg + "\"", "\"" + prefix + tmpImg + "\"");
                                }
                            }
                        }
                    }
                    else ini = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Every user message passes through here and currently comes back unchanged.
        /// </summary>
        public string translate(string val)
        {
            return val;
        }
        /// <summary>
        /// Each image linked to campaign lId is decoded from its stored bytes and saved to the temp
        /// folder as NOMBRE plus EXTENSION.
        /// </summary>
        public void getImgsPlantilla()
        {
            Image Img;
            string nombre;
            string extension;
            Emailer db = new Emailer(eMailerMail.conn);

            var i = from ima in db.IMAGENES
                    join img in db.CAMP_IMG on ima.ID equals img.ID_IMAGEN
                    where img.ID_CAMP == this.lId
                    select new
                    {
                        IMAGEN = ima.IMAGEN,
                        NOMBRE = ima.NOMBRE,
                        EXTENSION = ima.EXTENSION
                    };
            foreach (var im in i.Distinct())
            {
                Img = Image.FromStream(new MemoryStream(im.IMAGEN.ToArray()));
                nombre = im.NOMBRE;
                extension = im.EXTENSION;
                this.GrabaImgPlantilla(Img, this.tempDir(),nombre,extension);
                // The Image is released after each save, so its handle isn't kept while the loop
                // continues.
                Img.Dispose();
            }

        }
    }
}
