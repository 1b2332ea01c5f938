#pragma warning disable 1591

namespace eMailerService
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CAMPANAS")]
	public class CAMPANAS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ID;

		private string _NOMBRE;

		private System.Nullable<System.DateTime> _FECHA_INICIO;

		private System.Nullable<System.DateTime> _FECHA_FIN;

		private string _COMENTARIOS;

		private string _PLANTILLA_MAIL;

		private string _ACTIVO;

		private EntitySet<CAMP_IMG> _CAMP_IMG;

		private EntitySet<CAMP_MASCARAS> _CAMP_MASCARAS;

		private EntitySet<CAMP_PROGRAMACION> _CAMP_PROGRAMACION;

		public CAMPANAS()
		{
			this._CAMP_IMG = new EntitySet<CAMP_IMG>(new Action<CAMP_IMG>(this.attach_CAMP_IMG), new Action<CAMP_IMG>(this.detach_CAMP_IMG));
			this._CAMP_MASCARAS = new EntitySet<CAMP_MASCARAS>(new Action<CAMP_MASCARAS>(this.attach_CAMP_MASCARAS), new Action<CAMP_MASCARAS>(this.detach_CAMP_MASCARAS));
			this._CAMP_PROGRAMACION = new EntitySet<CAMP_PROGRAMACION>(new Action<CAMP_PROGRAMACION>(this.attach_CAMP_PROGRAMACION), new Action<CAMP_PROGRAMACION>(this.detach_CAMP_PROGRAMACION));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOMBRE", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FECHA_INICIO", DbType="DateTime")]
		public System.Nullable<System.DateTime> FECHA_INICIO
		{
			get
			{
				return this._FECHA_INICIO;
			}
			set
			{
				if ((this._FECHA_INICIO != value))
				{
					this.SendPropertyChanging();
					this._FECHA_INICIO = value;
					this.SendPropertyChanged("FECHA_INICIO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FECHA_FIN", DbType="DateTime")]
		public System.Nullable<System.DateTime> FECHA_FIN
		{
			get
			{
				return this._FECHA_FIN;
			}
			set
			{
				if ((this._FECHA_FIN != value))
				{
					this.SendPropertyChanging();
					this._FECHA_FIN = value;
					this.SendPropertyChanged("FECHA_FIN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COMENTARIOS", DbType="NVarChar(2500)")]
		public string COMENTARIOS
		{
			get
			{
				return this._COMENTARIOS;
			}
			set
			{
				if ((this._COMENTARIOS != value))
				{
					this.SendPropertyChanging();
					this._COMENTARIOS = value;
					this.SendPropertyChanged("COMENTARIOS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PLANTILLA_MAIL", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string PLANTILLA_MAIL
		{
			get
			{
				return this._PLANTILLA_MAIL;
			}
			set
			{
				if ((this._PLANTILLA_MAIL != value))
				{
					this.SendPropertyChanging();
					this._PLANTILLA_MAIL = value;
					this.SendPropertyChanged("PLANTILLA_MAIL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTIVO", DbType="NVarChar(1)")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CAMPANAS_CAMP_IMG", Storage="_CAMP_IMG", ThisKey="ID", OtherKey="ID_CAMP")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CAMPANAS_CAMP_MASCARAS", Storage="_CAMP_MASCARAS", ThisKey="ID", OtherKey="ID_CAMP")]
		public EntitySet<CAMP_MASCARAS> CAMP_MASCARAS
		{
			get
			{
				return this._CAMP_MASCARAS;
			}
			set
			{
				this._CAMP_MASCARAS.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CAMPANAS_CAMP_PROGRAMACION", Storage="_CAMP_PROGRAMACION", ThisKey="ID", OtherKey="ID_CAMP")]
		public EntitySet<CAMP_PROGRAMACION> CAMP_PROGRAMACION
		{
			get
			{
				return this._CAMP_PROGRAMACION;
			}
			set
			{
				this._CAMP_PROGRAMACION.Assign(value);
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
			entity.CAMPANAS = this;
		}
		
		private void detach_CAMP_IMG(CAMP_IMG entity)
		{
			this.SendPropertyChanging();
			entity.CAMPANAS = null;
		}
		
		private void attach_CAMP_MASCARAS(CAMP_MASCARAS entity)
		{
			this.SendPropertyChanging();
			entity.CAMPANAS = this;
		}
		
		private void detach_CAMP_MASCARAS(CAMP_MASCARAS entity)
		{
			this.SendPropertyChanging();
			entity.CAMPANAS = null;
		}
		
		private void attach_CAMP_PROGRAMACION(CAMP_PROGRAMACION entity)
		{
			this.SendPropertyChanging();
			entity.CAMPANAS = this;
		}
		
		private void detach_CAMP_PROGRAMACION(CAMP_PROGRAMACION entity)
		{
			this.SendPropertyChanging();
			entity.CAMPANAS = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CAMPANAS_USUARIO")]
	public class CAMPANAS_USUARIO : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ID_CAMP;

		private int _ID_DEST;

		private System.Nullable<System.DateTime> _FECHA;

		private string _ERROR;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_CAMP", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID_CAMP
		{
			get
			{
				return this._ID_CAMP;
			}
			set
			{
				if ((this._ID_CAMP != value))
				{
					this.SendPropertyChanging();
					this._ID_CAMP = value;
					this.SendPropertyChanged("ID_CAMP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_DEST", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID_DEST
		{
			get
			{
				return this._ID_DEST;
			}
			set
			{
				if ((this._ID_DEST != value))
				{
					this.SendPropertyChanging();
					this._ID_DEST = value;
					this.SendPropertyChanged("ID_DEST");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FECHA", DbType="DateTime")]
		public System.Nullable<System.DateTime> FECHA
		{
			get
			{
				return this._FECHA;
			}
			set
			{
				if ((this._FECHA != value))
				{
					this.SendPropertyChanging();
					this._FECHA = value;
					this.SendPropertyChanged("FECHA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ERROR", DbType="NVarChar(10)")]
		public string ERROR
		{
			get
			{
				return this._ERROR;
			}
			set
			{
				if ((this._ERROR != value))
				{
					this.SendPropertyChanging();
					this._ERROR = value;
					this.SendPropertyChanged("ERROR");
				}
			}
		}
		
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CORREOS")]
	public class CORREOS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ID;

		private string _NOMBRE;

		private string _TIPO;

		private string _USUARIO;

		private string _PASSWORD;

		private string _SERVER;

		private string _MAIL;

		private string _AUTENTICADO;

		private string _NOMBRE_MAIL;

		private string _ACTIVO;

		private EntitySet<CAMP_PROGRAMACION> _CAMP_PROGRAMACION;

		public CORREOS()
		{
			this._CAMP_PROGRAMACION = new EntitySet<CAMP_PROGRAMACION>(new Action<CAMP_PROGRAMACION>(this.attach_CAMP_PROGRAMACION), new Action<CAMP_PROGRAMACION>(this.detach_CAMP_PROGRAMACION));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOMBRE", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIPO", DbType="NVarChar(10)")]
		public string TIPO
		{
			get
			{
				return this._TIPO;
			}
			set
			{
				if ((this._TIPO != value))
				{
					this.SendPropertyChanging();
					this._TIPO = value;
					this.SendPropertyChanged("TIPO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USUARIO", DbType="NVarChar(250)")]
		public string USUARIO
		{
			get
			{
				return this._USUARIO;
			}
			set
			{
				if ((this._USUARIO != value))
				{
					this.SendPropertyChanging();
					this._USUARIO = value;
					this.SendPropertyChanged("USUARIO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PASSWORD", DbType="NVarChar(250)")]
		public string PASSWORD
		{
			get
			{
				return this._PASSWORD;
			}
			set
			{
				if ((this._PASSWORD != value))
				{
					this.SendPropertyChanging();
					this._PASSWORD = value;
					this.SendPropertyChanged("PASSWORD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERVER", DbType="NVarChar(250)")]
		public string SERVER
		{
			get
			{
				return this._SERVER;
			}
			set
			{
				if ((this._SERVER != value))
				{
					this.SendPropertyChanging();
					this._SERVER = value;
					this.SendPropertyChanged("SERVER");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MAIL", DbType="NVarChar(250)")]
		public string MAIL
		{
			get
			{
				return this._MAIL;
			}
			set
			{
				if ((this._MAIL != value))
				{
					this.SendPropertyChanging();
					this._MAIL = value;
					this.SendPropertyChanged("MAIL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AUTENTICADO", DbType="Char(1)")]
		public string AUTENTICADO
		{
			get
			{
				return this._AUTENTICADO;
			}
			set
			{
				if ((this._AUTENTICADO != value))
				{
					this.SendPropertyChanging();
					this._AUTENTICADO = value;
					this.SendPropertyChanged("AUTENTICADO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOMBRE_MAIL", DbType="NVarChar(250)")]
		public string NOMBRE_MAIL
		{
			get
			{
				return this._NOMBRE_MAIL;
			}
			set
			{
				if ((this._NOMBRE_MAIL != value))
				{
					this.SendPropertyChanging();
					this._NOMBRE_MAIL = value;
					this.SendPropertyChanged("NOMBRE_MAIL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTIVO", DbType="NVarChar(1)")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CORREOS_CAMP_PROGRAMACION", Storage="_CAMP_PROGRAMACION", ThisKey="ID", OtherKey="ID_CORREO")]
		public EntitySet<CAMP_PROGRAMACION> CAMP_PROGRAMACION
		{
			get
			{
				return this._CAMP_PROGRAMACION;
			}
			set
			{
				this._CAMP_PROGRAMACION.Assign(value);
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
		
		private void attach_CAMP_PROGRAMACION(CAMP_PROGRAMACION entity)
		{
			this.SendPropertyChanging();
			entity.CORREOS = this;
		}
		
		private void detach_CAMP_PROGRAMACION(CAMP_PROGRAMACION entity)
		{
			this.SendPropertyChanging();
			entity.CORREOS = null;
		}
	}
}
#pragma warning restore 1591
