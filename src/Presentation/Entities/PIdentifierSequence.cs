/*
 * Maps the IdentifierSequence table for LINQ to SQL as a small inheritance hierarchy. The Type
 * column decides whether a row becomes a plain PIdentifierSequence or a
 * PAccountIdentifierSequence, which adds an optional account link. Both classes share the base's
 * change notifications, so every setter raises PropertyChanging before and PropertyChanged after a
 * real change. Each foreign key is kept in step with its reference by the association setter, and
 * the id setters reject changes once that reference is loaded or assigned.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.BusinessLayer.Core;
using VALNEVIK.Huxley.VALNEVIKFramework.ORM;
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Discriminator code 1 maps to the base class and code 2 to the account subclass. IsDefault
	/// makes rows with any other code load as the base class.
	/// </summary>
	[Table(Name="IdentifierSequence")]
	[InheritanceMapping(Type=typeof(PIdentifierSequence), Code="1", IsDefault=true)]
	[InheritanceMapping(Type=typeof(PAccountIdentifierSequence), Code="2")]
	[Serializable()]
	public class PIdentifierSequence : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Protected, unlike the other fields, so derived classes can reach the key directly.
		/// </summary>
		protected int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _Type;
		
		private string _Prefix;
		
		private int _SequenceNumberId;
		
		private int _EventType;
		
		private int _MaxValue;
		
		private string _FormatSpecifier;
		private EntityRef<PSequenceNumber> _SequenceNumber;

		public PIdentifierSequence()
		{
			_SequenceNumber = default(EntityRef<PSequenceNumber>);
		}

		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, CanBeNull=false, DbType="rowversion NOT NULL", IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		/// The discriminator is read when rows are materialized: 2 yields
		/// PAccountIdentifierSequence, and 1 or an unmapped code yields the base class. Changing it
		/// on an object already in memory does not change that object's .NET type.
		/// </summary>
		[Column(Storage="_Type", DbType="Int NOT NULL", IsDiscriminator=true, UpdateCheck=UpdateCheck.Never)]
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
		/// NChar(2) is fixed width, so SQL Server pads a one-character prefix with a trailing space
		/// when storing it.
		/// </summary>
		[Column(Storage="_Prefix", DbType="NChar(2)", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_SequenceNumberId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_EventType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_MaxValue", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		/// The setter itself accepts null; it is the NOT NULL column that rejects a null on save.
		/// </summary>
		[Column(Storage="_FormatSpecifier", CanBeNull=false, DbType="NVarChar(255) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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

		[Association(Name="FK_IdentifierSequence_SequenceNumber", Storage="_SequenceNumber", ThisKey="SequenceNumberId", OtherKey="RecordID", IsForeignKey=true)]
		public PSequenceNumber SequenceNumber
		{
			get
			{
				return this._SequenceNumber.Entity;
			}
			set
			{
				PSequenceNumber previousValue = this._SequenceNumber.Entity;
				// The body also runs for an unassigned reference. It detaches this row from the
				// old sequence number's IdentifierSequence collection, attaches it to the new one
				// and copies its RecordID, or 0 when null.
				if (((previousValue != value) 
							|| (this._SequenceNumber.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SequenceNumber.Entity = null;
						previousValue.IdentifierSequence.Remove(this);
					}
					this._SequenceNumber.Entity = value;
					if ((value != null))
					{
						value.IdentifierSequence.Add(this);
						this._SequenceNumberId = value.RecordID;
					}
					else
					{
						this._SequenceNumberId = default(int);
					}
					this.SendPropertyChanged("SequenceNumber");
				}
			}
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Protected virtual, so derived classes can change how notifications are raised.
		/// PAccountIdentifierSequence's setters can reach the events only through these methods,
		/// because C# lets only the declaring class invoke a field-like event.
		/// </summary>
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
	
	/// <summary>
	/// Materialized for rows with Type 2; it inherits every base column and notification and adds a
	/// nullable link to an account.
	/// </summary>
	[Serializable()]
	public class PAccountIdentifierSequence : PIdentifierSequence
	{
		
		private System.Nullable<int> _AccountId;
		private EntityRef<PAccount> _Account;

        public PAccountIdentifierSequence()
		{
			_Account = default(EntityRef<PAccount>);
		}

		[Column(Storage="_AccountId", DbType="Int")]
		public System.Nullable<int> AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				// Lifted comparison on int?. Once Account is loaded or assigned, the link must be
				// changed through Account instead.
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
		
		
		[Association(Name="FK_IdentifierSequence_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// The same sequence as the other association setters, but against the account's
				// AccountIdentifierSequence collection.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.AccountIdentifierSequence.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.AccountIdentifierSequence.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						// Clearing the account sets the key to null rather than 0, matching the
						// nullable Int column, so the row keeps no account link.
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
	}
}
#pragma warning restore 1591
