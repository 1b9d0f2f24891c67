/*
 * Maps three tables to LINQ to SQL entity classes: SupplierPaymentDetails, SyncInformation and
 * Tag. Every column setter does nothing when the value is unchanged. Otherwise it raises
 * PropertyChanging, stores the field, then raises PropertyChanged with the property name, which
 * lets a DataContext track the edit. The association members keep both sides of a relationship in
 * step. Assigning Card or BankingDetails writes the matching key field and moves this row between
 * the related entities' SupplierPaymentDetails collections. Adding to or removing from Tag's
 * CardTagMapping set sets or clears each mapping's Tag reference. Once an association has been
 * loaded or assigned, its key can only be changed through the association.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Table [dbo].[SupplierPaymentDetails]
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SupplierPaymentDetails")]
	public class PFSupplierPaymentDetails : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance so that raising PropertyChanging allocates nothing. Because its
		/// property name is empty, listeners learn only that some property of this object is about
		/// to change, not which one.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Holds the row version that ChangeCtr exposes. It stays null on a new object until the
		/// database generates it.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private bool _PayElectronically;
		
		private global::System.Nullable<int> _RemittanceMethod;
		
		private string _Email;
		
		private string _Fax;
		
		private int _SupplierId;
		
		private global::System.Nullable<int> _BankingDetailsId;
		
		/// <summary>
		/// Starts in the default state, with no entity and HasLoadedOrAssignedValue false. The
		/// SupplierId and Card setters both depend on that flag.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PFCard> _Card;
		
		private global::System.Data.Linq.EntityRef<PFBankingDetails> _BankingDetails;

		/// <summary>
		/// Both references start unassigned. Until Card or BankingDetails is set, or a query loads
		/// them, the plain key properties can be changed freely.
		/// </summary>
		public PFSupplierPaymentDetails()
		{
			this._Card = default(global::System.Data.Linq.EntityRef<PFCard>);
			this._BankingDetails = default(global::System.Data.Linq.EntityRef<PFBankingDetails>);
		}
		
		/// <summary>
		/// Database column [RecordID] of type [Int]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		/// Database column [ChangeCtr] of type [ROWVERSION]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Binary equality compares content, so assigning an equal version value raises no
				// events.
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// Database column [PayElectronically] of type [Bit]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayElectronically", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public bool PayElectronically
		{
			get
			{
				return this._PayElectronically;
			}
			set
			{
				if ((this._PayElectronically != value))
				{
					this.SendPropertyChanging();
					this._PayElectronically = value;
					this.SendPropertyChanged("PayElectronically");
				}
			}
		}
		
		/// <summary>
		/// Database column [RemittanceMethod] of type [Int]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemittanceMethod", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> RemittanceMethod
		{
			get
			{
				return this._RemittanceMethod;
			}
			set
			{
				// Nullable comparison treats null and a number as different, so changing from null
				// to 0 still raises both events.
				if ((this._RemittanceMethod != value))
				{
					this.SendPropertyChanging();
					this._RemittanceMethod = value;
					this.SendPropertyChanged("RemittanceMethod");
				}
			}
		}
		
		/// <summary>
		/// Database column [Email] of type [NVarChar(256)]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		/// <summary>
		/// Database column [Fax] of type [NVarChar(50)]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(50)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				if ((this._Fax != value))
				{
					this.SendPropertyChanging();
					this._Fax = value;
					this.SendPropertyChanged("Fax");
				}
			}
		}
		
		/// <summary>
		/// Database column [SupplierId] of type [Int]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int SupplierId
		{
			get
			{
				return this._SupplierId;
			}
			set
			{
				if ((this._SupplierId != value))
				{
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
				}
			}
		}
		
		/// <summary>
		/// Database column [BankingDetailsId] of type [Int]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankingDetailsId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> BankingDetailsId
		{
			get
			{
				return this._BankingDetailsId;
			}
			set
			{
				if ((this._BankingDetailsId != value))
				{
					if (this._BankingDetails.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BankingDetailsId = value;
					this.SendPropertyChanged("BankingDetailsId");
				}
			}
		}
		
		/// <summary>
		/// Links SupplierId to the RecordID of the card. It is marked as the foreign-key side, so
		/// this row's key follows whatever Card is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierPaymentDetails_Card", Storage="_Card", ThisKey="SupplierId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The second condition lets the first assignment run even when the value equals
				// the current one. For example, setting Card = null on a new object still marks
				// the reference as assigned and writes SupplierId 0. After that, SupplierId can no
				// longer be changed directly.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row leaves the old card's
						// collection. If that removal calls back into this setter, it finds no
						// previous value and does not remove a second time.
						this._Card.Entity = null;
						previousValue.SupplierPaymentDetails.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.SupplierPaymentDetails.Add(this);
						// Writes the backing field rather than the SupplierId property. This skips
						// that setter's assigned-reference check and its change events, because
						// this setter already raised the events for Card. It copies the card's
						// RecordID as it is now.
						this._SupplierId = value.RecordID;
					}
					else
					{
						// With no card, the non-nullable key falls back to 0 rather than null.
						this._SupplierId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// Ties the nullable BankingDetailsId to the RecordID of a banking details row. It follows
		/// the same pattern as Card.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierPaymentDetails_BankingDetails", Storage="_BankingDetails", ThisKey="BankingDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBankingDetails BankingDetails
		{
			get
			{
				return this._BankingDetails.Entity;
			}
			set
			{
				PFBankingDetails previousValue = this._BankingDetails.Entity;
				// Same check as in Card: an unchanged value is still processed the first time, so
				// the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._BankingDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BankingDetails.Entity = null;
						previousValue.SupplierPaymentDetails.Remove(this);
					}
					this._BankingDetails.Entity = value;
					if ((value != null))
					{
						value.SupplierPaymentDetails.Add(this);
						this._BankingDetailsId = value.RecordID;
					}
					else
					{
						// Unlike Card, clearing this reference sets the key back to null, because
						// the column allows null.
						this._BankingDetailsId = default(global::System.Nullable<int>);
					}
					this.SendPropertyChanged("BankingDetails");
				}
			}
		}
		
		/// <summary>
		/// The field target puts NonSerialized on the compiler-generated delegate field. Binary
		/// serialization of the entity then leaves out any subscribed handlers.
		/// </summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checks that the event has subscribers before raising it, so an object that nothing is
		/// tracking skips the call entirely.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one allocates new arguments on each call because they
		/// carry the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Table [dbo].[SyncInformation]
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SyncInformation")]
	public class PFSyncInformation : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// Stored as a plain int. Nothing in this class limits which values are valid.
		/// </summary>
		private int _SyncStatus;

		public PFSyncInformation()
		{
		}
		
		/// <summary>
		/// Database column [RecordID] of type [Int]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		/// Database column [ChangeCtr] of type [ROWVERSION]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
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
		/// Database column [SyncStatus] of type [Int]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncStatus", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int SyncStatus
		{
			get
			{
				return this._SyncStatus;
			}
			set
			{
				if ((this._SyncStatus != value))
				{
					this.SendPropertyChanging();
					this._SyncStatus = value;
					this.SendPropertyChanged("SyncStatus");
				}
			}
		}
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Table [dbo].[Tag]
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Tag")]
	public class PFTag : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private string _Tag1;
		
		private string _Label;
		
		private bool _IsSystem;
		
		/// <summary>
		/// Created once per tag in the constructor, so it is never null. The setter replaces its
		/// contents but never replaces the set object itself.
		/// </summary>
		private global::System.Data.Linq.EntitySet<PFCardTagMapping> _CardTagMapping;

		public PFTag()
		{
			// Registers attach_CardTagMapping and detach_CardTagMapping as the set's callbacks.
			// Adding a mapping then runs the first, and removing one runs the second.
			this._CardTagMapping = new global::System.Data.Linq.EntitySet<PFCardTagMapping>(new global::System.Action<PFCardTagMapping>(this.attach_CardTagMapping), new global::System.Action<PFCardTagMapping>(this.detach_CardTagMapping));
		}
		
		/// <summary>
		/// Database column [RecordID] of type [Int]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		/// Database column [ChangeCtr] of type [ROWVERSION]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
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
		/// Database column [Tag] of type [NVarChar(255) NOT NULL]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Tag", Storage="_Tag1", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Tag1
		{
			get
			{
				return this._Tag1;
			}
			set
			{
				if ((this._Tag1 != value))
				{
					this.SendPropertyChanging();
					this._Tag1 = value;
					this.SendPropertyChanged("Tag1");
				}
			}
		}
		
		/// <summary>
		/// Database column [Label] of type [NVarChar(255)]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Label
		{
			get
			{
				return this._Label;
			}
			set
			{
				if ((this._Label != value))
				{
					this.SendPropertyChanging();
					this._Label = value;
					this.SendPropertyChanged("Label");
				}
			}
		}
		
		/// <summary>
		/// Database column [IsSystem] of type [Bit]
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public bool IsSystem
		{
			get
			{
				return this._IsSystem;
			}
			set
			{
				if ((this._IsSystem != value))
				{
					this.SendPropertyChanging();
					this._IsSystem = value;
					this.SendPropertyChanged("IsSystem");
				}
			}
		}
		
		/// <summary>
		/// A one-to-many link from this tag's RecordID to the TagId of each mapping. DeleteRule NO
		/// ACTION records that the database does not cascade deletes of a tag to its mappings.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CardTagMapping_Tag", Storage="_CardTagMapping", ThisKey="RecordID", OtherKey="TagId", DeleteRule="NO ACTION")]
		public global::System.Data.Linq.EntitySet<PFCardTagMapping> CardTagMapping
		{
			get
			{
				return this._CardTagMapping;
			}
			set
			{
				// Assign replaces the current members with those of the given sequence. Removed
				// items pass through detach_CardTagMapping and added items through
				// attach_CardTagMapping, so back-references stay correct.
				this._CardTagMapping.Assign(value);
			}
		}
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a mapping enters the set. It first raises PropertyChanging so the tag counts
		/// as changing, even though no column value changes. It then sets the mapping's Tag
		/// reference to this tag.
		/// </summary>
		private void attach_CardTagMapping(PFCardTagMapping entity)
		{
			this.SendPropertyChanging();
			entity.Tag = this;
		}
		
		/// <summary>
		/// Runs when a mapping leaves the set. It clears the mapping's Tag reference after
		/// notifying that this tag is changing.
		/// </summary>
		private void detach_CardTagMapping(PFCardTagMapping entity)
		{
			this.SendPropertyChanging();
			entity.Tag = null;
		}
	}
}
