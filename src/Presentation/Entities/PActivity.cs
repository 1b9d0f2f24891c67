/*
 * Maps one row of the Activity table to an object that LINQ to SQL can track, load and save, and
 * keeps the related objects in step as properties change. Scalar columns sit in backing fields
 * behind setters that ignore unchanged values, raise PropertyChanging before and PropertyChanged
 * after each write, and, for Rate and LastModified, reject values the SQL column cannot hold. The
 * account and tax code references live in EntityRef fields, whose setters keep the foreign-key ids
 * and the other side's Activity collection matched. Fourteen child collections are EntitySets,
 * whose attach and detach callbacks set or clear each child's Activity back reference. Every
 * column opts out of update checks, so the ChangeCtr rowversion alone detects conflicting updates.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Diagnostics;

	/// <summary>
	/// Serializable lets the whole entity be serialized by formatter-based serialization. The two
	/// change events are marked NonSerialized further down, so their subscribers are not pulled
	/// into the serialized graph.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Activity")]
	[Serializable]
	public class PActivity : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance is reused for every PropertyChanging raise. Its empty property name
		/// tells handlers that the object is about to change, but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new object until an insert writes the identity value back through
		/// RecordID's AutoSync setting.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Holds the database rowversion. It is null on a new object and is replaced after each
		/// insert or update.
		/// </summary>
		private Binary _ChangeCtr;
		
		private string _Identifier;
		
		private string _Name;
		
		private string _Description;
		
		private bool _IsVisible;

		private bool _UseDescriptionOnSales;

		private bool _Chargeable;

		private System.Nullable<decimal> _Rate;
		
		private System.Nullable<int> _IncomeAccountId;
		
		private System.Nullable<int> _SoldTaxCodeId;
		
		private System.Nullable<int> _UnitType;
		
		private string _UnitDescription;

		private int _RateToUse;
		
		private System.Nullable<System.Guid> _UID;

		private System.DateTime _LastModified;

		/// <summary>
		/// Whether this reference has been loaded or assigned decides if IncomeAccountId may still
		/// be set directly.
		/// </summary>
		private EntityRef<PAccount> _Account;
		
		private EntityRef<PTaxCode> _TaxCode;

		/// <summary>
		/// Every EntitySet field below is created in the constructor with this object's matching
		/// attach and detach callbacks, so adding or removing a child updates that child's Activity
		/// reference.
		/// </summary>
		private EntitySet<PActivitySlip> _ActivitySlip;
		
		private EntitySet<PActivityTransactionLine> _ActivityTransactionLine;
		
		private EntitySet<PPurchaseOrderLine> _PurchaseOrderLine;
		
		private EntitySet<PPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
		
		private EntitySet<PPurchaseQuoteLine> _PurchaseQuoteLine;
		
		private EntitySet<PPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
		
		private EntitySet<PSaleOrderTimeBillingLine> _SaleOrderLine;
		
		private EntitySet<PSaleOrderTimeBillingLineTemplate> _SaleOrderLineTemplate;
		
		private EntitySet<PSaleQuoteTimeBillingLine> _SaleQuoteLine;
		
		private EntitySet<PSaleQuoteTimeBillingLineTemplate> _SaleQuoteLineTemplate;
		
		private EntitySet<PTimeBillingTaskRegisters> _TimeBillingTaskRegisters;
		
		private EntitySet<PYearlyActivityHistory> _YearlyActivityHistory;
		
		private EntitySet<PSaleEventTimeBillingLine> _BusinessEventLine;
		
		private EntitySet<PSaleEventTimeBillingLineTemplate> _BusinessEventLineTemplate;

		public PActivity()
		{
			this._Account = default(EntityRef<PAccount>);
			this._TaxCode = default(EntityRef<PTaxCode>);
			// The EntitySet invokes the first delegate on Add and the second on Remove. Each pair
			// below follows the same shape for its own child type.
			this._ActivitySlip = new EntitySet<PActivitySlip>(new Action<PActivitySlip>(this.attach_ActivitySlip), new Action<PActivitySlip>(this.detach_ActivitySlip));
			this._ActivityTransactionLine = new EntitySet<PActivityTransactionLine>(new Action<PActivityTransactionLine>(this.attach_ActivityTransactionLine), new Action<PActivityTransactionLine>(this.detach_ActivityTransactionLine));
			this._PurchaseOrderLine = new EntitySet<PPurchaseOrderLine>(new Action<PPurchaseOrderLine>(this.attach_PurchaseOrderLine), new Action<PPurchaseOrderLine>(this.detach_PurchaseOrderLine));
			this._PurchaseOrderLineTemplate = new EntitySet<PPurchaseOrderLineTemplate>(new Action<PPurchaseOrderLineTemplate>(this.attach_PurchaseOrderLineTemplate), new Action<PPurchaseOrderLineTemplate>(this.detach_PurchaseOrderLineTemplate));
			this._PurchaseQuoteLine = new EntitySet<PPurchaseQuoteLine>(new Action<PPurchaseQuoteLine>(this.attach_PurchaseQuoteLine), new Action<PPurchaseQuoteLine>(this.detach_PurchaseQuoteLine));
			this._PurchaseQuoteLineTemplate = new EntitySet<PPurchaseQuoteLineTemplate>(new Action<PPurchaseQuoteLineTemplate>(this.attach_PurchaseQuoteLineTemplate), new Action<PPurchaseQuoteLineTemplate>(this.detach_PurchaseQuoteLineTemplate));
			this._SaleOrderLine = new EntitySet<PSaleOrderTimeBillingLine>(new Action<PSaleOrderTimeBillingLine>(this.attach_SaleOrderLine), new Action<PSaleOrderTimeBillingLine>(this.detach_SaleOrderLine));
			this._SaleOrderLineTemplate = new EntitySet<PSaleOrderTimeBillingLineTemplate>(new Action<PSaleOrderTimeBillingLineTemplate>(this.attach_SaleOrderLineTemplate), new Action<PSaleOrderTimeBillingLineTemplate>(this.detach_SaleOrderLineTemplate));
			this._SaleQuoteLine = new EntitySet<PSaleQuoteTimeBillingLine>(new Action<PSaleQuoteTimeBillingLine>(this.attach_SaleQuoteLine), new Action<PSaleQuoteTimeBillingLine>(this.detach_SaleQuoteLine));
			this._SaleQuoteLineTemplate = new EntitySet<PSaleQuoteTimeBillingLineTemplate>(new Action<PSaleQuoteTimeBillingLineTemplate>(this.attach_SaleQuoteLineTemplate), new Action<PSaleQuoteTimeBillingLineTemplate>(this.detach_SaleQuoteLineTemplate));
			this._TimeBillingTaskRegisters = new EntitySet<PTimeBillingTaskRegisters>(new Action<PTimeBillingTaskRegisters>(this.attach_TimeBillingTaskRegisters), new Action<PTimeBillingTaskRegisters>(this.detach_TimeBillingTaskRegisters));
			this._YearlyActivityHistory = new EntitySet<PYearlyActivityHistory>(new Action<PYearlyActivityHistory>(this.attach_YearlyActivityHistory), new Action<PYearlyActivityHistory>(this.detach_YearlyActivityHistory));
			this._BusinessEventLine = new EntitySet<PSaleEventTimeBillingLine>(new Action<PSaleEventTimeBillingLine>(attach_BusinessEventLine), new Action<PSaleEventTimeBillingLine>(detach_BusinessEventLine));
			this._BusinessEventLineTemplate = new EntitySet<PSaleEventTimeBillingLineTemplate>(new Action<PSaleEventTimeBillingLineTemplate>(attach_BusinessEventLineTemplate), new Action<PSaleEventTimeBillingLineTemplate>(detach_BusinessEventLineTemplate));
		}
		
		/// <summary>
		/// Database identity primary key. After insert, AutoSync.OnInsert copies the generated
		/// number into this property. Child collections join on it as their ThisKey, so a child's
		/// foreign key only gets a real value once this row has been inserted.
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
				// Every setter in this class compares first. Assigning the current value raises no
				// events, so the change tracker records nothing.
				if ((this._RecordID != value))
				{
					// Changing is raised before the field is written, so a listener such as the
					// DataContext tracker can capture the old state before it is overwritten.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Marked IsVersion, so LINQ to SQL compares this value in the WHERE clause of updates and
		/// deletes. AutoSync.Always refreshes it after every insert and update, which keeps the
		/// next update's check current.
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
		/// The 30-character limit is part of the column mapping only. This setter performs no
		/// length check before storing the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Identifier", DbType="NVarChar(30)", UpdateCheck=UpdateCheck.Never)]
		public string Identifier
		{
			get
			{
				return this._Identifier;
			}
			set
			{
				if ((this._Identifier != value))
				{
					this.SendPropertyChanging();
					this._Identifier = value;
					this.SendPropertyChanged("Identifier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(30)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsVisible", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsVisible
		{
			get
			{
				return this._IsVisible;
			}
			set
			{
				if ((this._IsVisible != value))
				{
					this.SendPropertyChanging();
					this._IsVisible = value;
					this.SendPropertyChanged("IsVisible");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseDescriptionOnSales", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseDescriptionOnSales
		{
			get
			{
				return this._UseDescriptionOnSales;
			}
			set
			{
				if ((this._UseDescriptionOnSales != value))
				{
					this.SendPropertyChanging();
					this._UseDescriptionOnSales = value;
					this.SendPropertyChanged("UseDescriptionOnSales");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Chargeable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Chargeable
		{
			get
			{
				return this._Chargeable;
			}
			set
			{
				if ((this._Chargeable != value))
				{
					this.SendPropertyChanging();
					this._Chargeable = value;
					this.SendPropertyChanged("Chargeable");
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,6) allows six digits after the point and at most 13 before it. The setter
		/// checks the integer part before accepting a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				// Lifted nullable comparison: null against null counts as equal and skips the
				// write, while 5 against null counts as different.
				if ((this._Rate != value))
				{
                    // A null rate skips the range check, because the column is nullable.
                    if (value != null)
                    {
						try
						{
							// The converted result is discarded, so _Rate keeps the caller's exact
							// value. The call only serves to throw when the value would not fit.
							// For example, 12345678901234.5 has 14 integer digits, which exceeds
							// 19 minus 6, so it throws.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch(System.Exception ex)
						{
							// Any failure from the conversion is rethrown as a HuxleyDataException
							// with the too-large code, keeping the original exception as its inner
							// exception.
							throw new API.HuxleyDataException(API.ExceptionCodes.PRESENTATION_OBJECT_PROPERTY_VALUE_TOO_LARGE, ex);
						}
					}
					this.SendPropertyChanging();
					this._Rate = value;
					this.SendPropertyChanged("Rate");
				}
			}
		}
		
		/// <summary>
		/// Raw foreign key behind Account. It can be written directly only while the Account
		/// reference is neither loaded nor assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncomeAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> IncomeAccountId
		{
			get
			{
				return this._IncomeAccountId;
			}
			set
			{
				if ((this._IncomeAccountId != value))
				{
					// Once an Account object has been loaded or assigned, the id must change
					// through the Account setter. That keeps the id and the object from
					// disagreeing. For example, after Account = null on a new object, any attempt
					// to set IncomeAccountId to a different value throws.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IncomeAccountId = value;
					this.SendPropertyChanged("IncomeAccountId");
				}
			}
		}
		
		/// <summary>
		/// Raw foreign key behind TaxCode. The same rule applies: it is writable only while the
		/// TaxCode reference is unloaded and unassigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoldTaxCodeId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SoldTaxCodeId
		{
			get
			{
				return this._SoldTaxCodeId;
			}
			set
			{
				if ((this._SoldTaxCodeId != value))
				{
					// Change the tax code through the TaxCode setter once that reference holds a
					// value. Otherwise this exception is thrown.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SoldTaxCodeId = value;
					this.SendPropertyChanged("SoldTaxCodeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitType", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> UnitType
		{
			get
			{
				return this._UnitType;
			}
			set
			{
				if ((this._UnitType != value))
				{
					this.SendPropertyChanging();
					this._UnitType = value;
					this.SendPropertyChanged("UnitType");
				}
			}
		}
		
		/// <summary>
		/// Mapped to a five-character column. The setter does not enforce that length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitDescription", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
		public string UnitDescription
		{
			get
			{
				return this._UnitDescription;
			}
			set
			{
				if ((this._UnitDescription != value))
				{
					this.SendPropertyChanging();
					this._UnitDescription = value;
					this.SendPropertyChanged("UnitDescription");
				}
			}
		}

		/// <summary>
		/// The column is non-nullable and the setter accepts any int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RateToUse", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int RateToUse
		{
			get
			{
				return this._RateToUse;
			}
			set
			{
				if ((this._RateToUse != value))
				{
					this.SendPropertyChanging();
					this._RateToUse = value;
					this.SendPropertyChanged("RateToUse");
				}
			}
		}
		
		/// <summary>
		/// Nullable GUID column. The setter accepts null and does no validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
                    // SqlDateTime covers a narrower range than DateTime, so a value such as
                    // DateTime.MinValue is rejected here with an "Invalid Date"
                    // HuxleyDataException instead of failing later when the row is saved.
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                        throw new API.HuxleyDataException(API.ExceptionCodes.PRESENTATION_OBJECT_PROPERTY_VALUE_TOO_LARGE, "Invalid Date", value);
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}

		/// <summary>
		/// Association to the income account. IncomeAccountId holds the key, and it matches the
		/// account's RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Activity_Account", Storage="_Account", ThisKey="IncomeAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// The setter also runs when the value is unchanged but the reference was never
				// loaded or assigned. Assigning null to a fresh object therefore still marks the
				// reference as assigned and sets IncomeAccountId to null.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before this activity is removed from the old
					// account's Activity collection. When that collection changes, this side no
					// longer points at the old account.
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.Activity.Remove(this);
					}
					// The new entity is stored before it is added to the new account's collection,
					// so the back reference is already correct when that Add runs.
					this._Account.Entity = value;
					if ((value != null))
					{
						value.Activity.Add(this);
						// The key is copied straight into the field. This bypasses the
						// IncomeAccountId setter, which would throw now that the reference is
						// assigned, and no separate IncomeAccountId change event is raised.
						this._IncomeAccountId = value.RecordID;
					}
					else
					{
						// Clearing the account also clears the foreign key, so the column is saved
						// as NULL.
						this._IncomeAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}

		/// <summary>
		/// Association to the tax code. It mirrors Account, with SoldTaxCodeId as the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Activity_TaxCode", Storage="_TaxCode", ThisKey="SoldTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PTaxCode previousValue = this._TaxCode.Entity;
				// As with Account, the body also runs for an unassigned reference, so assigning
				// null still marks TaxCode as assigned.
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old tax code is unhooked first: the entity is cleared, then this
					// activity is removed from that tax code's Activity collection.
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						previousValue.Activity.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.Activity.Add(this);
						// The key is written directly to the field, because the SoldTaxCodeId
						// setter would reject the change once the reference is assigned.
						this._SoldTaxCodeId = value.RecordID;
					}
					else
					{
						this._SoldTaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: each PActivitySlip whose ActivityId equals this RecordID. With
		/// DeleteRule NO ACTION, the database does not cascade deletes, so an activity that still
		/// has slips cannot be deleted at that level.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_Activity", Storage="_ActivitySlip", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PActivitySlip> ActivitySlip
		{
			get
			{
				return this._ActivitySlip;
			}
			set
			{
				// Assign replaces the collection's contents with the given items rather than
				// swapping the EntitySet instance, so the attach and detach callbacks stay in
				// place.
				this._ActivitySlip.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivityTransactionLine_Activity", Storage="_ActivityTransactionLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PActivityTransactionLine> ActivityTransactionLine
		{
			get
			{
				return this._ActivityTransactionLine;
			}
			set
			{
				this._ActivityTransactionLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Activity", Storage="_PurchaseOrderLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderLine> PurchaseOrderLine
		{
			get
			{
				return this._PurchaseOrderLine;
			}
			set
			{
				this._PurchaseOrderLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Activity", Storage="_PurchaseOrderLineTemplate", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
		{
			get
			{
				return this._PurchaseOrderLineTemplate;
			}
			set
			{
				this._PurchaseOrderLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLine_Activity", Storage="_PurchaseQuoteLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteLine> PurchaseQuoteLine
		{
			get
			{
				return this._PurchaseQuoteLine;
			}
			set
			{
				this._PurchaseQuoteLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_Activity", Storage="_PurchaseQuoteLineTemplate", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
		{
			get
			{
				return this._PurchaseQuoteLineTemplate;
			}
			set
			{
				this._PurchaseQuoteLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_Activity", Storage="_SaleOrderLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderTimeBillingLine> SaleOrderLine
		{
			get
			{
				return this._SaleOrderLine;
			}
			set
			{
				this._SaleOrderLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Activity", Storage="_SaleOrderLineTemplate", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderTimeBillingLineTemplate> SaleOrderLineTemplate
		{
			get
			{
				return this._SaleOrderLineTemplate;
			}
			set
			{
				this._SaleOrderLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Activity", Storage="_SaleQuoteLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteTimeBillingLine> SaleQuoteLine
		{
			get
			{
				return this._SaleQuoteLine;
			}
			set
			{
				this._SaleQuoteLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLineTemplate_Activity", Storage="_SaleQuoteLineTemplate", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteTimeBillingLineTemplate> SaleQuoteLineTemplate
		{
			get
			{
				return this._SaleQuoteLineTemplate;
			}
			set
			{
				this._SaleQuoteLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Unlike the other child collections, this one joins RecordID to the child's
		/// TimeBillingTaskId column instead of ActivityId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeBillingTaskRegisters_Activity", Storage="_TimeBillingTaskRegisters", ThisKey="RecordID", OtherKey="TimeBillingTaskId", DeleteRule="NO ACTION")]
		public EntitySet<PTimeBillingTaskRegisters> TimeBillingTaskRegisters
		{
			get
			{
				return this._TimeBillingTaskRegisters;
			}
			set
			{
				this._TimeBillingTaskRegisters.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_YearlyActivityHistory_Activity", Storage="_YearlyActivityHistory", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PYearlyActivityHistory> YearlyActivityHistory
		{
			get
			{
				return this._YearlyActivityHistory;
			}
			set
			{
				this._YearlyActivityHistory.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Activity", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEventTimeBillingLine> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				this._BusinessEventLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Activity", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleEventTimeBillingLineTemplate> BusinessEventLineTemplate
		{
			get
			{
				return this._BusinessEventLineTemplate;
			}
			set
			{
				this._BusinessEventLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized on the backing field drops subscribers when the entity is serialized.
		/// After deserialization the event starts empty.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before any tracked change, including changes to child collections through the
		/// attach and detach callbacks. It does nothing when no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, each raise builds fresh event arguments carrying the
		/// property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the ActivitySlip set on Add. It signals that this activity is changing, then
		/// points the slip's Activity back at this object.
		/// </summary>
		private void attach_ActivitySlip(PActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}

		/// <summary>
		/// Called by the ActivitySlip set on Remove. It clears the slip's back reference so the
		/// child no longer points here.
		/// </summary>
		private void detach_ActivitySlip(PActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		private void attach_ActivityTransactionLine(PActivityTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}

		private void detach_ActivityTransactionLine(PActivityTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		/// <summary>
		/// The parameter is the base line type, and it is bound to an Action of the derived
		/// EntitySet element type in the constructor. Any line added to PurchaseOrderLine comes
		/// through here.
		/// </summary>
		private void attach_PurchaseOrderLine(PPurchaseOrderLineBase entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}

		/// <summary>
		/// Remove counterpart for purchase order lines. It clears the line's Activity reference.
		/// </summary>
		private void detach_PurchaseOrderLine(PPurchaseOrderLineBase entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		/// <summary>
		/// Takes the template base type, the same way the purchase order line callbacks do.
		/// </summary>
		private void attach_PurchaseOrderLineTemplate(PPurchaseOrderLineTemplateBase entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_PurchaseOrderLineTemplate(PPurchaseOrderLineTemplateBase entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		/// <summary>
		/// Purchase quote lines follow the same attach pattern, using the base type as the
		/// parameter.
		/// </summary>
		private void attach_PurchaseQuoteLine(PPurchaseQuoteLineBase entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_PurchaseQuoteLine(PPurchaseQuoteLineBase entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		private void attach_PurchaseQuoteLineTemplate(PPurchaseQuoteLineTemplateBase entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_PurchaseQuoteLineTemplate(PPurchaseQuoteLineTemplateBase entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		/// <summary>
		/// Sale order time-billing lines attach in the same way, by pointing Activity at this
		/// object.
		/// </summary>
		private void attach_SaleOrderLine(PSaleOrderTimeBillingLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_SaleOrderLine(PSaleOrderTimeBillingLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		private void attach_SaleOrderLineTemplate(PSaleOrderTimeBillingLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_SaleOrderLineTemplate(PSaleOrderTimeBillingLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		private void attach_SaleQuoteLine(PSaleQuoteTimeBillingLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_SaleQuoteLine(PSaleQuoteTimeBillingLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		private void attach_SaleQuoteLineTemplate(PSaleQuoteTimeBillingLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_SaleQuoteLineTemplate(PSaleQuoteTimeBillingLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		/// <summary>
		/// Even though this collection joins on TimeBillingTaskId, the child's back reference is
		/// still its Activity property.
		/// </summary>
		private void attach_TimeBillingTaskRegisters(PTimeBillingTaskRegisters entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_TimeBillingTaskRegisters(PTimeBillingTaskRegisters entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		/// <summary>
		/// Yearly history rows are attached like the other children.
		/// </summary>
		private void attach_YearlyActivityHistory(PYearlyActivityHistory entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_YearlyActivityHistory(PYearlyActivityHistory entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		/// <summary>
		/// Backs the BusinessEventLine collection, which holds PSaleEventTimeBillingLine items.
		/// </summary>
		private void attach_BusinessEventLine(PSaleEventTimeBillingLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_BusinessEventLine(PSaleEventTimeBillingLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}

		/// <summary>
		/// Final attach callback, for BusinessEventLineTemplate. Like every other callback here, it
		/// raises Changing on this activity before touching the child.
		/// </summary>
		private void attach_BusinessEventLineTemplate(PSaleEventTimeBillingLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}

		/// <summary>
		/// Remove counterpart for event line templates. It clears the template's Activity
		/// reference.
		/// </summary>
		private void detach_BusinessEventLineTemplate(PSaleEventTimeBillingLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
	}
}
