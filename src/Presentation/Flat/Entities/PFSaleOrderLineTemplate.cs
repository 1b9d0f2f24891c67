/*
 * Maps one row of the SaleOrderLineTemplate table for LINQ to SQL and reports every change through
 * PropertyChanging and PropertyChanged. Each column setter does nothing when the value is
 * unchanged. Otherwise it validates the value where the column needs it, raises PropertyChanging,
 * stores the field and raises PropertyChanged, in that order. Each association property keeps
 * three things in step: its EntityRef, the related entity's SaleOrderLineTemplate collection and
 * the matching foreign key field. Once an association holds an entity, its foreign key setter
 * refuses changes, so the key can then only move through the association property.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Binds the class to the SaleOrderLineTemplate table and lets instances be serialized; the
	/// event fields below are excluded from that serialization.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SaleOrderLineTemplate")]
	[global::System.Serializable()]
	public class PFSaleOrderLineTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance is passed on every PropertyChanging event, so no new arguments
		/// object is allocated per change and handlers receive the same object whichever property
		/// is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _Type;
		
		private string _Description;
		
		private int _LineNumber;
		
		private decimal? _Amount;
		
		private decimal? _AmountForeign;
		
		private System.Nullable<System.DateTime> _Date;
		
		private decimal? _UnitCount;
		
		private decimal? _UnitAmount;
		
		private decimal? _UnitAmountForeign;
		
		private decimal? _PercentDiscount;
		
		private int _ParentSaleOrderTemplateId;
		
		private System.Nullable<int> _AccountId;
		
		private System.Nullable<int> _JobId;
		
		private System.Nullable<int> _TaxCodeId;
		
		private System.Nullable<int> _ItemId;
		
		private System.Nullable<int> _LocationId;
		
		private System.Nullable<int> _ActivityId;
		
		/// <summary>
		/// Each EntityRef holds the related entity for one association and is paired with the Id
		/// field of the same name that stores its key.
		/// </summary>
		private EntityRef<PFSaleOrderTemplate> _SaleOrderTemplate;
		
		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFJob> _Job;
		
		private EntityRef<PFTaxCode> _TaxCode;
		
		private EntityRef<PFItem> _Item;
		
		private EntityRef<PFLocation> _Location;
		
		private EntityRef<PFActivity> _Activity;
		
		/// <summary>
		/// Every EntityRef starts as its default, which has no loaded or assigned value, so the
		/// foreign key Id setters accept changes until an entity is assigned through an association
		/// property.
		/// </summary>
		public PFSaleOrderLineTemplate()
		{
			this._SaleOrderTemplate = default(EntityRef<PFSaleOrderTemplate>);
			this._Account = default(EntityRef<PFAccount>);
			this._Job = default(EntityRef<PFJob>);
			this._TaxCode = default(EntityRef<PFTaxCode>);
			this._Item = default(EntityRef<PFItem>);
			this._Location = default(EntityRef<PFLocation>);
			this._Activity = default(EntityRef<PFActivity>);
		}
		
		/// <summary>
		/// The database assigns the identity value on insert and AutoSync.OnInsert reads it back
		/// into this field, so a new entity reports 0 until it has been inserted.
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
				// Assigning the current value returns here without raising either event, so
				// bindings and change tracking see no spurious edits.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes this rowversion the concurrency token: LINQ to SQL compares it on update
		/// and delete, and AutoSync.Always refreshes it after every insert and update. All other
		/// columns use UpdateCheck.Never and take no part in that check.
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
		/// Stored as a plain int; the setter puts no range check on it.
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
		
		/// <summary>
		/// The setter does not check the NVarChar(255) length limit, so an overlong string is
		/// accepted here and only the database can reject it.
		/// </summary>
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
		
		/// <summary>
		/// LineNumber is a NOT NULL int with no range check in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LineNumber
		{
			get
			{
				return this._LineNumber;
			}
			set
			{
				if ((this._LineNumber != value))
				{
					this.SendPropertyChanging();
					this._LineNumber = value;
					this.SendPropertyChanged("LineNumber");
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,6) leaves 13 digits before the point. For example, 1234567890123.5 fits,
		/// while 12345678901234 has 14 integer digits and fails the check below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					// A null value skips the check, because the column allows NULL.
					if (value.HasValue) {
						try {
							// The converted result is discarded. The call is made only so it
							// throws when the value cannot fit the column, and the original
							// decimal is what gets stored.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						} catch (global::System.Exception ex) {
							// Any conversion failure is rethrown as a HuxleyDataException with
							// DomainValidationError, keeping the original exception as the cause.
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException (VALNEVIK.Huxley.API.ExceptionCodes.DomainValidationError, ex);
						}
					}
					// Validation runs before SendPropertyChanging, so a rejected value raises no
					// events and leaves the field as it was.
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if ((this._AmountForeign != value))
				{
					if (value.HasValue) {
						try {
							// Same Decimal(19,6) fit check as Amount, applied to the foreign
							// currency amount.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						} catch (global::System.Exception ex) {
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException (VALNEVIK.Huxley.API.ExceptionCodes.DomainValidationError, ex);
						}
					}
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					if (value.HasValue) {
						// SqlDateTime covers a narrower range than DateTime. For example,
						// DateTime.MinValue, the default of DateTime, lies below
						// SqlDateTime.MinValue and is rejected here.
						if (value.Value < (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue
							|| value.Value > (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue) {
							// Unlike the decimal checks, this one raises the exception directly
							// and passes a message and the offending value instead of an inner
							// exception.
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException (VALNEVIK.Huxley.API.ExceptionCodes.DomainValidationError, "Invalid Date", value);
						}
					}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if ((this._UnitCount != value))
				{
					if (value.HasValue) {
						try {
							// Same Decimal(19,6) fit check as Amount; a count with 14 or more
							// integer digits is rejected.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						} catch (global::System.Exception ex) {
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException (VALNEVIK.Huxley.API.ExceptionCodes.DomainValidationError, ex);
						}
					}
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? UnitAmount
		{
			get
			{
				return this._UnitAmount;
			}
			set
			{
				if ((this._UnitAmount != value))
				{
					if (value.HasValue) {
						try {
							// Same Decimal(19,6) fit check as Amount, applied to the unit price.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						} catch (global::System.Exception ex) {
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException (VALNEVIK.Huxley.API.ExceptionCodes.DomainValidationError, ex);
						}
					}
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? UnitAmountForeign
		{
			get
			{
				return this._UnitAmountForeign;
			}
			set
			{
				if ((this._UnitAmountForeign != value))
				{
					if (value.HasValue) {
						try {
							// Same Decimal(19,6) fit check, applied to the foreign currency unit
							// price.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						} catch (global::System.Exception ex) {
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException (VALNEVIK.Huxley.API.ExceptionCodes.DomainValidationError, ex);
						}
					}
					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal? PercentDiscount
		{
			get
			{
				return this._PercentDiscount;
			}
			set
			{
				if ((this._PercentDiscount != value))
				{
					if (value.HasValue) {
						try {
							// Same Decimal(19,6) fit check; the setter does not limit the
							// percentage to any range such as 0 to 100.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						} catch (global::System.Exception ex) {
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException (VALNEVIK.Huxley.API.ExceptionCodes.DomainValidationError, ex);
						}
					}
					this.SendPropertyChanging();
					this._PercentDiscount = value;
					this.SendPropertyChanged("PercentDiscount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentSaleOrderTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ParentSaleOrderTemplateId
		{
			get
			{
				return this._ParentSaleOrderTemplateId;
			}
			set
			{
				if ((this._ParentSaleOrderTemplateId != value))
				{
					// Once SaleOrderTemplate has been loaded or assigned, changing the key
					// directly would leave the key and the entity disagreeing, so the setter
					// throws and the change must go through the SaleOrderTemplate property.
					if (this._SaleOrderTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentSaleOrderTemplateId = value;
					this.SendPropertyChanged("ParentSaleOrderTemplateId");
				}
			}
		}
		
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
					// Same rule as the parent key: with an Account loaded or assigned, the key can
					// only change through the Account property.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					// Throws when a Job is already loaded or assigned; assign the Job property
					// instead.
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxCodeId
		{
			get
			{
				return this._TaxCodeId;
			}
			set
			{
				if ((this._TaxCodeId != value))
				{
					// Throws when a TaxCode is already loaded or assigned; assign the TaxCode
					// property instead.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if ((this._ItemId != value))
				{
					// Throws when an Item is already loaded or assigned; assign the Item property
					// instead.
					if (this._Item.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> LocationId
		{
			get
			{
				return this._LocationId;
			}
			set
			{
				if ((this._LocationId != value))
				{
					// Throws when a Location is already loaded or assigned; assign the Location
					// property instead.
					if (this._Location.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LocationId = value;
					this.SendPropertyChanged("LocationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ActivityId
		{
			get
			{
				return this._ActivityId;
			}
			set
			{
				if ((this._ActivityId != value))
				{
					// Throws when an Activity is already loaded or assigned; assign the Activity
					// property instead.
					if (this._Activity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ActivityId = value;
					this.SendPropertyChanged("ActivityId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_SaleOrderTemplate", Storage="_SaleOrderTemplate", ThisKey="ParentSaleOrderTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFSaleOrderTemplate SaleOrderTemplate
		{
			get
			{
				return this._SaleOrderTemplate.Entity;
			}
			set
			{
				PFSaleOrderTemplate previousValue = this._SaleOrderTemplate.Entity;
				// The setter also runs when the value is unchanged but the reference was never
				// loaded or assigned. Assigning null to a fresh entity therefore still marks the
				// reference as assigned, which from then on locks ParentSaleOrderTemplateId
				// against direct edits.
				if (((previousValue != value) 
							|| (this._SaleOrderTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove. If Remove leads back into this setter
						// with null, previousValue and value are then both null and the reference
						// already counts as assigned, so the nested call does nothing instead of
						// repeating the detach.
						this._SaleOrderTemplate.Entity = null;
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._SaleOrderTemplate.Entity = value;
					if ((value != null))
					{
						// The line is added to the new parent's collection before the key is
						// copied, so both sides of the association point at each other once the
						// setter returns.
						value.SaleOrderLineTemplate.Add(this);
						// The key is written to the field and not through
						// ParentSaleOrderTemplateId, because that setter would throw now that the
						// reference holds a value. No property change event is raised for the key
						// itself.
						this._ParentSaleOrderTemplateId = value.RecordID;
					}
					else
					{
						// The parent key is a non-nullable int, so clearing the association sets
						// it to 0 rather than null.
						this._ParentSaleOrderTemplateId = default(int);
					}
					this.SendPropertyChanged("SaleOrderTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLineTemplate.Add(this);
						// The key is copied straight into the field, bypassing the AccountId
						// setter's guard, for the same reason as in SaleOrderTemplate.
						this._AccountId = value.RecordID;
					}
					else
					{
						// AccountId is nullable, so clearing the Account clears the key to null.
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						// The line is detached from the old Job's collection first, so it is never
						// listed under two jobs at once.
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLineTemplate.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						// Clearing the Job sets JobId to null; the nullable key lets a line exist
						// without a job.
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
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
						// The old TaxCode loses this line from its collection before the new one
						// is stored.
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLineTemplate.Add(this);
						// The new TaxCode's RecordID is copied into TaxCodeId at the moment of
						// assignment. If that RecordID changes afterwards, the key is not updated.
						this._TaxCodeId = value.RecordID;
					}
					else
					{
						this._TaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PFItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						// The line is removed from the previous Item's collection, then added to
						// the new one after the reference is set.
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLineTemplate.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						// Assigning null to Item leaves ItemId null and detaches the line from
						// every Item collection.
						this._ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PFLocation Location
		{
			get
			{
				return this._Location.Entity;
			}
			set
			{
				PFLocation previousValue = this._Location.Entity;
				if (((previousValue != value) 
							|| (this._Location.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Location.Entity = null;
						// The old Location's collection drops this line before _Location points at
						// the new value.
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLineTemplate.Add(this);
						this._LocationId = value.RecordID;
					}
					else
					{
						// Clearing Location sets LocationId to null.
						this._LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
		public PFActivity Activity
		{
			get
			{
				return this._Activity.Entity;
			}
			set
			{
				PFActivity previousValue = this._Activity.Entity;
				if (((previousValue != value) 
							|| (this._Activity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Activity.Entity = null;
						// The previous Activity's collection drops this line before the reference
						// changes.
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLineTemplate.Add(this);
						this._ActivityId = value.RecordID;
					}
					else
					{
						// Clearing Activity sets ActivityId to null; PropertyChanged is then
						// raised only for Activity, not for the key.
						this._ActivityId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		/// <summary>
		/// The backing delegate field is not serialized, so subscribers are not carried along when
		/// an instance is serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every field write so listeners, such as LINQ to SQL change tracking, can
		/// record the original state before it changes; with no subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments carrying the property name on each call, unlike PropertyChanging,
		/// which reuses one shared instance.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
