/*
 * Maps rows of the PurchaseQuoteProperty table to a family of typed property classes chosen by the
 * Type column; each row is a named value attached to a purchase quote. LINQ to SQL reads Type to
 * pick the subclass, fills the columns through the properties, and tracks edits through the
 * PropertyChanging and PropertyChanged events each setter raises. Concurrency checks rest on the
 * ChangeCtr row version alone, since every other mapped column opts out of update checks. Setting
 * PurchaseQuote writes PurchaseQuoteId and keeps the quote's PurchaseQuoteProperty collection in
 * step.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Type values 1 to 5 select the subclass. A row with any other Type becomes a
	/// PPurchaseQuotePropertyInt, because that mapping is the default; for example, Type 5 gives
	/// PPurchaseQuotePropertyDateTime and Type 9 gives the Int class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PurchaseQuoteProperty")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PPurchaseQuotePropertyInt), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PPurchaseQuotePropertyString))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PPurchaseQuotePropertyDateTime))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PPurchaseQuotePropertyFloat))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PPurchaseQuotePropertyBool))]
    [Serializable]
    public class PPurchaseQuoteProperty : INotifyPropertyChanging, INotifyPropertyChanged
    {
		/// <summary>
		/// Protected so that subclasses can reach the key field directly.
		/// </summary>
		protected int _RecordID;
		private Binary _ChangeCtr;
		private int _Type;
		private int _PurchaseQuoteId;
		private string _Name;
		private Nullable<long> _ValueLong;
		private EntityRef<PPurchaseQuote> _PurchaseQuote;
		
		public PPurchaseQuoteProperty()
		{
			_PurchaseQuote = default(EntityRef<PPurchaseQuote>);
		}
		
		/// <summary>
		/// The database identity generates this value, and it is copied back into the object after
		/// insert.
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
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// A server-written row version that is refreshed after every insert or update. As the
		/// version member, it alone decides whether an update conflicts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// The discriminator that the mapping codes on the class are matched against.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseQuoteId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PurchaseQuoteId
		{
			get
			{
				return this._PurchaseQuoteId;
			}
			set
			{
				// Refused once PurchaseQuote has been loaded or assigned; set the quote through
				// PurchaseQuote instead.
				if ((this._PurchaseQuoteId != value))
				{
					if (this._PurchaseQuote.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PurchaseQuoteId = value;
					this.SendPropertyChanged("PurchaseQuoteId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueLong", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public Nullable<long> ValueLong
		{
			get
			{
				return this._ValueLong;
			}
			set
			{
				if ((this._ValueLong != value))
				{
					this.SendPropertyChanging();
					this._ValueLong = value;
					this.SendPropertyChanged("ValueLong");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteProperty_PurchaseQuote", Storage="_PurchaseQuote", ThisKey="PurchaseQuoteId", OtherKey="RecordID", IsForeignKey=true)]
		public PPurchaseQuote PurchaseQuote
		{
			get
			{
				return this._PurchaseQuote.Entity;
			}
			set
			{
				PPurchaseQuote previousValue = this._PurchaseQuote.Entity;
				// The block also runs for an unchanged value when the reference was never loaded
				// or assigned. The reference is cleared before the old quote drops this property,
				// so a call back with null sees no change.
				if (((previousValue != value) 
							|| (this._PurchaseQuote.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseQuote.Entity = null;
						previousValue.PurchaseQuoteProperty.Remove(this);
					}
					this._PurchaseQuote.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteProperty.Add(this);
						// The key goes to the backing field, because the PurchaseQuoteId setter
						// would throw now that the reference is assigned.
						this._PurchaseQuoteId = value.RecordID;
					}
					else
					{
						// The key is not nullable, so detaching the quote sets it to 0 rather than
						// null.
						this._PurchaseQuoteId = default(int);
					}
					this.SendPropertyChanged("PurchaseQuote");
				}
			}
		}

        #region INotifyPropertyChanging Members

        /// <summary>
        /// Subscribers are left out of serialized data, so serializing an entity does not try to
        /// serialize its listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// One shared instance with an empty name is reused for every changing event. Listeners
        /// learn that something is about to change, but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs
            = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Virtual so that subclasses can change how the notice is sent; the base class raises the
        /// event only when there is a subscriber.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, PPurchaseQuoteProperty.emptyChangingEventArgs);
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Unlike the changing event, this passes the property's name and allocates new arguments
        /// each time.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
