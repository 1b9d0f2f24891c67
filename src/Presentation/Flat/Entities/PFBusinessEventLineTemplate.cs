/*
 * Maps one row of the BusinessEventLineTemplate table to an object that LINQ to SQL can track,
 * with one property per column and one per foreign-key association. Each setter runs only when the
 * value really changes, in a fixed order: first its partial Changing hook, then
 * SendPropertyChanging, then the field write, then SendPropertyChanged and the partial Changed
 * hook. Decimal setters first check that the value fits Decimal(19,6), and the Date setter first
 * checks the SqlDateTime range, throwing HuxleyDataException before anything is written. The seven
 * association properties keep each EntityRef, its matching key field and the related entity's
 * BusinessEventLineTemplate collection in step.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Diagnostics;
	using VALNEVIK.Huxley.API;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="BusinessEventLineTemplate")]
	[Serializable]
	public partial class PFBusinessEventLineTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging event, so listeners always get an
		/// empty property name and cannot tell from the arguments which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Database identity and primary key; the value is generated on insert and read back into
		/// this field afterwards because of AutoSync.OnInsert.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Holds the rowversion that LINQ to SQL uses for optimistic concurrency, as mapped on
		/// ChangeCtr below.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _Type;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _AmountForeign;
		
		private string _Description;
		
		private System.Nullable<int> _SessionId;
		
		private System.Nullable<int> _ForeignCurrencyId;
		
		private System.Nullable<System.DateTime> _Date;
		
		private int _LineNumber;
		
		private System.Nullable<decimal> _UnitCount;
		
		private System.Nullable<decimal> _UnitAmount;
		
		private System.Nullable<decimal> _UnitAmountForeign;
		
		private System.Nullable<bool> _IsCredit;
		
		private System.Nullable<decimal> _PercentDiscount;
		
		private System.Nullable<int> _AccountId;
		
		private System.Nullable<int> _JobId;
		
		private System.Nullable<int> _TaxCodeId;
		
		private System.Nullable<int> _ItemId;
		
		private System.Nullable<int> _LocationId;
		
		private System.Nullable<int> _BusinessEventTemplateId;
		
		private System.Nullable<int> _ActivityId;
		
		/// <summary>
		/// Each EntityRef holds the related entity, loaded from the database or assigned in code,
		/// and is paired with the nullable key field of the same name plus "Id"; the key setters
		/// refuse changes once their EntityRef has a value.
		/// </summary>
		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFJob> _Job;
		
		private EntityRef<PFTaxCode> _TaxCode;
		
		private EntityRef<PFItem> _Item;
		
		private EntityRef<PFLocation> _Location;
		
		private EntityRef<PFBusinessEventTemplate> _BusinessEventTemplate;
		
		private EntityRef<PFActivity> _Activity;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks that another part of this class may implement; a hook with no body makes its
    /// call do nothing, and its arguments are not evaluated.
    /// </summary>
    partial void OnCreated();
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(System.Data.Linq.Binary value);
    partial void OnChangeCtrChanged();
    partial void OnTypeChanging(int value);
    partial void OnTypeChanged();
    partial void OnAmountChanging(System.Nullable<decimal> value);
    partial void OnAmountChanged();
    partial void OnAmountForeignChanging(System.Nullable<decimal> value);
    partial void OnAmountForeignChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnSessionIdChanging(System.Nullable<int> value);
    partial void OnSessionIdChanged();
    partial void OnForeignCurrencyIdChanging(System.Nullable<int> value);
    partial void OnForeignCurrencyIdChanged();
    partial void OnDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDateChanged();
    partial void OnLineNumberChanging(int value);
    partial void OnLineNumberChanged();
    partial void OnUnitCountChanging(System.Nullable<decimal> value);
    partial void OnUnitCountChanged();
    partial void OnUnitAmountChanging(System.Nullable<decimal> value);
    partial void OnUnitAmountChanged();
    partial void OnUnitAmountForeignChanging(System.Nullable<decimal> value);
    partial void OnUnitAmountForeignChanged();
    partial void OnIsCreditChanging(System.Nullable<bool> value);
    partial void OnIsCreditChanged();
    partial void OnPercentDiscountChanging(System.Nullable<decimal> value);
    partial void OnPercentDiscountChanged();
    partial void OnAccountIdChanging(System.Nullable<int> value);
    partial void OnAccountIdChanged();
    partial void OnJobIdChanging(System.Nullable<int> value);
    partial void OnJobIdChanged();
    partial void OnTaxCodeIdChanging(System.Nullable<int> value);
    partial void OnTaxCodeIdChanged();
    partial void OnItemIdChanging(System.Nullable<int> value);
    partial void OnItemIdChanged();
    partial void OnLocationIdChanging(System.Nullable<int> value);
    partial void OnLocationIdChanged();
    partial void OnBusinessEventTemplateIdChanging(System.Nullable<int> value);
    partial void OnBusinessEventTemplateIdChanged();
    partial void OnActivityIdChanging(System.Nullable<int> value);
    partial void OnActivityIdChanged();
    #endregion
    
		/// <summary>
		/// A default EntityRef has neither a loaded nor an assigned value, so right after
		/// construction the key properties such as AccountId can still be set directly.
		/// </summary>
		public PFBusinessEventLineTemplate()
		{
			this._Account = default(EntityRef<PFAccount>);
			this._Job = default(EntityRef<PFJob>);
			this._TaxCode = default(EntityRef<PFTaxCode>);
			this._Item = default(EntityRef<PFItem>);
			this._Location = default(EntityRef<PFLocation>);
			this._BusinessEventTemplate = default(EntityRef<PFBusinessEventTemplate>);
			this._Activity = default(EntityRef<PFActivity>);
			// Runs last, so an implementation of the hook sees every EntityRef already reset.
			OnCreated();
		}
		
		
		/// <summary>
		/// IsDbGenerated means inserts leave this column out and take the value from the database;
		/// UpdateCheck.Never keeps it out of conflict checks on update.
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
				// The equality guard keeps repeated writes of the same value from raising events
				// or marking the entity as changed.
				if ((this._RecordID != value))
				{
					// The hook gets the new value while the field still holds the old one, so an
					// implementation can compare the two or throw to stop the change before
					// listeners hear of it.
					this.OnRecordIDChanging(value);
                    this.SendPropertyChanging();
					this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this as the row version: the version column drives conflict checks on
		/// update, while every other column here is mapped with UpdateCheck.Never. AutoSync.Always
		/// reloads it after each insert and update.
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
					this.OnTypeChanging(value);
                    this.SendPropertyChanging();
					this._Type = value;
                    this.SendPropertyChanged("Type");
					this.OnTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,6) leaves 13 digits before the decimal point and 6 after it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
                    // check precision and scale values
                    if (value != null)
                    {
                        try 
                        {                 
                            // The converted SqlDecimal is thrown away; the conversion serves only
                            // as a range test, and the field later stores the value exactly as
                            // given. For example 1234567890123.5 (13 integer digits) passes, while
                            // 12345678901234.5 (14 integer digits) needs precision 20 and makes
                            // the conversion throw.
                            System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal((decimal)value);
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(dec, 19, 6);
                        }
                        catch(Exception e)
                        {
                            // Any failure from the check is wrapped with the original as inner
                            // exception, and because it is thrown before the hooks and events run,
                            // the field keeps its old value.
                            throw new HuxleyDataException(ExceptionCodes.ExceptionOccurred, e);
                        }
                    }
                    this.OnAmountChanging(value);
                    this.SendPropertyChanging();
					this._Amount = value;
                    this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// Uses the same Decimal(19,6) check and ordering as Amount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if ((this._AmountForeign != value))
				{
                    // check precision and scale values
                    if (value != null)
                    {
                        try 
                        {                 
                            System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal((decimal)value);
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(dec, 19, 6);
                        }
                        catch(Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ExceptionOccurred, e);
                        }
                    }
                    this.OnAmountForeignChanging(value);
                    this.SendPropertyChanging();
					this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
					this.OnAmountForeignChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter enforces no length here; 255 characters is only the limit stated in the
		/// column mapping.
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
				// String inequality compares contents, so assigning an equal string held in a
				// different instance raises no events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SessionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SessionId
		{
			get
			{
				return this._SessionId;
			}
			set
			{
				if ((this._SessionId != value))
				{
					this.OnSessionIdChanging(value);
                    this.SendPropertyChanging();
					this._SessionId = value;
                    this.SendPropertyChanged("SessionId");
					this.OnSessionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					this.OnForeignCurrencyIdChanging(value);
                    this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
                    this.SendPropertyChanged("ForeignCurrencyId");
					this.OnForeignCurrencyIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime column; null is stored without any range check.
		/// </summary>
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
                    // check SqlDateTime limits
                    if (value != null)
                    {
                        // SqlDateTime covers a narrower span than System.DateTime, so out-of-range
                        // values are refused here rather than failing later on save;
                        // DateTime.MinValue, the default of an unset DateTime, lies below
                        // SqlDateTime.MinValue and is rejected.
                        if (value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                        {
                            // The rejected value is passed along with the message so the exception
                            // can carry it.
                            throw new HuxleyDataException(ExceptionCodes.ExceptionOccurred, "Invalid Date" , value );
                        }
                    }
                    this.OnDateChanging(value);
                    this.SendPropertyChanging();
					this._Date = value;
                    this.SendPropertyChanged("Date");
					this.OnDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Not nullable in the mapping, so a new instance that is never assigned keeps the int
		/// default of zero.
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
					this.OnLineNumberChanging(value);
                    this.SendPropertyChanging();
					this._LineNumber = value;
                    this.SendPropertyChanged("LineNumber");
					this.OnLineNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Uses the same Decimal(19,6) check as Amount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if ((this._UnitCount != value))
				{
                    // check precision and scale values
                    if (value != null)
                    {
                        try 
                        {                 
                            System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal((decimal)value);
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(dec, 19, 6);
                        }
                        catch(Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ExceptionOccurred, e);
                        }
                    }
                    this.OnUnitCountChanging(value);
                    this.SendPropertyChanging();
					this._UnitCount = value;
                    this.SendPropertyChanged("UnitCount");
					this.OnUnitCountChanged();
				}
			}
		}
		
		/// <summary>
		/// Uses the same Decimal(19,6) check as Amount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitAmount
		{
			get
			{
				return this._UnitAmount;
			}
			set
			{
				if ((this._UnitAmount != value))
				{
                    // check precision and scale values
                    if (value != null)
                    {
                        try 
                        {                 
                            System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal((decimal)value);
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(dec, 19, 6);
                        }
                        catch(Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ExceptionOccurred, e);
                        }
                    }
                    this.OnUnitAmountChanging(value);
                    this.SendPropertyChanging();
					this._UnitAmount = value;
                    this.SendPropertyChanged("UnitAmount");
					this.OnUnitAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// Uses the same Decimal(19,6) check as Amount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitAmountForeign
		{
			get
			{
				return this._UnitAmountForeign;
			}
			set
			{
				if ((this._UnitAmountForeign != value))
				{
                    // check precision and scale values
                    if (value != null)
                    {
                        try 
                        {                 
                            System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal((decimal)value);
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(dec, 19, 6);
                        }
                        catch(Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ExceptionOccurred, e);
                        }
                    }
                    this.OnUnitAmountForeignChanging(value);
                    this.SendPropertyChanging();
					this._UnitAmountForeign = value;
                    this.SendPropertyChanged("UnitAmountForeign");
					this.OnUnitAmountForeignChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCredit", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> IsCredit
		{
			get
			{
				return this._IsCredit;
			}
			set
			{
				if ((this._IsCredit != value))
				{
					this.OnIsCreditChanging(value);
                    this.SendPropertyChanging();
					this._IsCredit = value;
                    this.SendPropertyChanged("IsCredit");
					this.OnIsCreditChanged();
				}
			}
		}
		
		/// <summary>
		/// Uses the same Decimal(19,6) check as Amount; the check limits digits only and places no
		/// bound on the percentage itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PercentDiscount
		{
			get
			{
				return this._PercentDiscount;
			}
			set
			{
				if ((this._PercentDiscount != value))
				{
                    // check precision and scale values
                    if (value != null)
                    {
                        try 
                        {                 
                            System.Data.SqlTypes.SqlDecimal dec = new System.Data.SqlTypes.SqlDecimal((decimal)value);
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(dec, 19, 6);
                        }
                        catch(Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ExceptionOccurred, e);
                        }
                    }
                    this.OnPercentDiscountChanging(value);
                    this.SendPropertyChanging();
					this._PercentDiscount = value;
                    this.SendPropertyChanged("PercentDiscount");
					this.OnPercentDiscountChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key to PFAccount.RecordID, paired with the Account association below.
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
					// Once Account has been loaded or assigned, the key can no longer be changed
					// through this property; the Account property must be used instead, and it
					// updates this key itself. Before that, setting the key alone is allowed.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAccountIdChanging(value);
                    this.SendPropertyChanging();
					this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
					this.OnAccountIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key for Job; it follows the same rule as AccountId and throws once the Job
		/// reference has a loaded or assigned value.
		/// </summary>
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
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnJobIdChanging(value);
                    this.SendPropertyChanging();
					this._JobId = value;
                    this.SendPropertyChanged("JobId");
					this.OnJobIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key for TaxCode; it throws once the TaxCode reference has a loaded or assigned
		/// value, as with AccountId.
		/// </summary>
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
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTaxCodeIdChanging(value);
                    this.SendPropertyChanging();
					this._TaxCodeId = value;
                    this.SendPropertyChanged("TaxCodeId");
					this.OnTaxCodeIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key for Item; it throws once the Item reference has a loaded or assigned value,
		/// as with AccountId.
		/// </summary>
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
					if (this._Item.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnItemIdChanging(value);
                    this.SendPropertyChanging();
					this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
					this.OnItemIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key for Location; it throws once the Location reference has a loaded or assigned
		/// value, as with AccountId.
		/// </summary>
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
					if (this._Location.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnLocationIdChanging(value);
                    this.SendPropertyChanging();
					this._LocationId = value;
                    this.SendPropertyChanged("LocationId");
					this.OnLocationIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key for BusinessEventTemplate; it throws once that reference has a loaded or
		/// assigned value, as with AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventTemplateId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> BusinessEventTemplateId
		{
			get
			{
				return this._BusinessEventTemplateId;
			}
			set
			{
				if ((this._BusinessEventTemplateId != value))
				{
					if (this._BusinessEventTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBusinessEventTemplateIdChanging(value);
                    this.SendPropertyChanging();
					this._BusinessEventTemplateId = value;
                    this.SendPropertyChanged("BusinessEventTemplateId");
					this.OnBusinessEventTemplateIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key for Activity; it throws once the Activity reference has a loaded or assigned
		/// value, as with AccountId.
		/// </summary>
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
					if (this._Activity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnActivityIdChanging(value);
                    this.SendPropertyChanging();
					this._ActivityId = value;
                    this.SendPropertyChanged("ActivityId");
					this.OnActivityIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Links AccountId on this row to RecordID on PFAccount; reading the getter returns
		/// whatever the EntityRef holds, which LINQ to SQL may load on first access.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				// The second test lets the first assignment go ahead even when the value equals
				// the current one, for example null onto a fresh instance, so the reference
				// becomes marked as assigned and AccountId is locked from then on.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove runs, so if Remove leads back
						// into this setter with null, it finds previousValue and value both null
						// on an assigned reference and returns without repeating the work.
						this._Account.Entity = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						// Adds this line to the new account's collection so both sides agree in
						// memory before any save.
						value.BusinessEventLineTemplate.Add(this);
						// The key is copied into the field directly, not through AccountId, which
						// skips that setter's exception and its events; listeners only get the
						// "Account" notification. For example, assigning an account with RecordID
						// 42 leaves AccountId at 42.
						this._AccountId = value.RecordID;
					}
					else
					{
						// Clearing the association also clears the key, so AccountId becomes null.
						this._AccountId = default(Nullable<int>);
					}
                    this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Same steps as Account, keeping _Job, JobId and the job's BusinessEventLineTemplate
		/// collection in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						this._JobId = default(Nullable<int>);
					}
                    this.SendPropertyChanged("Job");
				}
			}
		}
		
		/// <summary>
		/// Same steps as Account, keeping _TaxCode, TaxCodeId and the tax code's collection in
		/// step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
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
		
		/// <summary>
		/// Same steps as Account, keeping _Item, ItemId and the item's collection in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						this._ItemId = default(Nullable<int>);
					}
                    this.SendPropertyChanged("Item");
				}
			}
		}
		
		/// <summary>
		/// Same steps as Account, keeping _Location, LocationId and the location's collection in
		/// step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
						this._LocationId = value.RecordID;
					}
					else
					{
						this._LocationId = default(Nullable<int>);
					}
                    this.SendPropertyChanged("Location");
				}
			}
		}
		
		/// <summary>
		/// Same steps as Account; this association ties the line to its parent template through
		/// BusinessEventTemplateId and that template's BusinessEventLineTemplate collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="BusinessEventTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEventTemplate BusinessEventTemplate
		{
			get
			{
				return this._BusinessEventTemplate.Entity;
			}
			set
			{
				PFBusinessEventTemplate previousValue = this._BusinessEventTemplate.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEventTemplate.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEventTemplate.Entity = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._BusinessEventTemplate.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
						this._BusinessEventTemplateId = value.RecordID;
					}
					else
					{
						this._BusinessEventTemplateId = default(Nullable<int>);
					}
                    this.SendPropertyChanged("BusinessEventTemplate");
				}
			}
		}
		
		/// <summary>
		/// Same steps as Account, keeping _Activity, ActivityId and the activity's collection in
		/// step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
						this._ActivityId = value.RecordID;
					}
					else
					{
						this._ActivityId = default(Nullable<int>);
					}
                    this.SendPropertyChanged("Activity");
				}
			}
		}
		
		/// <summary>
		/// The backing delegate is excluded from serialization, so subscribers are not serialized
		/// along with the entity and a deserialized copy starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every field write; it always passes the shared empty-name arguments. It is
		/// virtual, so a subclass can change how the notification is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this builds new arguments on each call so listeners learn
		/// which property changed; nothing is raised when there are no subscribers.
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
