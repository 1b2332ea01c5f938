namespace eMailerService {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="emailer")]
	public class Emailer : System.Data.Linq.DataContext {
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public Emailer(string connection) : 
				base(connection, mappingSource) {
		}
		public Emailer(System.Data.IDbConnection connection) : 
				base(connection, mappingSource) {
		}
		public Emailer(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		public Emailer(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		public System.Data.Linq.Table<CAMP_EJECUCION> CAMP_EJECUCION {
			get {
				return this.GetTable<CAMP_EJECUCION>();
			}
		}
		public System.Data.Linq.Table<CAMP_IMG> CAMP_IMG {
			get {
				return this.GetTable<CAMP_IMG>();
			}
		}
		public System.Data.Linq.Table<CAMP_MASCARAS> CAMP_MASCARAS {
			get {
				return this.GetTable<CAMP_MASCARAS>();
			}
		}
		public System.Data.Linq.Table<CAMP_PROGRAMACION> CAMP_PROGRAMACION {
			get {
				return this.GetTable<CAMP_PROGRAMACION>();
			}
		}
		public System.Data.Linq.Table<CAMPANAS> CAMPANAS {
			get {
				return this.GetTable<CAMPANAS>();
			}
		}
		public System.Data.Linq.Table<CAMPANAS_USUARIO> CAMPANAS_USUARIO {
			get {
				return this.GetTable<CAMPANAS_USUARIO>();
			}
		}
		public System.Data.Linq.Table<CORREOS> CORREOS {
			get {
				return this.GetTable<CORREOS>();
			}
		}
		public System.Data.Linq.Table<DESTINATARIOS> DESTINATARIOS {
			get {
				return this.GetTable<DESTINATARIOS>();
			}
		}
		public System.Data.Linq.Table<ERRORLOG> ERRORLOG {
			get {
				return this.GetTable<ERRORLOG>();
			}
		}
		public System.Data.Linq.Table<IMAGENES> IMAGENES {
			get {
				return this.GetTable<IMAGENES>();
			}
		}
		public System.Data.Linq.Table<LOVS> LOVS {
			get {
				return this.GetTable<LOVS>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CAMP_EJECUCION")]
	public class CAMP_EJECUCION : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID_EJECUCION;
		
		private int _ID_CAMP;
		
		private int _ID_DEST;
		
		private System.Nullable<System.DateTime> _FECHA;
		
		private string _ERROR;
		
		private string _STATUS_CODE;

		public CAMP_EJECUCION() {
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_EJECUCION", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID_EJECUCION {
			get {
				return this._ID_EJECUCION;
			}
			set {
				if ((this._ID_EJECUCION != value)) {
					this.SendPropertyChanging();
					this._ID_EJECUCION = value;
					this.SendPropertyChanged("ID_EJECUCION");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_CAMP", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID_CAMP {
			get {
				return this._ID_CAMP;
			}
			set {
				if ((this._ID_CAMP != value)) {
					this.SendPropertyChanging();
					this._ID_CAMP = value;
					this.SendPropertyChanged("ID_CAMP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_DEST", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID_DEST {
			get {
				return this._ID_DEST;
			}
			set {
				if ((this._ID_DEST != value)) {
					this.SendPropertyChanging();
					this._ID_DEST = value;
					this.SendPropertyChanged("ID_DEST");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FECHA", DbType="DateTime")]
		public System.Nullable<System.DateTime> FECHA {
			get {
				return this._FECHA;
			}
			set {
				if ((this._FECHA != value)) {
					this.SendPropertyChanging();
					this._FECHA = value;
					this.SendPropertyChanged("FECHA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ERROR", DbType="NVarChar(2000)")]
		public string ERROR {
			get {
				return this._ERROR;
			}
			set {
				if ((this._ERROR != value)) {
					this.SendPropertyChanging();
					this._ERROR = value;
					this.SendPropertyChanged("ERROR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATUS_CODE", DbType="NChar(10)")]
		public string STATUS_CODE {
			get {
				return this._STATUS_CODE;
			}
			set {
				if ((this._STATUS_CODE != value)) {
					this.SendPropertyChanging();
					this._STATUS_CODE = value;
					this.SendPropertyChanged("STATUS_CODE");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CAMP_IMG")]
	public class CAMP_IMG : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID_CAMP;
		
		private int _ID_IMAGEN;
		
		private EntityRef<CAMPANAS> _CAMPANAS;
		
		private EntityRef<IMAGENES> _IMAGENES;

		public CAMP_IMG() {
			this._CAMPANAS = default(EntityRef<CAMPANAS>);
			this._IMAGENES = default(EntityRef<IMAGENES>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_CAMP", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID_CAMP {
			get {
				return this._ID_CAMP;
			}
			set {
				if ((this._ID_CAMP != value)) {
					if (this._CAMPANAS.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ID_CAMP = value;
					this.SendPropertyChanged("ID_CAMP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_IMAGEN", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID_IMAGEN {
			get {
				return this._ID_IMAGEN;
			}
			set {
				if ((this._ID_IMAGEN != value)) {
					if (this._IMAGENES.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ID_IMAGEN = value;
					this.SendPropertyChanged("ID_IMAGEN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CAMPANAS_CAMP_IMG", Storage="_CAMPANAS", ThisKey="ID_CAMP", OtherKey="ID", IsForeignKey=true)]
		public CAMPANAS CAMPANAS {
			get {
				return this._CAMPANAS.Entity;
			}
			set {
				CAMPANAS previousValue = this._CAMPANAS.Entity;
				if (((previousValue != value) 
							|| (this._CAMPANAS.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._CAMPANAS.Entity = null;
						previousValue.CAMP_IMG.Remove(this);
					}
					this._CAMPANAS.Entity = value;
					if ((value != null)) {
						value.CAMP_IMG.Add(this);
						this._ID_CAMP = value.ID;
					}
					else {
						this._ID_CAMP = default(int);
					}
					this.SendPropertyChanged("CAMPANAS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="IMAGENES_CAMP_IMG", Storage="_IMAGENES", ThisKey="ID_IMAGEN", OtherKey="ID", IsForeignKey=true)]
		public IMAGENES IMAGENES {
			get {
				return this._IMAGENES.Entity;
			}
			set {
				IMAGENES previousValue = this._IMAGENES.Entity;
				if (((previousValue != value) 
							|| (this._IMAGENES.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._IMAGENES.Entity = null;
						previousValue.CAMP_IMG.Remove(this);
					}
					this._IMAGENES.Entity = value;
					if ((value != null)) {
						value.CAMP_IMG.Add(this);
						this._ID_IMAGEN = value.ID;
					}
					else {
						this._ID_IMAGEN = default(int);
					}
					this.SendPropertyChanged("IMAGENES");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CAMP_MASCARAS")]
	public class CAMP_MASCARAS : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID_MASCARA;
		
		private int _ID_CAMP;
		
		private string _CODIGO_MASCARA;
		
		private string _COLUMNA_BBDD;
		
		private string _VALOR_BBDD;
		
		private string _VALOR_TRANSFORMADO;
		
		private EntityRef<CAMPANAS> _CAMPANAS;

		public CAMP_MASCARAS() {
			this._CAMPANAS = default(EntityRef<CAMPANAS>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_MASCARA", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, 
			IsDbGenerated=true)]
		public int ID_MASCARA {
			get {
				return this._ID_MASCARA;
			}
			set {
				if ((this._ID_MASCARA != value)) {
					this.SendPropertyChanging();
					this._ID_MASCARA = value;
					this.SendPropertyChanged("ID_MASCARA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_CAMP", DbType="Int NOT NULL")]
		public int ID_CAMP {
			get {
				return this._ID_CAMP;
			}
			set {
				if ((this._ID_CAMP != value)) {
					if (this._CAMPANAS.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ID_CAMP = value;
					this.SendPropertyChanged("ID_CAMP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODIGO_MASCARA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CODIGO_MASCARA {
			get {
				return this._CODIGO_MASCARA;
			}
			set {
				if ((this._CODIGO_MASCARA != value)) {
					this.SendPropertyChanging();
					this._CODIGO_MASCARA = value;
					this.SendPropertyChanged("CODIGO_MASCARA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COLUMNA_BBDD", DbType="NVarChar(50)")]
		public string COLUMNA_BBDD {
			get {
				return this._COLUMNA_BBDD;
			}
			set {
				if ((this._COLUMNA_BBDD != value)) {
					this.SendPropertyChanging();
					this._COLUMNA_BBDD = value;
					this.SendPropertyChanged("COLUMNA_BBDD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALOR_BBDD", DbType="NVarChar(256)")]
		public string VALOR_BBDD {
			get {
				return this._VALOR_BBDD;
			}
			set {
				if ((this._VALOR_BBDD != value)) {
					this.SendPropertyChanging();
					this._VALOR_BBDD = value;
					this.SendPropertyChanged("VALOR_BBDD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALOR_TRANSFORMADO", DbType="NVarChar(256)")]
		public string VALOR_TRANSFORMADO {
			get {
				return this._VALOR_TRANSFORMADO;
			}
			set {
				if ((this._VALOR_TRANSFORMADO != value)) {
					this.SendPropertyChanging();
					this._VALOR_TRANSFORMADO = value;
					this.SendPropertyChanged("VALOR_TRANSFORMADO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CAMPANAS_CAMP_MASCARAS", Storage="_CAMPANAS", ThisKey="ID_CAMP", OtherKey="ID", IsForeignKey=true)]
		public CAMPANAS CAMPANAS {
			get {
				return this._CAMPANAS.Entity;
			}
			set {
				CAMPANAS previousValue = this._CAMPANAS.Entity;
				if (((previousValue != value) 
							|| (this._CAMPANAS.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._CAMPANAS.Entity = null;
						previousValue.CAMP_MASCARAS.Remove(this);
					}
					this._CAMPANAS.Entity = value;
					if ((value != null)) {
						value.CAMP_MASCARAS.Add(this);
						this._ID_CAMP = value.ID;
					}
					else {
						this._ID_CAMP = default(int);
					}
					this.SendPropertyChanged("CAMPANAS");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
