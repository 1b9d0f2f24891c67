/*
 * Maps one row of the IdentifierSequence table to a LINQ to SQL entity holding integer settings, a
 * two-character prefix, a format string and two foreign keys, one required and one optional.
 * Scalar setters compare the values, raise PropertyChanging, write the field, then raise
 * PropertyChanged. Each foreign key is held twice, as a raw id and as an EntityRef to the parent
 * object. The association setters keep the id, the reference and the parent's IdentifierSequence
 * collection in step, while the id setters refuse to run once the reference has been loaded or
 * assigned.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="IdentifierSequence")]
	[Serializable()]
	public class PFIdentifierSequence : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _Type;
		
		private string _Prefix;
		
		private int _EventType;
		
		private int _MaxValue;
		
		private string _FormatSpecifier;
		
		private int _SequenceNumberId;
		
		private System.Nullable<int> _AccountId;
		
		/// <summary>
		/// EntityRef holds the related PFSequenceNumber and tracks whether it has been loaded or
		/// assigned. That flag decides whether SequenceNumberId may still be set directly.
		/// </summary>
		private EntityRef<PFSequenceNumber> _SequenceNumber;

        private EntityRef<PFAccount> _Account;

		public PFIdentifierSequence()
		{
			// A default EntityRef has nothing loaded or assigned, so both id properties stay
			// writable until an association is touched.
			this._SequenceNumber = default(EntityRef<PFSequenceNumber>);
			this._Account = default(EntityRef<PFAccount>);
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// NChar(2) is fixed-length, so SQL Server pads shorter values with spaces and a value read
		/// back may differ from the one written. The setter checks neither length nor padding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prefix", DbType="NChar(2)", UpdateCheck=UpdateCheck.Never)]
		public string Prefix
		{
			get
			{
				return this._Prefix;
			}
			set
			{
				if ((this._Prefix != value))
				{
					this.SendPropertyChanging();
					this._Prefix = value;
					this.SendPropertyChanged("Prefix");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EventType
		{
			get
			{
				return this._EventType;
			}
			set
			{
				if ((this._EventType != value))
				{
					this.SendPropertyChanging();
					this._EventType = value;
					this.SendPropertyChanged("EventType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxValue", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int MaxValue
		{
			get
			{
				return this._MaxValue;
			}
			set
			{
				if ((this._MaxValue != value))
				{
					this.SendPropertyChanging();
					this._MaxValue = value;
					this.SendPropertyChanged("MaxValue");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, but the setter still accepts null, and the
		/// field is null on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormatSpecifier", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string FormatSpecifier
		{
			get
			{
				return this._FormatSpecifier;
			}
			set
			{
				if ((this._FormatSpecifier != value))
				{
					this.SendPropertyChanging();
					this._FormatSpecifier = value;
					this.SendPropertyChanged("FormatSpecifier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SequenceNumberId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SequenceNumberId
		{
			get
			{
				return this._SequenceNumberId;
			}
			set
			{
				if ((this._SequenceNumberId != value))
				{
					// Once SequenceNumber has been read or assigned, this id can change only
					// through that property. A differing value set here then throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._SequenceNumber.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SequenceNumberId = value;
					this.SendPropertyChanged("SequenceNumberId");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a sequence may have no account. The lifted != treats null to null as no
		/// change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_IdentifierSequence_SequenceNumber", Storage="_SequenceNumber", ThisKey="SequenceNumberId", OtherKey="RecordID", IsForeignKey=true)]
		public PFSequenceNumber SequenceNumber
		{
			get
			{
				return this._SequenceNumber.Entity;
			}
			set
			{
				// Captured before anything changes so the old parent can be detached from it.
				PFSequenceNumber previousValue = this._SequenceNumber.Entity;
				// The second condition lets the first assignment through even when it is null.
				// Through the EntityRef, that marks the reference as assigned and from then on
				// blocks the SequenceNumberId setter.
				if (((previousValue != value) 
							|| (this._SequenceNumber.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove is called, so if the parent
						// collection calls back into this setter with null, the setter finds no
						// change and returns without recursing.
						this._SequenceNumber.Entity = null;
						previousValue.IdentifierSequence.Remove(this);
					}
					this._SequenceNumber.Entity = value;
					if ((value != null))
					{
						value.IdentifierSequence.Add(this);
						// The backing field is written directly, because the SequenceNumberId
						// setter would throw now that the reference is assigned, and no
						// PropertyChanged is raised for SequenceNumberId itself. The id is copied
						// only once, so a parent whose RecordID is still 0 leaves 0 here.
						this._SequenceNumberId = value.RecordID;
					}
					else
					{
						// Clearing the parent sets the id to 0, not null, because the column is a
						// non-nullable int.
						this._SequenceNumberId = default(int);
					}
					this.SendPropertyChanged("SequenceNumber");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_IdentifierSequence_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.IdentifierSequence.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.IdentifierSequence.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						// Unlike SequenceNumberId, clearing Account leaves AccountId null,
						// matching the nullable column.
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// As in PFIdentifier, subscribers are not serialized and are absent after deserialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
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
