/*
 * Maps one row of the Activity table for LINQ to SQL, keeping each column in a private field
 * behind a property that raises PropertyChanging and PropertyChanged so a DataContext can track
 * edits. Every column setter follows the same order: skip if the value is unchanged, validate
 * where needed, call the partial Changing hook, notify, store, notify again, then call the partial
 * Changed hook. Two foreign-key references, Account and TaxCode, are kept in step with their id
 * columns. Fourteen child collections use attach and detach callbacks to set each child's Activity
 * back-reference, so both ends of each relationship stay consistent.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	#region Table Entity Classes
	/// <summary>
	/// A Class representing a row in the 'Activity' table. <br/><br/>
	/// </summary><remarks>
	/// This Class represents a Row in the 'Activity' table. <br/><br/>
	/// </remarks>
	[global::System.Serializable, Table(Name="Activity")]
	public partial 
		class PFActivity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// The EntityRef fields start in their default, unloaded state. Each EntitySet is built
		/// with this row's attach and detach callbacks, so adding or removing a child through a
		/// collection also updates that child's Activity property. OnCreated runs last, so a
		/// partial implementation sees every collection already built.
		/// </summary>
		public PFActivity()
		{
			_Account = default(EntityRef<PFAccount>);
			_TaxCode = default(EntityRef<PFTaxCode>);
			_ActivitySlip = new EntitySet<PFActivitySlip>(new Action<PFActivitySlip>(this.attach_ActivitySlip), new Action<PFActivitySlip>(this.detach_ActivitySlip));
			_ActivityTransactionLine = new EntitySet<PFActivityTransactionLine>(new Action<PFActivityTransactionLine>(this.attach_ActivityTransactionLine), new Action<PFActivityTransactionLine>(this.detach_ActivityTransactionLine));
			_PurchaseOrderLine = new EntitySet<PFPurchaseOrderLine>(new Action<PFPurchaseOrderLine>(this.attach_PurchaseOrderLine), new Action<PFPurchaseOrderLine>(this.detach_PurchaseOrderLine));
			_PurchaseOrderLineTemplate = new EntitySet<PFPurchaseOrderLineTemplate>(new Action<PFPurchaseOrderLineTemplate>(this.attach_PurchaseOrderLineTemplate), new Action<PFPurchaseOrderLineTemplate>(this.detach_PurchaseOrderLineTemplate));
			_PurchaseQuoteLine = new EntitySet<PFPurchaseQuoteLine>(new Action<PFPurchaseQuoteLine>(this.attach_PurchaseQuoteLine), new Action<PFPurchaseQuoteLine>(this.detach_PurchaseQuoteLine));
			_PurchaseQuoteLineTemplate = new EntitySet<PFPurchaseQuoteLineTemplate>(new Action<PFPurchaseQuoteLineTemplate>(this.attach_PurchaseQuoteLineTemplate), new Action<PFPurchaseQuoteLineTemplate>(this.detach_PurchaseQuoteLineTemplate));
			_SaleOrderLine = new EntitySet<PFSaleOrderLine>(new Action<PFSaleOrderLine>(this.attach_SaleOrderLine), new Action<PFSaleOrderLine>(this.detach_SaleOrderLine));
			_SaleOrderLineTemplate = new EntitySet<PFSaleOrderLineTemplate>(new Action<PFSaleOrderLineTemplate>(this.attach_SaleOrderLineTemplate), new Action<PFSaleOrderLineTemplate>(this.detach_SaleOrderLineTemplate));
			_SaleQuoteLine = new EntitySet<PFSaleQuoteLine>(new Action<PFSaleQuoteLine>(this.attach_SaleQuoteLine), new Action<PFSaleQuoteLine>(this.detach_SaleQuoteLine));
			_SaleQuoteLineTemplate = new EntitySet<PFSaleQuoteLineTemplate>(new Action<PFSaleQuoteLineTemplate>(this.attach_SaleQuoteLineTemplate), new Action<PFSaleQuoteLineTemplate>(this.detach_SaleQuoteLineTemplate));
			_TimeBillingTaskRegisters = new EntitySet<PFTimeBillingTaskRegisters>(new Action<PFTimeBillingTaskRegisters>(this.attach_TimeBillingTaskRegisters), new Action<PFTimeBillingTaskRegisters>(this.detach_TimeBillingTaskRegisters));
			_YearlyActivityHistory = new EntitySet<PFYearlyActivityHistory>(new Action<PFYearlyActivityHistory>(this.attach_YearlyActivityHistory), new Action<PFYearlyActivityHistory>(this.detach_YearlyActivityHistory));
			_BusinessEventLine = new EntitySet<PFBusinessEventLine>(new Action<PFBusinessEventLine>(this.attach_BusinessEventLine), new Action<PFBusinessEventLine>(this.detach_BusinessEventLine));
			_BusinessEventLineTemplate = new EntitySet<PFBusinessEventLineTemplate>(new Action<PFBusinessEventLineTemplate>(this.attach_BusinessEventLineTemplate), new Action<PFBusinessEventLineTemplate>(this.detach_BusinessEventLineTemplate));
			OnCreated();
		}
		
		/// <summary>
		/// Identity primary key supplied by the database; see the mapping on RecordID.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row version column. Every other column is marked UpdateCheck.Never, so conflict
		/// detection on update rests on this value alone.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _Identifier;
		
		private string _Name;
		
		private string _Description;
		
		private bool _IsVisible;
		
		private bool _UseDescriptionOnSales;
		
		private bool _Chargeable;
		
		/// <summary>
		/// Null is allowed; non-null values must fit Decimal(19,6), which the Rate setter checks.
		/// </summary>
		private System.Nullable<decimal> _Rate;
		
		private System.Nullable<int> _UnitType;
		
		private string _UnitDescription;
		
		private int _RateToUse;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		/// <summary>
		/// Foreign key mirrored by _Account. The Account setter writes it directly, and the
		/// IncomeAccountId setter refuses changes once _Account is loaded or assigned.
		/// </summary>
		private System.Nullable<int> _IncomeAccountId;
		
		/// <summary>
		/// Foreign key mirrored by _TaxCode, with the same rules as _IncomeAccountId.
		/// </summary>
		private System.Nullable<int> _SoldTaxCodeId;
		
		/// <summary>
		/// Holds the referenced parent, which may be loaded on first access.
		/// HasLoadedOrAssignedValue on this field decides whether the raw id may still be edited.
		/// </summary>
		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFTaxCode> _TaxCode;
		
		/// <summary>
		/// Child rows whose ActivityId points at this row's RecordID. Changes pass through
		/// attach_ActivitySlip and detach_ActivitySlip.
		/// </summary>
		private EntitySet<PFActivitySlip> _ActivitySlip;
		
		private EntitySet<PFActivityTransactionLine> _ActivityTransactionLine;
		
		private EntitySet<PFPurchaseOrderLine> _PurchaseOrderLine;
		
		private EntitySet<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
		
		private EntitySet<PFPurchaseQuoteLine> _PurchaseQuoteLine;
		
		private EntitySet<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
		
		private EntitySet<PFSaleOrderLine> _SaleOrderLine;
		
		private EntitySet<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
		
		private EntitySet<PFSaleQuoteLine> _SaleQuoteLine;
		
		private EntitySet<PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;
		
		/// <summary>
		/// Children are matched on their TimeBillingTaskId column, not on ActivityId like the other
		/// collections.
		/// </summary>
		private EntitySet<PFTimeBillingTaskRegisters> _TimeBillingTaskRegisters;
		
		private EntitySet<PFYearlyActivityHistory> _YearlyActivityHistory;
		
		private EntitySet<PFBusinessEventLine> _BusinessEventLine;
		
		private EntitySet<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
		
		/// <summary>
		/// One shared instance with an empty property name. SendPropertyChanging always passes it,
		/// so PropertyChanging handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		#region Children of PFActivity
		
		/// <summary>
		/// Subscribers are left out of serialization because the class is marked Serializable.
		/// After deserialization both handler fields are null and no one is subscribed.
		/// </summary>
		[NonSerialized()]
		private PropertyChangingEventHandler propertyChangingHandler;
		[NonSerialized()]
		private PropertyChangedEventHandler propertyChangedHandler;
		/// <summary>
		/// Custom accessors with a lock-free compare-and-swap loop, so concurrent subscribers never
		/// overwrite each other.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				PropertyChangingEventHandler ph1;
				// Start from a snapshot of the current delegate; the loop retries from whatever
				// value the swap actually found.
				PropertyChangingEventHandler ph2 = propertyChangingHandler;
				do
				{
					ph1 = ph2;
					PropertyChangingEventHandler ph3 = (PropertyChangingEventHandler) System.Delegate.Combine(ph1, value);
					// The swap succeeds only if the field still holds ph1. Otherwise ph2 receives
					// the newer delegate, the loop condition fails, and the combine is redone on
					// top of it.
					ph2 = System.Threading.Interlocked.CompareExchange<PropertyChangingEventHandler>(ref propertyChangingHandler, ph3, ph1);
				} while ((object)ph2 != (object)ph1);			}
			// Same retry loop as add. Delegate.Remove returns the list unchanged when value is not
			// subscribed, so removing an unknown handler does nothing.
			remove
			{
				PropertyChangingEventHandler ph1;
				PropertyChangingEventHandler ph2 = propertyChangingHandler;
				do
				{
					ph1 = ph2;
					PropertyChangingEventHandler ph3 = (PropertyChangingEventHandler) System.Delegate.Remove(ph1, value);
					ph2 = System.Threading.Interlocked.CompareExchange<PropertyChangingEventHandler>(ref propertyChangingHandler, ph3, ph1);
				} while ((object)ph2 != (object)ph1);			}
		}
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler ph1;
				PropertyChangedEventHandler ph2 = propertyChangedHandler;
				do
				{
					ph1 = ph2;
					PropertyChangedEventHandler ph3 = (PropertyChangedEventHandler) System.Delegate.Combine(ph1, value);
					ph2 = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref propertyChangedHandler, ph3, ph1);
				} while ((object)ph2 != (object)ph1);			}
			remove
			{
				PropertyChangedEventHandler ph1;
				PropertyChangedEventHandler ph2 = propertyChangedHandler;
				do
				{
					ph1 = ph2;
					PropertyChangedEventHandler ph3 = (PropertyChangedEventHandler) System.Delegate.Remove(ph1, value);
					ph2 = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref propertyChangedHandler, ph3, ph1);
				} while ((object)ph2 != (object)ph1);			}
		}

		/// <summary>
		/// Called before any field or relationship changes so a change tracker can record the
		/// original state. It does nothing when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((propertyChangingHandler != null))
			{
				propertyChangingHandler(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh event arguments on each call, carrying the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((propertyChangedHandler != null))
			{
				propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion
		
		#region Column Mappings
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns the identity and it is
		/// read back into this property after an insert.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			// The body runs only when the value differs. Hooks and events then fire in a fixed
			// order: OnRecordIDChanging sees the new value while the old one is still stored, and
			// OnRecordIDChanged runs after PropertyChanged.
			set
			{
				if ((this._RecordID != value))
				{
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this as the concurrency token. AutoSync.Always refreshes it from the
		/// database after inserts and updates.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_Identifier", DbType="NVarChar(30)", UpdateCheck=UpdateCheck.Never)]
		public string Identifier
		{
			get
			{
				return this._Identifier;
			}
			// String inequality compares text, so assigning equal text raises no events. Length is
			// not checked here; only the Rate and LastModified setters validate their input.
			set
			{
				if ((this._Identifier != value))
				{
					this.OnIdentifierChanging(value);
					this.SendPropertyChanging();
					this._Identifier = value;
					this.SendPropertyChanged("Identifier");
					this.OnIdentifierChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_Name", DbType="NVarChar(30)", UpdateCheck=UpdateCheck.Never)]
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
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_IsVisible", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.OnIsVisibleChanging(value);
					this.SendPropertyChanging();
					this._IsVisible = value;
					this.SendPropertyChanged("IsVisible");
					this.OnIsVisibleChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_UseDescriptionOnSales", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.OnUseDescriptionOnSalesChanging(value);
					this.SendPropertyChanging();
					this._UseDescriptionOnSales = value;
					this.SendPropertyChanged("UseDescriptionOnSales");
					this.OnUseDescriptionOnSalesChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_Chargeable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.OnChargeableChanging(value);
					this.SendPropertyChanging();
					this._Chargeable = value;
					this.SendPropertyChanged("Chargeable");
					this.OnChargeableChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_Rate", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Rate
		{
			get
			{
				return this._Rate;
			}
			// Nullable inequality treats two nulls as equal. Setting null over null does nothing,
			// while null over 5 counts as a change.
			set
			{
				if ((this._Rate != value))
				{
					// Null needs no range check because the column is nullable.
					if (value != null)
					{
						try
						{
							// Used only as a range test. The converted result is discarded, so the
							// stored value is exactly the one passed in. With precision 19 and
							// scale 6, at most 13 digits may sit before the decimal point:
							// 1234567890123.5 passes, but 12345678901234 fails.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(((decimal)(value))), 19, 6);
						}
						catch (Exception e)
						{
							// Any conversion failure becomes a HuxleyDataException with
							// DataValueOutOfRange, and the original exception is passed along.
							// Because this happens before any hook or event runs, the stored value
							// is left untouched.
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataValueOutOfRange, e);
						}
					}
					this.OnRateChanging(value);
					this.SendPropertyChanging();
					this._Rate = value;
					this.SendPropertyChanged("Rate");
					this.OnRateChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_UnitType", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> UnitType
		{
			get
			{
				return this._UnitType;
			}
			set
			{
				// Lifted nullable comparison, as in Rate: null to null is not a change.
				if ((this._UnitType != value))
				{
					this.OnUnitTypeChanging(value);
					this.SendPropertyChanging();
					this._UnitType = value;
					this.SendPropertyChanged("UnitType");
					this.OnUnitTypeChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_UnitDescription", DbType="NVarChar(5)", UpdateCheck=UpdateCheck.Never)]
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
					this.OnUnitDescriptionChanging(value);
					this.SendPropertyChanging();
					this._UnitDescription = value;
					this.SendPropertyChanged("UnitDescription");
					this.OnUnitDescriptionChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_RateToUse", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.OnRateToUseChanging(value);
					this.SendPropertyChanging();
					this._RateToUse = value;
					this.SendPropertyChanged("RateToUse");
					this.OnRateToUseChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				// Nullable Guid comparison; assigning the same Guid or null over null is skipped.
				if ((this._UID != value))
				{
					this.OnUIDChanging(value);
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
					this.OnUIDChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				// A new instance holds default(DateTime) because the constructor never sets this
				// field. Assigning default(DateTime) is therefore skipped as unchanged and is not
				// validated.
				if ((this._LastModified != value))
				{
					// Values outside the SQL Server datetime range are rejected before any hook or
					// event runs. For example, default(DateTime) set over an earlier valid value
					// is below SqlDateTime.MinValue and throws.
					if ((value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
					{
						// The rejected value is passed along in the argument array together with
						// the message.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataValueOutOfRange, "Invalid Date", new object[] { value });
					}
					this.OnLastModifiedChanging(value);
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
					this.OnLastModifiedChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_IncomeAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> IncomeAccountId
		{
			get
			{
				return this._IncomeAccountId;
			}
			set
			{
				// Lifted comparison: changing from null to 7, or from 7 to null, counts as a
				// change.
				if ((this._IncomeAccountId != value))
				{
					// Once the Account reference has been read from the database or assigned, the
					// id can no longer be edited directly and must be changed through the Account
					// property. Otherwise the id and the object could disagree.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIncomeAccountIdChanging(value);
					this.SendPropertyChanging();
					this._IncomeAccountId = value;
					this.SendPropertyChanged("IncomeAccountId");
					this.OnIncomeAccountIdChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_SoldTaxCodeId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// Same guard as IncomeAccountId, tied to the TaxCode reference.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSoldTaxCodeIdChanging(value);
					this.SendPropertyChanging();
					this._SoldTaxCodeId = value;
					this.SendPropertyChanged("SoldTaxCodeId");
					this.OnSoldTaxCodeIdChanged();
				}
			}
		}
		
		#endregion
		
		#region Foreign Key Property Mappings
		
		/// <summary>
		/// The link is made on IncomeAccountId matching the account's RecordID.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_Activity_Account", Storage="_Account", ThisKey="IncomeAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				// The body also runs when the reference has never been loaded or assigned, even if
				// the values are equal. Assigning null to an unloaded reference therefore still
				// marks it as assigned.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before calling Remove, so any reassignment
						// triggered during removal finds no previous value to detach again.
						this._Account.Entity = null;
						previousValue.Activity.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.Activity.Add(this);
						// The id column is copied from the parent. For a parent not yet inserted,
						// RecordID is still its default 0 here. This write bypasses the
						// IncomeAccountId setter, so its hooks and events do not fire.
						this._IncomeAccountId = value.RecordID;
					}
					else
					{
						// Clearing the reference also nulls the foreign key, again without the
						// IncomeAccountId hooks.
						this._IncomeAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// The link is made on SoldTaxCodeId matching the tax code's RecordID. The setter follows
		/// the same detach-then-attach order as Account.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_Activity_TaxCode", Storage="_TaxCode", ThisKey="SoldTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PFTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						// The tax code's own collection of activities is also named Activity.
						previousValue.Activity.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.Activity.Add(this);
						// The id comes from the parent object and bypasses the SoldTaxCodeId
						// setter and its hooks.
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
		/// Parent-to-child association. DeleteRule NO ACTION declares no cascade, so deleting this
		/// row does not remove its slips according to this mapping.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_ActivitySlip_Activity", Storage="_ActivitySlip", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFActivitySlip> ActivitySlip
		{
			get
			{
				return this._ActivitySlip;
			}
			set
			{
				// Assign replaces the set's contents with the items of value. Removed and added
				// items go through detach_ActivitySlip and attach_ActivitySlip, which update each
				// child's Activity.
				this._ActivitySlip.Assign(value);
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_ActivityTransactionLine_Activity", Storage="_ActivityTransactionLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFActivityTransactionLine> ActivityTransactionLine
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_PurchaseOrderLine_Activity", Storage="_PurchaseOrderLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrderLine> PurchaseOrderLine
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_PurchaseOrderLineTemplate_Activity", Storage="_PurchaseOrderLineTemplate", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_PurchaseQuoteLine_Activity", Storage="_PurchaseQuoteLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuoteLine> PurchaseQuoteLine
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_PurchaseQuoteLineTemplate_Activity", Storage="_PurchaseQuoteLineTemplate", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_SaleOrderLine_Activity", Storage="_SaleOrderLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderLine> SaleOrderLine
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_SaleOrderLineTemplate_Activity", Storage="_SaleOrderLineTemplate", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderLineTemplate> SaleOrderLineTemplate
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_SaleQuoteLine_Activity", Storage="_SaleQuoteLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuoteLine> SaleQuoteLine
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_SaleQuoteLineTemplate_Activity", Storage="_SaleQuoteLineTemplate", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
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
		/// The OtherKey is TimeBillingTaskId, so the children are found by that column, unlike
		/// every other collection here, which uses ActivityId.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_TimeBillingTaskRegisters_Activity", Storage="_TimeBillingTaskRegisters", ThisKey="RecordID", OtherKey="TimeBillingTaskId", DeleteRule="NO ACTION")]
		public EntitySet<PFTimeBillingTaskRegisters> TimeBillingTaskRegisters
		{
			get
			{
				return this._TimeBillingTaskRegisters;
			}
			set
			{
				// Replacing the contents sends each removed and added item through the detach and
				// attach callbacks.
				this._TimeBillingTaskRegisters.Assign(value);
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_YearlyActivityHistory_Activity", Storage="_YearlyActivityHistory", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFYearlyActivityHistory> YearlyActivityHistory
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_BusinessEventLine_Activity", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLine> BusinessEventLine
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Association(Name="FK_BusinessEventLineTemplate_Activity", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="ActivityId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLineTemplate> BusinessEventLineTemplate
		{
			get
			{
				return this._BusinessEventLineTemplate;
			}
			set
			{
				// Same replace-through-callbacks behaviour as the other collection setters.
				this._BusinessEventLineTemplate.Assign(value);
			}
		}
		
		#endregion
		
		#region Foreign Key Property Attach, Detach methods
		
		/// <summary>
		/// Runs when a slip is added to this row's ActivitySlip set. Raising PropertyChanging first
		/// lets tracking record this row before the child's back-reference is pointed here.
		/// </summary>
		private void attach_ActivitySlip(PFActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		/// <summary>
		/// Runs when a slip is removed from the set. Setting Activity to null unlinks the child
		/// from this row.
		/// </summary>
		private void detach_ActivitySlip(PFActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_ActivityTransactionLine(PFActivityTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_ActivityTransactionLine(PFActivityTransactionLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_SaleOrderLine(PFSaleOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_SaleOrderLine(PFSaleOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_SaleQuoteLine(PFSaleQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_SaleQuoteLine(PFSaleQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		/// <summary>
		/// The back-reference is set through Activity even though this association is keyed on
		/// TimeBillingTaskId.
		/// </summary>
		private void attach_TimeBillingTaskRegisters(PFTimeBillingTaskRegisters entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_TimeBillingTaskRegisters(PFTimeBillingTaskRegisters entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_YearlyActivityHistory(PFYearlyActivityHistory entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_YearlyActivityHistory(PFYearlyActivityHistory entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		
		private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = this;
		}
		
		/// <summary>
		/// Like every other detach callback, this notifies before clearing the child's Activity
		/// property.
		/// </summary>
		private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Activity = null;
		}
		#endregion
		
		#region Validation
		
		/// <summary>
		/// Partial hooks: if none are implemented elsewhere in the partial class, these
		/// declarations and every call to them are removed when compiling. Each Changing hook
		/// receives the new value while the old one is still stored, and it runs before any event.
		/// Throwing there therefore leaves the row unchanged and unnotified.
		/// </summary>
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(System.Data.Linq.Binary value);
		partial void OnChangeCtrChanged();
		partial void OnIdentifierChanging(string value);
		partial void OnIdentifierChanged();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnIsVisibleChanging(bool value);
		partial void OnIsVisibleChanged();
		partial void OnUseDescriptionOnSalesChanging(bool value);
		partial void OnUseDescriptionOnSalesChanged();
		partial void OnChargeableChanging(bool value);
		partial void OnChargeableChanged();
		/// <summary>
		/// Called only after the Decimal(19,6) check has passed, so an implementation never sees an
		/// out-of-range Rate.
		/// </summary>
		partial void OnRateChanging(System.Nullable<decimal> value);
		partial void OnRateChanged();
		partial void OnUnitTypeChanging(System.Nullable<int> value);
		partial void OnUnitTypeChanged();
		partial void OnUnitDescriptionChanging(string value);
		partial void OnUnitDescriptionChanged();
		partial void OnRateToUseChanging(int value);
		partial void OnRateToUseChanged();
		partial void OnUIDChanging(System.Nullable<System.Guid> value);
		partial void OnUIDChanged();
		/// <summary>
		/// Called only after the SQL datetime range check has passed.
		/// </summary>
		partial void OnLastModifiedChanging(System.DateTime value);
		partial void OnLastModifiedChanged();
		/// <summary>
		/// Not called when the Account setter rewrites the id, only when IncomeAccountId itself is
		/// set.
		/// </summary>
		partial void OnIncomeAccountIdChanging(System.Nullable<int> value);
		partial void OnIncomeAccountIdChanged();
		partial void OnSoldTaxCodeIdChanging(System.Nullable<int> value);
		partial void OnSoldTaxCodeIdChanged();
		#endregion
		
		#region Constructor
		/// <summary>
		/// Called at the end of the constructor, after all references and collections are
		/// initialised.
		/// </summary>
		partial void OnCreated();
		#endregion
	}
	#endregion
}
