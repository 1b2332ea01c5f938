-- Database emailer: the eleven tables of the Emailer context, as its mapping attributes give them.
CREATE TABLE [dbo].[CAMPANAS] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NOMBRE] nvarchar(250) NOT NULL,
    [FECHA_INICIO] datetime NULL,
    [FECHA_FIN] datetime NULL,
    [COMENTARIOS] nvarchar(2500) NULL,
    [PLANTILLA_MAIL] text NULL,
    [ACTIVO] nvarchar(1) NULL
);

CREATE TABLE [dbo].[CORREOS] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NOMBRE] nvarchar(50) NULL,
    [TIPO] nvarchar(10) NULL,
    [USUARIO] nvarchar(250) NULL,
    [PASSWORD] nvarchar(250) NULL,
    [SERVER] nvarchar(250) NULL,
    [MAIL] nvarchar(250) NULL,
    [AUTENTICADO] char(1) NULL,
    [NOMBRE_MAIL] nvarchar(250) NULL,
    [ACTIVO] nvarchar(1) NULL
);

CREATE TABLE [dbo].[DESTINATARIOS] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [EMAIL] nvarchar(124) NOT NULL,
    [NOMBRE] nvarchar(256) NULL,
    [APELLIDOS] nvarchar(256) NULL,
    [SEXO] char(1) NULL,
    [EMPRESA] nvarchar(256) NULL,
    [CARGO] nvarchar(256) NULL,
    [ACTIVO] char(1) NULL,
    [ROBINSON] char(1) NULL,
    [ATRIBUTO1] nvarchar(256) NULL,
    [ATRIBUTO2] nvarchar(256) NULL,
    [ATRIBUTO3] nvarchar(256) NULL,
    [ATRIBUTO4] nvarchar(256) NULL,
    [ATRIBUTO5] nvarchar(256) NULL,
    [LAST_UPDATE_DATE] datetime NULL
);

CREATE TABLE [dbo].[IMAGENES] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NOMBRE] nvarchar(60) NOT NULL,
    [EXTENSION] nvarchar(10) NOT NULL,
    [IMAGEN] image NOT NULL,
    [DESCRIPCION] nvarchar(256) NULL
);

CREATE TABLE [dbo].[CAMP_IMG] (
    [ID_CAMP] int NOT NULL REFERENCES [CAMPANAS] ([ID]),
    [ID_IMAGEN] int NOT NULL REFERENCES [IMAGENES] ([ID]),
    PRIMARY KEY ([ID_CAMP], [ID_IMAGEN])
);

CREATE TABLE [dbo].[CAMP_MASCARAS] (
    [ID_MASCARA] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_CAMP] int NOT NULL REFERENCES [CAMPANAS] ([ID]),
    [CODIGO_MASCARA] nvarchar(50) NOT NULL,
    [COLUMNA_BBDD] nvarchar(50) NULL,
    [VALOR_BBDD] nvarchar(256) NULL,
    [VALOR_TRANSFORMADO] nvarchar(256) NULL
);

CREATE TABLE [dbo].[CAMP_PROGRAMACION] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID_CAMP] int NOT NULL REFERENCES [CAMPANAS] ([ID]),
    [ID_CORREO] int NOT NULL REFERENCES [CORREOS] ([ID]),
    [FECHA] date NULL,
    [HORA] time(7) NULL,
    [ERRORES] nvarchar(2000) NULL
);

CREATE TABLE [dbo].[CAMPANAS_USUARIO] (
    [ID_CAMP] int NOT NULL,
    [ID_DEST] int NOT NULL,
    [FECHA] datetime NULL,
    [ERROR] nvarchar(10) NULL,
    PRIMARY KEY ([ID_CAMP], [ID_DEST])
);

CREATE TABLE [dbo].[CAMP_EJECUCION] (
    [ID_EJECUCION] int NOT NULL,
    [ID_CAMP] int NOT NULL,
    [ID_DEST] int NOT NULL,
    [FECHA] datetime NULL,
    [ERROR] nvarchar(2000) NULL,
    [STATUS_CODE] nchar(10) NULL,
    PRIMARY KEY ([ID_EJECUCION], [ID_CAMP], [ID_DEST])
);

CREATE TABLE [dbo].[ERRORLOG] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DATE_TIME] datetime NULL,
    [MODULE] nvarchar(50) NULL,
    [ERROR_MSG] nvarchar(500) NULL
);

CREATE TABLE [dbo].[LOVS] (
    [CAMPO] nvarchar(250) NOT NULL,
    [IDIOMA] char(2) NOT NULL,
    [DESCRIPCION] nvarchar(250) NOT NULL,
    [VALOR] nvarchar(250) NOT NULL,
    PRIMARY KEY ([CAMPO], [IDIOMA])
);
