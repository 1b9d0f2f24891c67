/*
 * Maps one row of the PurchaseQuoteProperty table to an object for LINQ to SQL: a named property
 * of a purchase quote, whose value sits in one of several nullable typed columns. Each setter
 * first compares with the current value, then raises PropertyChanging, writes the field and raises
 * PropertyChanged, which lets a data context track the change. The foreign key PurchaseQuoteId and
 * the PurchaseQuote reference are kept in step: assigning the reference updates the id and the
 * parent's PurchaseQuoteProperty collection, while changing the id after the reference is loaded
 * or assigned throws.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using VALNEVIK.Huxley.API;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="PurchaseQuoteProperty")]
	[Serializable]
	public class PFPurchaseQuoteProperty : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so no object is allocated per change, but handlers are not told which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		private Binary _ChangeCtr;

		private int _Type;

		private string _Name;

		private long? _ValueLong;

		private bool? _ValueBool;

		private DateTime? _ValueDateTime;

		private double? _ValueFloat;

		private int? _ValueInt;

		private string _ValueString;

		private int _PurchaseQuoteId;

		/// <summary>
		/// Holds the parent quote; its HasLoadedOrAssignedValue flag decides whether
		/// PurchaseQuoteId may still be set directly.
		/// </summary>
		private EntityRef<PFPurchaseQuote> _PurchaseQuote;
	
		public PFPurchaseQuoteProperty()
		{
			this._PurchaseQuote = default(EntityRef<PFPurchaseQuote>);
		}
	
		/// <summary>
		/// Identity primary key: the database generates it and AutoSync.OnInsert reads it back into
		/// this property after an insert.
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
		/// Rowversion column acting as the concurrency token; every other column has
		/// UpdateCheck.Never, so conflict detection on update rests on this value alone, and
		/// AutoSync.Always refreshes it after each insert and update.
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
		/// A plain int; nothing in this class ties it to which of the Value columns is filled.
		/// </summary>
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
		public long? ValueLong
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
	
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueBool", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public bool? ValueBool
		{
			get
			{
				return this._ValueBool;
			}
			set
			{
				if ((this._ValueBool != value))
				{
					this.SendPropertyChanging();
					this._ValueBool = value;
					this.SendPropertyChanged("ValueBool");
				}
			}
		}
	
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueDateTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public DateTime? ValueDateTime
		{
			get
			{
				return this._ValueDateTime;
			}
			set
			{
				if ((this._ValueDateTime != value))
				{
					if (value.HasValue)
					{
						// Dates outside the SQL Server datetime range, such as DateTime.MinValue,
						// throw here before any event fires, so the field and listeners stay
						// unchanged; null skips the check.
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._ValueDateTime = value;
					this.SendPropertyChanged("ValueDateTime");
				}
			}
		}
	
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueFloat", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public double? ValueFloat
		{
			get
			{
				return this._ValueFloat;
			}
			set
			{
				if ((this._ValueFloat != value))
				{
					this.SendPropertyChanging();
					this._ValueFloat = value;
					this.SendPropertyChanged("ValueFloat");
				}
			}
		}
	
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueInt", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? ValueInt
		{
			get
			{
				return this._ValueInt;
			}
			set
			{
				if ((this._ValueInt != value))
				{
					this.SendPropertyChanging();
					this._ValueInt = value;
					this.SendPropertyChanged("ValueInt");
				}
			}
		}
	
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueString", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ValueString
		{
			get
			{
				return this._ValueString;
			}
			set
			{
				if ((this._ValueString != value))
				{
					this.SendPropertyChanging();
					this._ValueString = value;
					this.SendPropertyChanged("ValueString");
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
				if ((this._PurchaseQuoteId != value))
				{
					// Once the reference is loaded or assigned, the id may only change through
					// PurchaseQuote, otherwise the two could point at different quotes.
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
	
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteProperty_PurchaseQuote", Storage="_PurchaseQuote", ThisKey="PurchaseQuoteId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPurchaseQuote PurchaseQuote
		{
			get
			{
				return this._PurchaseQuote.Entity;
			}
			set
			{
				PFPurchaseQuote previousValue = this._PurchaseQuote.Entity;
				// Also runs when the reference was never loaded, so assigning null to an unloaded
				// reference still marks it assigned and zeroes the id.
				if (((previousValue != value) 
							|| (this._PurchaseQuote.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is updated,
						// so this object already points at no parent while Remove runs.
						this._PurchaseQuote.Entity = null;
						previousValue.PurchaseQuoteProperty.Remove(this);
					}
					this._PurchaseQuote.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteProperty.Add(this);
						// The id is copied from the parent at the moment of assignment, bypassing
						// the PurchaseQuoteId setter and its guard and events.
						this._PurchaseQuoteId = value.RecordID;
					}
					else
					{
						// With no parent the id falls back to 0, again without raising events for
						// PurchaseQuoteId.
						this._PurchaseQuoteId = default(int);
					}
					this.SendPropertyChanged("PurchaseQuote");
				}
			}
		}
	
		/// <summary>
		/// Handlers are kept out of serialization, so a deserialized copy starts with no
		/// subscribers.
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
				// Unlike PropertyChanging, a new args object is built each time to carry the
				// property's name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
