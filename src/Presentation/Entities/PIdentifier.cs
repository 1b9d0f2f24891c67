/*
 * Defines a LINQ to SQL entity mapped to the "Identifier" table: an identity primary key, a
 * rowversion column and twenty-six nullable NVarChar(255) text columns. Every property setter does
 * the same steps in order. It compares the new value with the stored one, raises PropertyChanging,
 * stores the value, then raises PropertyChanged with the property's name. This is the notification
 * pair a DataContext listens to when it tracks changes to an attached entity. The class is marked
 * serializable, but both event fields are excluded, so subscribers are not carried into a
 * serialized copy.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="Identifier")]
	[global::System.Serializable()]
	public class PIdentifier : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared, static instance is handed to every PropertyChanging subscriber of every
		/// entity, so no allocation happens per change. It carries no property name, so handlers
		/// cannot tell which column is about to change, only that one is.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Stays 0 on a new entity until an insert completes, because the database generates the
		/// identity value.
		/// </summary>
		private int _RecordID;

		/// <summary>
		/// Null on a new entity until the database supplies a rowversion on insert or when the row
		/// is loaded.
		/// </summary>
		private Binary _ChangeCtr;

		/// <summary>
		/// The text fields hold null for database NULLs, since their column mappings do not set
		/// CanBeNull=false.
		/// </summary>
		private string _IdentifierA;

		private string _IdentifierB;

		private string _IdentifierC;

		private string _IdentifierD;

		private string _IdentifierE;

		private string _IdentifierF;

		private string _IdentifierG;

		private string _IdentifierH;

		private string _IdentifierI;

		private string _IdentifierJ;

		private string _IdentifierK;

		private string _IdentifierL;

		private string _IdentifierM;

		private string _IdentifierN;

		private string _IdentifierO;

		private string _IdentifierP;

		private string _IdentifierQ;

		private string _IdentifierR;

		private string _IdentifierS;

		private string _IdentifierT;

		private string _IdentifierU;

		private string _IdentifierV;

		private string _IdentifierW;

		private string _IdentifierX;

		private string _IdentifierY;

		private string _IdentifierZ;

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to materialize rows. Because each column
        /// names a Storage field, loaded values are written straight into the fields, and no change
        /// events fire during loading.
        /// </summary>
        public PIdentifier()
		{
	        
		}

	    /// <summary>
	    /// IsDbGenerated together with AutoSync.OnInsert means the value set here is not sent on
	    /// insert; the generated identity is read back into _RecordID afterwards. UpdateCheck.Never
	    /// keeps the key out of concurrency checks.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID {
			get {
				return this._RecordID;
			}
			set {
				// Assigning the value already held raises no events, so the entity is not reported
				// as changed.
				if ((this._RecordID != value)) {
					// The changing event must fire before the field is overwritten, so a listener
					// can still read the old value.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this rowversion as the concurrency token, which is why the text columns
		/// can all use UpdateCheck.Never. AutoSync.Always reloads it after every insert and update,
		/// so the next update compares against the current database value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr {
			get {
				return this._ChangeCtr;
			}
			set {
				if ((this._ChangeCtr != value)) {
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		/// <summary>
		/// The setter does no length check. The 255-character limit applies only when the value
		/// reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierA", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierA {
			get {
				return this._IdentifierA;
			}
			set {
				// String != compares contents ordinally. For example, changing null to "" counts
				// as a change and raises both events, while assigning a different string instance
				// with the same text does not.
				if ((this._IdentifierA != value)) {
					this.SendPropertyChanging();
					this._IdentifierA = value;
					// Each setter passes its property name as a literal. If a property is renamed
					// and this string is not updated, listeners are told about the old name.
					this.SendPropertyChanged("IdentifierA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierB", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierB {
			get {
				return this._IdentifierB;
			}
			set {
				if ((this._IdentifierB != value)) {
					this.SendPropertyChanging();
					this._IdentifierB = value;
					this.SendPropertyChanged("IdentifierB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierC", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierC {
			get {
				return this._IdentifierC;
			}
			set {
				if ((this._IdentifierC != value)) {
					this.SendPropertyChanging();
					this._IdentifierC = value;
					this.SendPropertyChanged("IdentifierC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierD", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierD {
			get {
				return this._IdentifierD;
			}
			set {
				if ((this._IdentifierD != value)) {
					this.SendPropertyChanging();
					this._IdentifierD = value;
					this.SendPropertyChanged("IdentifierD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierE", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierE {
			get {
				return this._IdentifierE;
			}
			set {
				if ((this._IdentifierE != value)) {
					this.SendPropertyChanging();
					this._IdentifierE = value;
					this.SendPropertyChanged("IdentifierE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierF", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierF {
			get {
				return this._IdentifierF;
			}
			set {
				if ((this._IdentifierF != value)) {
					this.SendPropertyChanging();
					this._IdentifierF = value;
					this.SendPropertyChanged("IdentifierF");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierG", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierG {
			get {
				return this._IdentifierG;
			}
			set {
				if ((this._IdentifierG != value)) {
					this.SendPropertyChanging();
					this._IdentifierG = value;
					this.SendPropertyChanged("IdentifierG");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierH", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierH {
			get {
				return this._IdentifierH;
			}
			set {
				if ((this._IdentifierH != value)) {
					this.SendPropertyChanging();
					this._IdentifierH = value;
					this.SendPropertyChanged("IdentifierH");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierI", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierI {
			get {
				return this._IdentifierI;
			}
			set {
				if ((this._IdentifierI != value)) {
					this.SendPropertyChanging();
					this._IdentifierI = value;
					this.SendPropertyChanged("IdentifierI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierJ", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierJ {
			get {
				return this._IdentifierJ;
			}
			set {
				if ((this._IdentifierJ != value)) {
					this.SendPropertyChanging();
					this._IdentifierJ = value;
					this.SendPropertyChanged("IdentifierJ");
				}
			}
		}
		
		/// <summary>
		/// This property and the ones that follow repeat the same compare, notify, store, notify
		/// sequence. Each is bound to its own field through Storage.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierK", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierK {
			get {
				return this._IdentifierK;
			}
			set {
				if ((this._IdentifierK != value)) {
					this.SendPropertyChanging();
					this._IdentifierK = value;
					this.SendPropertyChanged("IdentifierK");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierL", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierL {
			get {
				return this._IdentifierL;
			}
			set {
				if ((this._IdentifierL != value)) {
					this.SendPropertyChanging();
					this._IdentifierL = value;
					this.SendPropertyChanged("IdentifierL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierM", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierM {
			get {
				return this._IdentifierM;
			}
			set {
				if ((this._IdentifierM != value)) {
					this.SendPropertyChanging();
					this._IdentifierM = value;
					this.SendPropertyChanged("IdentifierM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierN", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierN {
			get {
				return this._IdentifierN;
			}
			set {
				if ((this._IdentifierN != value)) {
					this.SendPropertyChanging();
					this._IdentifierN = value;
					this.SendPropertyChanged("IdentifierN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierO", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierO {
			get {
				return this._IdentifierO;
			}
			set {
				if ((this._IdentifierO != value)) {
					this.SendPropertyChanging();
					this._IdentifierO = value;
					this.SendPropertyChanged("IdentifierO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierP", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierP {
			get {
				return this._IdentifierP;
			}
			set {
				if ((this._IdentifierP != value)) {
					this.SendPropertyChanging();
					this._IdentifierP = value;
					this.SendPropertyChanged("IdentifierP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierQ", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierQ {
			get {
				return this._IdentifierQ;
			}
			set {
				if ((this._IdentifierQ != value)) {
					this.SendPropertyChanging();
					this._IdentifierQ = value;
					this.SendPropertyChanged("IdentifierQ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierR", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierR {
			get {
				return this._IdentifierR;
			}
			set {
				if ((this._IdentifierR != value)) {
					this.SendPropertyChanging();
					this._IdentifierR = value;
					this.SendPropertyChanged("IdentifierR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierS", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierS {
			get {
				return this._IdentifierS;
			}
			set {
				if ((this._IdentifierS != value)) {
					this.SendPropertyChanging();
					this._IdentifierS = value;
					this.SendPropertyChanged("IdentifierS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierT", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierT {
			get {
				return this._IdentifierT;
			}
			set {
				if ((this._IdentifierT != value)) {
					this.SendPropertyChanging();
					this._IdentifierT = value;
					this.SendPropertyChanged("IdentifierT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierU", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierU {
			get {
				return this._IdentifierU;
			}
			set {
				if ((this._IdentifierU != value)) {
					this.SendPropertyChanging();
					this._IdentifierU = value;
					this.SendPropertyChanged("IdentifierU");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierV", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierV {
			get {
				return this._IdentifierV;
			}
			set {
				if ((this._IdentifierV != value)) {
					this.SendPropertyChanging();
					this._IdentifierV = value;
					this.SendPropertyChanged("IdentifierV");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierW", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierW {
			get {
				return this._IdentifierW;
			}
			set {
				if ((this._IdentifierW != value)) {
					this.SendPropertyChanging();
					this._IdentifierW = value;
					this.SendPropertyChanged("IdentifierW");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierX", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierX {
			get {
				return this._IdentifierX;
			}
			set {
				if ((this._IdentifierX != value)) {
					this.SendPropertyChanging();
					this._IdentifierX = value;
					this.SendPropertyChanged("IdentifierX");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierY", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierY {
			get {
				return this._IdentifierY;
			}
			set {
				if ((this._IdentifierY != value)) {
					this.SendPropertyChanging();
					this._IdentifierY = value;
					this.SendPropertyChanged("IdentifierY");
				}
			}
		}
		
		/// <summary>
		/// This is the last of the twenty-six text columns. A new column would need a field, a
		/// ColumnAttribute naming that field in Storage, and a setter that follows the same order
		/// of steps.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierZ", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierZ {
			get {
				return this._IdentifierZ;
			}
			set {
				if ((this._IdentifierZ != value)) {
					this.SendPropertyChanging();
					this._IdentifierZ = value;
					this.SendPropertyChanged("IdentifierZ");
				}
			}
		}

	    /// <summary>
	    /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
	    /// event. A deserialized entity therefore starts with no handlers, and anything tracking it
	    /// must subscribe again.
	    /// </summary>
	    [field: global::System.NonSerializedAttribute()]
	    public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is virtual, so a derived entity can add work before every column change. An
		/// override that does not call the base method stops change tracking from being notified.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, the method does nothing. An entity that is not attached to
			// anything can therefore be modified without any notification.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This is called after the field has been updated, so handlers read the new value through
		/// the named property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing notification, a new args object is created on each call,
				// because it carries the specific property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
