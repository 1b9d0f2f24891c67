/*
 * Maps one row of the Identifier table to a LINQ to SQL entity with a database-generated integer
 * key, a rowversion column and twenty-six nullable text columns. Every property setter follows the
 * same pattern: it compares the new value with the stored one and, only on a difference, raises
 * PropertyChanging, writes the field, then raises PropertyChanged with the property name. A
 * DataContext tracking this object relies on that order, because the changing event lets it record
 * the original state before the field is overwritten. Both events are excluded from serialization,
 * so a deserialized copy starts with no subscribers.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// The table name comes from the TableAttribute rather than the class name. Serializable allows
	/// the entity to be copied by binary serialization, which is why the event fields below are
	/// marked NonSerialized.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Identifier")]
	[Serializable()]
	public class PFIdentifier : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed with every PropertyChanging
		/// event, so no allocation happens per set. Listeners therefore learn only that some
		/// property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key. It stays 0 on a new object until an insert is
		/// submitted and the generated value is read back.
		/// </summary>
		private int _RecordID;

        /// <summary>
        /// Holds the rowversion value the database assigns. It is null on a new object until the
        /// object has been inserted or loaded.
        /// </summary>
        private System.Data.Linq.Binary _ChangeCtr;

        /// <summary>
        /// The twenty-six fields from _IdentifierA to _IdentifierZ all back NVarChar(255) columns
        /// that allow nulls, so each may hold null.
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
        /// Leaves every field at its default: the key is 0, and ChangeCtr and all identifier
        /// strings are null.
        /// </summary>
        public PFIdentifier()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the DataContext does not send this value on
		/// insert and reads the generated identity back afterwards. As the primary key, it is also
		/// what the context uses to tell rows apart.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Assigning the value already held returns without raising either event, so
				// setting a property to its current value does not mark the entity as changed.
				if ((this._RecordID != value))
				{
					// Changing must fire before the field is written, so a tracker listening to it
					// can still see the old value.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

        /// <summary>
        /// IsVersion makes this the optimistic-concurrency token: updates and deletes are matched
        /// on the key plus this value, and AutoSync.Always refreshes it after every insert and
        /// update. Because of this column, UpdateCheck.Never on the other columns does not leave
        /// updates unchecked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Binary's inequality operator compares contents, so assigning an equal rowversion
				// raises no events.
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

        /// <summary>
        /// UpdateCheck.Never keeps this column out of the concurrency check, so a conflicting edit
        /// is caught by ChangeCtr instead. The setter does not enforce the column's 255-character
        /// limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierA", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierA
		{
			get
			{
				return this._IdentifierA;
			}
			set
			{
				// String inequality compares contents, so assigning an equal but separate string
				// raises nothing. Going from null to "" or back counts as a change.
				if ((this._IdentifierA != value))
				{
					this.SendPropertyChanging();
					this._IdentifierA = value;
					// The literal passed to SendPropertyChanged must stay equal to the property
					// name, since listeners match on it. Renaming any of these properties needs
					// its literal changed too.
					this.SendPropertyChanged("IdentifierA");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierB", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierB
		{
			get
			{
				return this._IdentifierB;
			}
			set
			{
				if ((this._IdentifierB != value))
				{
					this.SendPropertyChanging();
					this._IdentifierB = value;
					this.SendPropertyChanged("IdentifierB");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierC", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierC
		{
			get
			{
				return this._IdentifierC;
			}
			set
			{
				if ((this._IdentifierC != value))
				{
					this.SendPropertyChanging();
					this._IdentifierC = value;
					this.SendPropertyChanged("IdentifierC");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierD", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierD
		{
			get
			{
				return this._IdentifierD;
			}
			set
			{
				if ((this._IdentifierD != value))
				{
					this.SendPropertyChanging();
					this._IdentifierD = value;
					this.SendPropertyChanged("IdentifierD");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierE", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierE
		{
			get
			{
				return this._IdentifierE;
			}
			set
			{
				if ((this._IdentifierE != value))
				{
					this.SendPropertyChanging();
					this._IdentifierE = value;
					this.SendPropertyChanged("IdentifierE");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierF", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierF
		{
			get
			{
				return this._IdentifierF;
			}
			set
			{
				if ((this._IdentifierF != value))
				{
					this.SendPropertyChanging();
					this._IdentifierF = value;
					this.SendPropertyChanged("IdentifierF");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierG", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierG
		{
			get
			{
				return this._IdentifierG;
			}
			set
			{
				if ((this._IdentifierG != value))
				{
					this.SendPropertyChanging();
					this._IdentifierG = value;
					this.SendPropertyChanged("IdentifierG");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierH", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierH
		{
			get
			{
				return this._IdentifierH;
			}
			set
			{
				if ((this._IdentifierH != value))
				{
					this.SendPropertyChanging();
					this._IdentifierH = value;
					this.SendPropertyChanged("IdentifierH");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierI", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierI
		{
			get
			{
				return this._IdentifierI;
			}
			set
			{
				if ((this._IdentifierI != value))
				{
					this.SendPropertyChanging();
					this._IdentifierI = value;
					this.SendPropertyChanged("IdentifierI");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierJ", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierJ
		{
			get
			{
				return this._IdentifierJ;
			}
			set
			{
				if ((this._IdentifierJ != value))
				{
					this.SendPropertyChanging();
					this._IdentifierJ = value;
					this.SendPropertyChanged("IdentifierJ");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierK", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierK
		{
			get
			{
				return this._IdentifierK;
			}
			set
			{
				if ((this._IdentifierK != value))
				{
					this.SendPropertyChanging();
					this._IdentifierK = value;
					this.SendPropertyChanged("IdentifierK");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierL", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierL
		{
			get
			{
				return this._IdentifierL;
			}
			set
			{
				if ((this._IdentifierL != value))
				{
					this.SendPropertyChanging();
					this._IdentifierL = value;
					this.SendPropertyChanged("IdentifierL");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierM", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierM
		{
			get
			{
				return this._IdentifierM;
			}
			set
			{
				if ((this._IdentifierM != value))
				{
					this.SendPropertyChanging();
					this._IdentifierM = value;
					this.SendPropertyChanged("IdentifierM");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierN", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierN
		{
			get
			{
				return this._IdentifierN;
			}
			set
			{
				if ((this._IdentifierN != value))
				{
					this.SendPropertyChanging();
					this._IdentifierN = value;
					this.SendPropertyChanged("IdentifierN");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierO", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierO
		{
			get
			{
				return this._IdentifierO;
			}
			set
			{
				if ((this._IdentifierO != value))
				{
					this.SendPropertyChanging();
					this._IdentifierO = value;
					this.SendPropertyChanged("IdentifierO");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierP", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierP
		{
			get
			{
				return this._IdentifierP;
			}
			set
			{
				if ((this._IdentifierP != value))
				{
					this.SendPropertyChanging();
					this._IdentifierP = value;
					this.SendPropertyChanged("IdentifierP");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierQ", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierQ
		{
			get
			{
				return this._IdentifierQ;
			}
			set
			{
				if ((this._IdentifierQ != value))
				{
					this.SendPropertyChanging();
					this._IdentifierQ = value;
					this.SendPropertyChanged("IdentifierQ");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierR", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierR
		{
			get
			{
				return this._IdentifierR;
			}
			set
			{
				if ((this._IdentifierR != value))
				{
					this.SendPropertyChanging();
					this._IdentifierR = value;
					this.SendPropertyChanged("IdentifierR");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierS", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierS
		{
			get
			{
				return this._IdentifierS;
			}
			set
			{
				if ((this._IdentifierS != value))
				{
					this.SendPropertyChanging();
					this._IdentifierS = value;
					this.SendPropertyChanged("IdentifierS");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierT", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierT
		{
			get
			{
				return this._IdentifierT;
			}
			set
			{
				if ((this._IdentifierT != value))
				{
					this.SendPropertyChanging();
					this._IdentifierT = value;
					this.SendPropertyChanged("IdentifierT");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierU", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierU
		{
			get
			{
				return this._IdentifierU;
			}
			set
			{
				if ((this._IdentifierU != value))
				{
					this.SendPropertyChanging();
					this._IdentifierU = value;
					this.SendPropertyChanged("IdentifierU");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierV", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierV
		{
			get
			{
				return this._IdentifierV;
			}
			set
			{
				if ((this._IdentifierV != value))
				{
					this.SendPropertyChanging();
					this._IdentifierV = value;
					this.SendPropertyChanged("IdentifierV");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierW", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierW
		{
			get
			{
				return this._IdentifierW;
			}
			set
			{
				if ((this._IdentifierW != value))
				{
					this.SendPropertyChanging();
					this._IdentifierW = value;
					this.SendPropertyChanged("IdentifierW");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierX", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierX
		{
			get
			{
				return this._IdentifierX;
			}
			set
			{
				if ((this._IdentifierX != value))
				{
					this.SendPropertyChanging();
					this._IdentifierX = value;
					this.SendPropertyChanged("IdentifierX");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierY", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierY
		{
			get
			{
				return this._IdentifierY;
			}
			set
			{
				if ((this._IdentifierY != value))
				{
					this.SendPropertyChanging();
					this._IdentifierY = value;
					this.SendPropertyChanged("IdentifierY");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentifierZ", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IdentifierZ
		{
			get
			{
				return this._IdentifierZ;
			}
			set
			{
				if ((this._IdentifierZ != value))
				{
					this.SendPropertyChanging();
					this._IdentifierZ = value;
					this.SendPropertyChanged("IdentifierZ");
				}
			}
		}
		
		/// <summary>
		/// NonSerialized on the event's backing field keeps whatever objects subscribed out of the
		/// serialized graph. After deserialization the field is null until something subscribes
		/// again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so a subclass can replace or extend notification. Every setter calls it before
		/// writing, with no property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null check skips raising when no handler is attached, which is the state of a
			// new or deserialized object.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new event args on each call, carrying the name of the property whose field was
		/// just written.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Raised synchronously, so all handlers have run before the setter returns.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
