namespace eMailerService {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="emailer")]
	public partial class Emailer : System.Data.Linq.DataContext {
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		partial void OnCreated();
		
		public Emailer(string connection) : 
				base(connection, mappingSource) {
			OnCreated();
		}
		public Emailer(System.Data.IDbConnection connection) : 
				base(connection, mappingSource) {
			OnCreated();
		}
		public Emailer(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
			OnCreated();
		}
		public Emailer(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
			OnCreated();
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
	public partial class CAMP_EJECUCION : INotifyPropertyChanging, INotifyPropertyChanged {
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID_EJECUCION;
		
		private int _ID_CAMP;
		
		private int _ID_DEST;
		
		private System.Nullable<System.DateTime> _FECHA;
		
		private string _ERROR;
		
		private string _STATUS_CODE;
		
		partial void OnCreated();
		partial void OnID_EJECUCIONChanging(int value);
		partial void OnID_EJECUCIONChanged();
		partial void OnID_CAMPChanging(int value);
		partial void OnID_CAMPChanged();
		partial void OnID_DESTChanging(int value);
		partial void OnID_DESTChanged();
		partial void OnFECHAChanging(System.Nullable<System.DateTime> value);
		partial void OnFECHAChanged();
		partial void OnERRORChanging(string value);
		partial void OnERRORChanged();
		partial void OnSTATUS_CODEChanging(string value);
		partial void OnSTATUS_CODEChanged();
    
    public CAMP_EJECUCION() {
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_EJECUCION", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID_EJECUCION {
			get {
				return this._ID_EJECUCION;
			}
			set {
				if ((this._ID_EJECUCION != value)) {
					this.OnID_EJECUCIONChanging(value);
					this.SendPropertyChanging();
					this._ID_EJECUCION = value;
					this.SendPropertyChanged("ID_EJECUCION");
					this.OnID_EJECUCIONChanged();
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
					this.OnID_CAMPChanging(value);
					this.SendPropertyChanging();
					this._ID_CAMP = value;
					this.SendPropertyChanged("ID_CAMP");
					this.OnID_CAMPChanged();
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
					this.OnID_DESTChanging(value);
					this.SendPropertyChanging();
					this._ID_DEST = value;
					this.SendPropertyChanged("ID_DEST");
					this.OnID_DESTChanged();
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
					this.OnFECHAChanging(value);
					this.SendPropertyChanging();
					this._FECHA = value;
					this.SendPropertyChanged("FECHA");
					this.OnFECHAChanged();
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
					this.OnERRORChanging(value);
					this.SendPropertyChanging();
					this._ERROR = value;
					this.SendPropertyChanged("ERROR");
					this.OnERRORChanged();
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
					this.OnSTATUS_CODEChanging(value);
					this.SendPropertyChanging();
					this._STATUS_CODE = value;
					this.SendPropertyChanged("STATUS_CODE");
					this.OnSTATUS_CODEChanged();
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
	public partial class CAMP_IMG : INotifyPropertyChanging, INotifyPropertyChanged {
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID_CAMP;
		
		private int _ID_IMAGEN;
		
		private EntityRef<CAMPANAS> _CAMPANAS;
		
		private EntityRef<IMAGENES> _IMAGENES;
		
		partial void OnCreated();
		partial void OnID_CAMPChanging(int value);
		partial void OnID_CAMPChanged();
		partial void OnID_IMAGENChanging(int value);
		partial void OnID_IMAGENChanged();
    
    public CAMP_IMG() {
			this._CAMPANAS = default(EntityRef<CAMPANAS>);
			this._IMAGENES = default(EntityRef<IMAGENES>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_CAMP", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID_CAMP {
			get {
				return this._ID_CAMP;
			}
			set {
				if ((this._ID_CAMP != value)) {
					if (this._CAMPANAS.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnID_CAMPChanging(value);
					this.SendPropertyChanging();
					this._ID_CAMP = value;
					this.SendPropertyChanged("ID_CAMP");
					this.OnID_CAMPChanged();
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
					if (this._IMAGENES.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnID_IMAGENChanging(value);
					this.SendPropertyChanging();
					this._ID_IMAGEN = value;
					this.SendPropertyChanged("ID_IMAGEN");
					this.OnID_IMAGENChanged();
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
	public partial class CAMP_MASCARAS : INotifyPropertyChanging, INotifyPropertyChanged {
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID_MASCARA;
		
		private int _ID_CAMP;
		
		private string _CODIGO_MASCARA;
		
		private string _COLUMNA_BBDD;
		
		private string _VALOR_BBDD;
		
		private string _VALOR_TRANSFORMADO;
		
		private EntityRef<CAMPANAS> _CAMPANAS;
		
		partial void OnCreated();
		partial void OnID_MASCARAChanging(int value);
		partial void OnID_MASCARAChanged();
		partial void OnID_CAMPChanging(int value);
		partial void OnID_CAMPChanged();
		partial void OnCODIGO_MASCARAChanging(string value);
		partial void OnCODIGO_MASCARAChanged();
		partial void OnCOLUMNA_BBDDChanging(string value);
		partial void OnCOLUMNA_BBDDChanged();
		partial void OnVALOR_BBDDChanging(string value);
		partial void OnVALOR_BBDDChanged();
		partial void OnVALOR_TRANSFORMADOChanging(string value);
		partial void OnVALOR_TRANSFORMADOChanged();
    
    public CAMP_MASCARAS() {
			this._CAMPANAS = default(EntityRef<CAMPANAS>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_MASCARA", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID_MASCARA {
			get {
				return this._ID_MASCARA;
			}
			set {
				if ((this._ID_MASCARA != value)) {
					this.OnID_MASCARAChanging(value);
					this.SendPropertyChanging();
					this._ID_MASCARA = value;
					this.SendPropertyChanged("ID_MASCARA");
					this.OnID_MASCARAChanged();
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
					if (this._CAMPANAS.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnID_CAMPChanging(value);
					this.SendPropertyChanging();
					this._ID_CAMP = value;
					this.SendPropertyChanged("ID_CAMP");
					this.OnID_CAMPChanged();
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
					this.OnCODIGO_MASCARAChanging(value);
					this.SendPropertyChanging();
					this._CODIGO_MASCARA = value;
					this.SendPropertyChanged("CODIGO_MASCARA");
					this.OnCODIGO_MASCARAChanged();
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
					this.OnCOLUMNA_BBDDChanging(value);
					this.SendPropertyChanging();
					this._COLUMNA_BBDD = value;
					this.SendPropertyChanged("COLUMNA_BBDD");
					this.OnCOLUMNA_BBDDChanged();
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
					this.OnVALOR_BBDDChanging(value);
					this.SendPropertyChanging();
					this._VALOR_BBDD = value;
					this.SendPropertyChanged("VALOR_BBDD");
					this.OnVALOR_BBDDChanged();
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
					this.OnVALOR_TRANSFORMADOChanging(value);
					this.SendPropertyChanging();
					this._VALOR_TRANSFORMADO = value;
					this.SendPropertyChanged("VALOR_TRANSFORMADO");
					this.OnVALOR_TRANSFORMADOChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CAMP_PROGRAMACION")]
	public class CAMP_PROGRAMACION : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _ID_CAMP;
		
		private int _ID_CORREO;
		
		private System.Nullable<System.DateTime> _FECHA;
		
		private System.Nullable<System.TimeSpan> _HORA;
		
		private string _ERRORES;
		
		private EntityRef<CAMPANAS> _CAMPANAS;
		
		private EntityRef<CORREOS> _CORREOS;

		public CAMP_PROGRAMACION() {
			this._CAMPANAS = default(EntityRef<CAMPANAS>);
			this._CORREOS = default(EntityRef<CORREOS>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID {
			get {
				return this._ID;
			}
			set {
				if ((this._ID != value)) {
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_CORREO", DbType="Int NOT NULL")]
		public int ID_CORREO {
			get {
				return this._ID_CORREO;
			}
			set {
				if ((this._ID_CORREO != value)) {
					if (this._CORREOS.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ID_CORREO = value;
					this.SendPropertyChanged("ID_CORREO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FECHA", DbType="Date")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HORA", DbType="Time(7)")]
		public System.Nullable<System.TimeSpan> HORA {
			get {
				return this._HORA;
			}
			set {
				if ((this._HORA != value)) {
					this.SendPropertyChanging();
					this._HORA = value;
					this.SendPropertyChanged("HORA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ERRORES", DbType="NVarChar(2000)")]
		public string ERRORES {
			get {
				return this._ERRORES;
			}
			set {
				if ((this._ERRORES != value)) {
					this.SendPropertyChanging();
					this._ERRORES = value;
					this.SendPropertyChanged("ERRORES");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CAMPANAS_CAMP_PROGRAMACION", Storage="_CAMPANAS", ThisKey="ID_CAMP", OtherKey="ID", IsForeignKey=true)]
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
						previousValue.CAMP_PROGRAMACION.Remove(this);
					}
					this._CAMPANAS.Entity = value;
					if ((value != null)) {
						value.CAMP_PROGRAMACION.Add(this);
						this._ID_CAMP = value.ID;
					}
					else {
						this._ID_CAMP = default(int);
					}
					this.SendPropertyChanged("CAMPANAS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CORREOS_CAMP_PROGRAMACION", Storage="_CORREOS", ThisKey="ID_CORREO", OtherKey="ID", IsForeignKey=true)]
		public CORREOS CORREOS {
			get {
				return this._CORREOS.Entity;
			}
			set {
				CORREOS previousValue = this._CORREOS.Entity;
				if (((previousValue != value) 
							|| (this._CORREOS.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._CORREOS.Entity = null;
						previousValue.CAMP_PROGRAMACION.Remove(this);
					}
					this._CORREOS.Entity = value;
					if ((value != null)) {
						value.CAMP_PROGRAMACION.Add(this);
						this._ID_CORREO = value.ID;
					}
					else {
						this._ID_CORREO = default(int);
					}
					this.SendPropertyChanged("CORREOS");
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
#pragma warning restore 1591
