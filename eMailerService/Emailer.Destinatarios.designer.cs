namespace eMailerService
{
	using System;
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	
	
	[Table(Name="dbo.DESTINATARIOS")]
	public class DESTINATARIOS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _EMAIL;
		
		private string _NOMBRE;
		
		private string _APELLIDOS;
		
		private string _SEXO;
		
		private string _EMPRESA;
		
		private string _CARGO;
		
		private string _ACTIVO;

		private string _ROBINSON;

		private string _ATRIBUTO1;
		
		private string _ATRIBUTO2;
		
		private string _ATRIBUTO3;
		
		private string _ATRIBUTO4;
		
		private string _ATRIBUTO5;
		
		private Nullable<System.DateTime> _LAST_UPDATE_DATE;
		
		public DESTINATARIOS()
		{
		}
		
		[Column(Storage="_ID", AutoSync = AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[Column(Storage="_EMAIL", DbType="NVarChar(124) NOT NULL", CanBeNull=false)]
		public string EMAIL
		{
			get
			{
				return this._EMAIL;
			}
			set
			{
				if ((this._EMAIL != value))
				{
					this.SendPropertyChanging();
					this._EMAIL = value;
					this.SendPropertyChanged("EMAIL");
				}
			}
		}
		
		[Column(Storage="_NOMBRE", DbType="NVarChar(256)")]
		public string NOMBRE
		{
			get
			{
				return this._NOMBRE;
			}
			set
			{
				if ((this._NOMBRE != value))
				{
					this.SendPropertyChanging();
					this._NOMBRE = value;
					this.SendPropertyChanged("NOMBRE");
				}
			}
		}
		
		[Column(Storage="_APELLIDOS", DbType="NVarChar(256)")]
		public string APELLIDOS
		{
			get
			{
				return this._APELLIDOS;
			}
			set
			{
				if ((this._APELLIDOS != value))
				{
					this.SendPropertyChanging();
					this._APELLIDOS = value;
					this.SendPropertyChanged("APELLIDOS");
				}
			}
		}
		
		[Column(Storage="_SEXO", DbType="Char(1)")]
		public string SEXO
		{
			get
			{
				return this._SEXO;
			}
			set
			{
				if ((this._SEXO != value))
				{
					this.SendPropertyChanging();
					this._SEXO = value;
					this.SendPropertyChanged("SEXO");
				}
			}
		}
		
		[Column(Storage="_EMPRESA", DbType="NVarChar(256)")]
		public string EMPRESA
		{
			get
			{
				return this._EMPRESA;
			}
			set
			{
				if ((this._EMPRESA != value))
				{
					this.SendPropertyChanging();
					this._EMPRESA = value;
					this.SendPropertyChanged("EMPRESA");
				}
			}
		}
		
		[Column(Storage="_CARGO", DbType="NVarChar(256)")]
		public string CARGO
		{
			get
			{
				return this._CARGO;
			}
			set
			{
				if ((this._CARGO != value))
				{
					this.SendPropertyChanging();
					this._CARGO = value;
					this.SendPropertyChanged("CARGO");
				}
			}
		}
		
		[Column(Storage="_ACTIVO", DbType="Char(1)")]
		public string ACTIVO
		{
			get
			{
				return this._ACTIVO;
			}
			set
			{
				if ((this._ACTIVO != value))
				{
					this.SendPropertyChanging();
					this._ACTIVO = value;
					this.SendPropertyChanged("ACTIVO");
				}
			}
		}

		[Column(Storage = "_ROBINSON", DbType = "Char(1)")]
		public string ROBINSON
		{
			get
			{
				return this._ROBINSON;
			}
			set
			{
				if ((this._ROBINSON != value))
				{
					this.SendPropertyChanging();
					this._ROBINSON = value;
					this.SendPropertyChanged("ROBINSON");
				}
			}
		}
		
		[Column(Storage="_ATRIBUTO1", DbType="NVarChar(256)")]
		public string ATRIBUTO1
		{
			get
			{
				return this._ATRIBUTO1;
			}
			set
			{
				if ((this._ATRIBUTO1 != value))
				{
					this.SendPropertyChanging();
					this._ATRIBUTO1 = value;
					this.SendPropertyChanged("ATRIBUTO1");
				}
			}
		}
		
		[Column(Storage="_ATRIBUTO2", DbType="NVarChar(256)")]
		public string ATRIBUTO2
		{
			get
			{
				return this._ATRIBUTO2;
			}
			set
			{
				if ((this._ATRIBUTO2 != value))
				{
					this.SendPropertyChanging();
					this._ATRIBUTO2 = value;
					this.SendPropertyChanged("ATRIBUTO2");
				}
			}
		}
		
		[Column(Storage="_ATRIBUTO3", DbType="NVarChar(256)")]
		public string ATRIBUTO3
		{
			get
			{
				return this._ATRIBUTO3;
			}
			set
			{
				if ((this._ATRIBUTO3 != value))
				{
					this.SendPropertyChanging();
					this._ATRIBUTO3 = value;
					this.SendPropertyChanged("ATRIBUTO3");
				}
			}
		}
		
		[Column(Storage="_ATRIBUTO4", DbType="NVarChar(256)")]
		public string ATRIBUTO4
		{
			get
			{
				return this._ATRIBUTO4;
			}
			set
			{
				if ((this._ATRIBUTO4 != value))
				{
					this.SendPropertyChanging();
					this._ATRIBUTO4 = value;
					this.SendPropertyChanged("ATRIBUTO4");
				}
			}
		}
		
		[Column(Storage="_ATRIBUTO5", DbType="NVarChar(256)")]
		public string ATRIBUTO5
		{
			get
			{
				return this._ATRIBUTO5;
			}
			set
			{
				if ((this._ATRIBUTO5 != value))
				{
					this.SendPropertyChanging();
					this._ATRIBUTO5 = value;
					this.SendPropertyChanged("ATRIBUTO5");
				}
			}
		}
		
		[Column(Storage="_LAST_UPDATE_DATE", DbType="DateTime")]
		public Nullable<System.DateTime> LAST_UPDATE_DATE
		{
			get
			{
				return this._LAST_UPDATE_DATE;
			}
			set
			{
				if ((this._LAST_UPDATE_DATE != value))
				{
					this.SendPropertyChanging();
					this._LAST_UPDATE_DATE = value;
					this.SendPropertyChanged("LAST_UPDATE_DATE");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[Table(Name="dbo.ERRORLOG")]
	public class ERRORLOG : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private Nullable<System.DateTime> _DATE_TIME;
		
		private string _MODULE;
		
		private string _ERROR_MSG;
		
		public ERRORLOG()
		{
		}
		
		[Column(Storage="_ID", AutoSync = AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[Column(Storage="_DATE_TIME", DbType="DateTime")]
		public Nullable<System.DateTime> DATE_TIME
		{
			get
			{
				return this._DATE_TIME;
			}
			set
			{
				if ((this._DATE_TIME != value))
				{
					this.SendPropertyChanging();
					this._DATE_TIME = value;
					this.SendPropertyChanged("DATE_TIME");
				}
			}
		}
		
		[Column(Storage="_MODULE", DbType="NVarChar(50)")]
		public string MODULE
		{
			get
			{
				return this._MODULE;
			}
			set
			{
				if ((this._MODULE != value))
				{
					this.SendPropertyChanging();
					this._MODULE = value;
					this.SendPropertyChanged("MODULE");
				}
			}
		}
		
		[Column(Storage="_ERROR_MSG", DbType="NVarChar(500)")]
		public string ERROR_MSG
		{
			get
			{
				return this._ERROR_MSG;
			}
			set
			{
				if ((this._ERROR_MSG != value))
				{
					this.SendPropertyChanging();
					this._ERROR_MSG = value;
					this.SendPropertyChanged("ERROR_MSG");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[Table(Name="dbo.IMAGENES")]
	public class IMAGENES : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _NOMBRE;
		
		private string _EXTENSION;
		
		private System.Data.Linq.Binary _IMAGEN;
		
		private string _DESCRIPCION;
		
		private EntitySet<CAMP_IMG> _CAMP_IMG;
		
		public IMAGENES()
		{
			this._CAMP_IMG = new EntitySet<CAMP_IMG>(new Action<CAMP_IMG>(this.attach_CAMP_IMG), new Action<CAMP_IMG>(this.detach_CAMP_IMG));
		}
		
		[Column(Storage="_ID", AutoSync = AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[Column(Storage="_NOMBRE", DbType="NVarChar(60) NOT NULL", CanBeNull=false)]
		public string NOMBRE
		{
			get
			{
				return this._NOMBRE;
			}
			set
			{
				if ((this._NOMBRE != value))
				{
					this.SendPropertyChanging();
					this._NOMBRE = value;
					this.SendPropertyChanged("NOMBRE");
				}
			}
		}
		
		[Column(Storage="_EXTENSION", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string EXTENSION
		{
			get
			{
				return this._EXTENSION;
			}
			set
			{
				if ((this._EXTENSION != value))
				{
					this.SendPropertyChanging();
					this._EXTENSION = value;
					this.SendPropertyChanged("EXTENSION");
				}
			}
		}
		
		[Column(Storage="_IMAGEN", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary IMAGEN
		{
			get
			{
				return this._IMAGEN;
			}
			set
			{
				if ((this._IMAGEN != value))
				{
					this.SendPropertyChanging();
					this._IMAGEN = value;
					this.SendPropertyChanged("IMAGEN");
				}
			}
		}
		
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(256)")]
		public string DESCRIPCION
		{
			get
			{
				return this._DESCRIPCION;
			}
			set
			{
				if ((this._DESCRIPCION != value))
				{
					this.SendPropertyChanging();
					this._DESCRIPCION = value;
					this.SendPropertyChanged("DESCRIPCION");
				}
			}
		}
		
		[Association(Name="IMAGENES_CAMP_IMG", Storage="_CAMP_IMG", ThisKey="ID", OtherKey="ID_IMAGEN")]
		public EntitySet<CAMP_IMG> CAMP_IMG
		{
			get
			{
				return this._CAMP_IMG;
			}
			set
			{
				this._CAMP_IMG.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_CAMP_IMG(CAMP_IMG entity)
		{
			this.SendPropertyChanging();
			entity.IMAGENES = this;
		}
		
		private void detach_CAMP_IMG(CAMP_IMG entity)
		{
			this.SendPropertyChanging();
			entity.IMAGENES = null;
		}
	}

	[Table(Name="dbo.LOVS")]
	public class LOVS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _CAMPO;
		
		private string _IDIOMA;
		
		private string _DESCRIPCION;
		
		private string _VALOR;
		
		public LOVS()
		{
		}
		
		[Column(Storage="_CAMPO", DbType="NVarChar(250) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CAMPO
		{
			get
			{
				return this._CAMPO;
			}
			set
			{
				if ((this._CAMPO != value))
				{
					this.SendPropertyChanging();
					this._CAMPO = value;
					this.SendPropertyChanged("CAMPO");
				}
			}
		}
		
		[Column(Storage="_IDIOMA", DbType="Char(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IDIOMA
		{
			get
			{
				return this._IDIOMA;
			}
			set
			{
				if ((this._IDIOMA != value))
				{
					this.SendPropertyChanging();
					this._IDIOMA = value;
					this.SendPropertyChanged("IDIOMA");
				}
			}
		}
		
		[Column(Storage="_DESCRIPCION", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string DESCRIPCION
		{
			get
			{
				return this._DESCRIPCION;
			}
			set
			{
				if ((this._DESCRIPCION != value))
				{
					this.SendPropertyChanging();
					this._DESCRIPCION = value;
					this.SendPropertyChanged("DESCRIPCION");
				}
			}
		}
		
		[Column(Storage="_VALOR", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string VALOR
		{
			get
			{
				return this._VALOR;
			}
			set
			{
				if ((this._VALOR != value))
				{
					this.SendPropertyChanging();
					this._VALOR = value;
					this.SendPropertyChanged("VALOR");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
