/*
 * Defines LINQ to SQL entity classes for sale quote lines, line templates and typed sale quote
 * properties, with every column and association mapped by attributes. Each scalar setter does
 * nothing when the new value equals the old one. Otherwise it checks the value against its SQL
 * column type, raises PropertyChanging, stores the field and raises PropertyChanged with the
 * property name. A foreign key id setter refuses to change once its EntityRef holds a loaded or
 * assigned entity, so the key must then be changed through the association property. That property
 * keeps the id, the reference and the parent's child collection in step. The property classes
 * share one table, and LINQ to SQL picks the subclass for each row from its Type column.
 */
using System;
using System.Data.SqlTypes;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Services;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END


	/// <summary>
	/// GENERATED Entity class which represents the entity 'SaleQuoteFinancialLineTemplate'.<br/><br/>
	/// </summary>
	[Serializable]
	public class PSaleQuoteFinancialLineTemplate : PSaleQuoteLineTemplateBase
	{
		/// <summary>
		/// Nullable key to an account row; the Account setter keeps it equal to the assigned
		/// account's RecordID, or null when no account is assigned.
		/// </summary>
		private System.Nullable<int> _AccountId;
		private decimal _Amount;
		private decimal _AmountForeign;
		private System.Nullable<int> _JobId;
		private System.Nullable<int> _TaxCodeId;
		private System.Nullable<System.DateTime> _Date;
		/// <summary>
		/// Lazily loadable references behind the association properties below; their
		/// HasLoadedOrAssignedValue flags decide whether the matching id setters may still change
		/// the key.
		/// </summary>
		private EntityRef<PAccount> _Account;
		private EntityRef<PJob> _Job;
		private EntityRef<PTaxCode> _TaxCode;

		#region Custom Property Hashtable Setup

		/// <summary>
		/// Resets each EntityRef to its default, which has no loaded or assigned entity, so the id
		/// properties stay writable until an association is set.
		/// </summary>
		public PSaleQuoteFinancialLineTemplate () 
		{
			_Account = default(EntityRef<PAccount>);
			_Job = default(EntityRef<PJob>);
			_TaxCode = default(EntityRef<PTaxCode>);
		}
		

		#endregion
		
		/// <summary>Gets or sets the _AccountId field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_AccountId", DbType="Int")]
		public System.Nullable<int> AccountId
		{
			get { return _AccountId; }
			set
			{
				// Only a real change goes on; setting the same id raises no events and never
				// throws, even when Account is already set.
				if((_AccountId != value))
				{
					// Once an Account entity is loaded or assigned, the id must be changed through
					// Account instead; otherwise the key and the reference would point at
					// different rows.
					if ((_Account.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// PropertyChanging is raised before the field is written, so a change tracker
					// listening to it can still take the old value.
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
				}
			}
		}
		
		/// <summary>Gets or sets the _Amount field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_Amount", DbType="Decimal(19,6)")]
		public decimal Amount
		{
			get { return _Amount; }
			set
			{
				if((_Amount != value))
				{
					try
					{
						// Checks that the value fits the Decimal(19,6) column: with 6 of the 19
						// digits after the point, at most 13 may stand before it, so
						// 12345678901234 fails. The converted result is discarded, so the stored
						// value is exactly the one passed in.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// A failed conversion is rethrown as HuxleyDataException code 10012 with
						// the original as inner exception, before any event fires or the field
						// changes.
						throw new HuxleyDataException((ExceptionCodes)10012, ex);
					}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
				}
			}
		}
		
		/// <summary>Gets or sets the _AmountForeign field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_AmountForeign", DbType="Decimal(19,6)")]
		public decimal AmountForeign
		{
			get { return _AmountForeign; }
			set
			{
				if((_AmountForeign != value))
				{
					try
					{
						// Same Decimal(19,6) check as Amount; a value that fails leaves
						// AmountForeign unchanged and raises no events.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException((ExceptionCodes)10012, ex);
					}
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		/// <summary>Gets or sets the _JobId field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_JobId", DbType="Int")]
		public System.Nullable<int> JobId
		{
			get { return _JobId; }
			set
			{
				if((_JobId != value))
				{
					// Same guard as AccountId: once a Job reference is present, change the job
					// through Job.
					if ((_Job.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
				}
			}
		}
		
		/// <summary>Gets or sets the _TaxCodeId field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_TaxCodeId", DbType="Int")]
		public System.Nullable<int> TaxCodeId
		{
			get { return _TaxCodeId; }
			set
			{
				if((_TaxCodeId != value))
				{
					// Same guard as AccountId: once a TaxCode reference is present, change the tax
					// code through TaxCode.
					if ((_TaxCode.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_TaxCodeId = value;
					SendPropertyChanged("TaxCodeId");
				}
			}
		}
		
		/// <summary>Gets or sets the _Date field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Date
		{
			get { return _Date; }
			set
			{
			    if (_Date != value)
			    {
			        // A null date skips the range check and is stored as is. Any other value must
			        // lie within SqlDateTime's range, 1 January 1753 to 31 December 9999, so
			        // DateTime.MinValue (year 1) is rejected with code 10012 before any event
			        // fires.
			        if (value.HasValue)
			            if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
			                throw new HuxleyDataException((ExceptionCodes)10012, @"Invalid Date", value);
			        SendPropertyChanging();
			        _Date = value;
			        SendPropertyChanged("Date");
			    }
			}
		}
		
		/// <summary>
		/// Links AccountId to the account's RecordID; the setter updates the reference, the
		/// account's SaleQuoteLineTemplate collection and the key together.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_SaleQuoteLineTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get { return _Account.Entity; }
			set
			{
				PAccount previousValue = _Account.Entity;
				// Proceeds when the entity differs or when nothing has been assigned yet. The
				// second case lets a first assignment of null still mark the reference as
				// assigned, after which AccountId can no longer be set directly.
				if (((previousValue != value) || (_Account.HasLoadedOrAssignedValue == false)))
				{
					SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the line is removed from the old
						// account's collection, so a call back into this setter with null finds
						// the value unchanged and stops instead of recursing.
						_Account.Entity = null;
						previousValue.SaleQuoteLineTemplate.Remove(this);
					}
					_Account.Entity = value;
					if ((value != null))
					{
						// Adding to the new account's collection and copying its RecordID keep
						// navigation and key in agreement. The field is written directly, which
						// bypasses the AccountId guard and raises no AccountId events.
						value.SaleQuoteLineTemplate.Add(this);
						_AccountId = value.RecordID;
					}
					else
					{
						// With no account the key falls back to null, matching the nullable Int
						// column.
						_AccountId = default(Nullable<int>);
					}
					SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name="FK_SaleQuoteLineTemplate_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job
		{
			get { return _Job.Entity; }
			set
			{
				PJob previousValue = _Job.Entity;
				// Same sequence as Account: detach from the old job's SaleQuoteLineTemplate
				// collection, attach to the new job's collection, then copy or clear JobId.
				if (((previousValue != value) || (_Job.HasLoadedOrAssignedValue == false)))
				{
					SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing before Remove stops a re-entrant call with null from recursing.
						_Job.Entity = null;
						previousValue.SaleQuoteLineTemplate.Remove(this);
					}
					_Job.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLineTemplate.Add(this);
						_JobId = value.RecordID;
					}
					else
					{
						_JobId = default(Nullable<int>);
					}
					SendPropertyChanged("Job");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name="FK_SaleQuoteLineTemplate_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get { return _TaxCode.Entity; }
			set
			{
				PTaxCode previousValue = _TaxCode.Entity;
				// Same sequence as Account, applied to the tax code and TaxCodeId.
				if (((previousValue != value) || (_TaxCode.HasLoadedOrAssignedValue == false)))
				{
					SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing before Remove stops a re-entrant call with null from recursing.
						_TaxCode.Entity = null;
						previousValue.SaleQuoteLineTemplate.Remove(this);
					}
					_TaxCode.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLineTemplate.Add(this);
						_TaxCodeId = value.RecordID;
					}
					else
					{
						_TaxCodeId = default(Nullable<int>);
					}
					SendPropertyChanged("TaxCode");
				}
			}
		}
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteFreightLine : PSaleQuoteFinancialLine
	{
		#region Custom Property Hashtable Setup

		/// <summary>
		/// Adds no members; all columns and associations come from PSaleQuoteFinancialLine, and the
		/// class only gives freight lines their own type.
		/// </summary>
		public PSaleQuoteFreightLine () 
		{
		}
		

		#endregion
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteFreightLineTemplate : PSaleQuoteFinancialLineTemplate
	{
		#region Custom Property Hashtable Setup

		/// <summary>
		/// Adds nothing to PSaleQuoteFinancialLineTemplate; the freight template inherits its
		/// amounts, date and associations unchanged.
		/// </summary>
		public PSaleQuoteFreightLineTemplate () 
		{
		}
		

		#endregion
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteHeaderLine : PSaleQuoteLineBase
	{
		#region Custom Property Hashtable Setup

		/// <summary>
		/// Empty subclass of PSaleQuoteLineBase, so unlike the financial lines it has no amount,
		/// account, job or tax code members of its own.
		/// </summary>
		public PSaleQuoteHeaderLine () 
		{
		}
		

		#endregion
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteHeaderLineTemplate : PSaleQuoteLineTemplateBase
	{
		#region Custom Property Hashtable Setup

		/// <summary>
		/// Empty subclass of PSaleQuoteLineTemplateBase, without the financial template's amounts
		/// and associations.
		/// </summary>
		public PSaleQuoteHeaderLineTemplate () 
		{
		}
		

		#endregion
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteItemLine : PSaleQuoteFinancialLine
	{
		/// <summary>
		/// Unit count, unit prices, discount and the nullable inclusive prices of an item line;
		/// each decimal setter checks the value against Decimal(19,6).
		/// </summary>
		private decimal _UnitCount;
		private decimal _UnitAmount;
		private decimal _UnitAmountForeign;
		private decimal _PercentDiscount;
		private System.Nullable<int> _ItemId;
		private System.Nullable<decimal> _UnitAmountInclusive;
		private System.Nullable<decimal> _UnitAmountInclusiveForeign;
		/// <summary>
		/// Reference to the item; while it holds an entity, ItemId is locked.
		/// </summary>
		private EntityRef<PItem> _Item;

		#region Custom Property Hashtable Setup

		public PSaleQuoteItemLine () 
		{
			// Starts with no item loaded or assigned, so ItemId may be set directly.
			_Item = default(EntityRef<PItem>);
		}
		

		#endregion
		
		/// <summary>Gets or sets the _UnitCount field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UnitCount", DbType="Decimal(19,6)")]
		public decimal UnitCount
		{
			get { return _UnitCount; }
			set
			{
				if((_UnitCount != value))
				{
					try
					{
						// Decimal(19,6) fit check: 0.5 passes, but 10000000000000, with 14 digits
						// before the point, fails and raises code 10012.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException((ExceptionCodes)10012, ex);
					}
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
				}
			}
		}
		
		/// <summary>Gets or sets the _UnitAmount field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UnitAmount", DbType="Decimal(19,6)")]
		public decimal UnitAmount
		{
			get { return _UnitAmount; }
			set
			{
				if((_UnitAmount != value))
				{
					try
					{
						// Same precision check as UnitCount; a failing value leaves UnitAmount
						// unchanged.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException((ExceptionCodes)10012, ex);
					}
					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		/// <summary>Gets or sets the _UnitAmountForeign field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
		public decimal UnitAmountForeign
		{
			get { return _UnitAmountForeign; }
			set
			{
				if((_UnitAmountForeign != value))
				{
					try
					{
						// Same precision check as UnitCount, for the foreign-currency unit amount.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException((ExceptionCodes)10012, ex);
					}
					SendPropertyChanging();
					_UnitAmountForeign = value;
					SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		/// <summary>Gets or sets the _PercentDiscount field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_PercentDiscount", DbType="Decimal(19,6)")]
		public decimal PercentDiscount
		{
			get { return _PercentDiscount; }
			set
			{
				if((_PercentDiscount != value))
				{
					try
					{
						// Only the Decimal(19,6) fit is checked here; no range such as 0 to 100 is
						// imposed on the discount.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException((ExceptionCodes)10012, ex);
					}
					SendPropertyChanging();
					_PercentDiscount = value;
					SendPropertyChanged("PercentDiscount");
				}
			}
		}
		
		/// <summary>Gets or sets the _ItemId field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ItemId", DbType="Int")]
		public System.Nullable<int> ItemId
		{
			get { return _ItemId; }
			set
			{
				if((_ItemId != value))
				{
					// Once an Item is loaded or assigned, the item must be changed through Item.
					if ((_Item.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
				}
			}
		}
		
		/// <summary>Gets or sets the _UnitAmountInclusive field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitAmountInclusive
		{
			get { return _UnitAmountInclusive; }
			set
			{
				if((_UnitAmountInclusive != value))
				{
					// Null means no inclusive price and is stored without the precision check; the
					// cast to decimal is reached only for a non-null value, so it cannot throw on
					// null.
					if((value != null))
					{
						try
						{
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException((ExceptionCodes)10012, ex);
						}
					}
					SendPropertyChanging();
					_UnitAmountInclusive = value;
					SendPropertyChanged("UnitAmountInclusive");
				}
			}
		}
		
		/// <summary>Gets or sets the _UnitAmountInclusiveForeign field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitAmountInclusiveForeign
		{
			get { return _UnitAmountInclusiveForeign; }
			set
			{
				if((_UnitAmountInclusiveForeign != value))
				{
					// Null skips the check as in UnitAmountInclusive; a non-null value must fit
					// Decimal(19,6).
					if((value != null))
					{
						try
						{
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal((decimal)value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException((ExceptionCodes)10012, ex);
						}
					}
					SendPropertyChanging();
					_UnitAmountInclusiveForeign = value;
					SendPropertyChanged("UnitAmountInclusiveForeign");
				}
			}
		}
		
		/// <summary>
		/// Maps ItemId to the item's RecordID. Item lines register in the item's SaleQuoteItemLine
		/// collection, kept apart from the template collection used below.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_SaleQuoteLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get { return _Item.Entity; }
			set
			{
				PItem previousValue = _Item.Entity;
				// A first assignment, even of null, marks the reference as assigned and so locks
				// ItemId.
				if (((previousValue != value) || (_Item.HasLoadedOrAssignedValue == false)))
				{
					SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so a re-entrant call with null finds nothing to
						// change.
						_Item.Entity = null;
						previousValue.SaleQuoteItemLine.Remove(this);
					}
					_Item.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteItemLine.Add(this);
						// Written to the field directly, so the ItemId guard is bypassed and no
						// ItemId events are raised.
						_ItemId = value.RecordID;
					}
					else
					{
						_ItemId = default(Nullable<int>);
					}
					SendPropertyChanged("Item");
				}
			}
		}
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteItemLineTemplate : PSaleQuoteFinancialLineTemplate
	{
		/// <summary>
		/// The same unit columns as PSaleQuoteItemLine, but without the inclusive prices.
		/// </summary>
		private decimal _UnitCount;
		private decimal _UnitAmount;
		private decimal _UnitAmountForeign;
		private decimal _PercentDiscount;
		private System.Nullable<int> _ItemId;
		private EntityRef<PItem> _Item;

		#region Custom Property Hashtable Setup

		public PSaleQuoteItemLineTemplate () 
		{
			// Starts with no item loaded or assigned, leaving ItemId writable.
			_Item = default(EntityRef<PItem>);
		}
		

		#endregion
		
		/// <summary>Gets or sets the _UnitCount field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UnitCount", DbType="Decimal(19,6)")]
		public decimal UnitCount
		{
			get { return _UnitCount; }
			set
			{
				if((_UnitCount != value))
				{
					try
					{
						// Decimal(19,6) fit check; the converted value is not kept.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException((ExceptionCodes)10012, ex);
					}
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
				}
			}
		}
		
		/// <summary>Gets or sets the _UnitAmount field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UnitAmount", DbType="Decimal(19,6)")]
		public decimal UnitAmount
		{
			get { return _UnitAmount; }
			set
			{
				if((_UnitAmount != value))
				{
					try
					{
						// Same precision check as UnitCount.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException((ExceptionCodes)10012, ex);
					}
					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		/// <summary>Gets or sets the _UnitAmountForeign field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
		public decimal UnitAmountForeign
		{
			get { return _UnitAmountForeign; }
			set
			{
				if((_UnitAmountForeign != value))
				{
					try
					{
						// Same precision check as UnitCount, for the foreign-currency amount.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException((ExceptionCodes)10012, ex);
					}
					SendPropertyChanging();
					_UnitAmountForeign = value;
					SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		/// <summary>Gets or sets the _PercentDiscount field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_PercentDiscount", DbType="Decimal(19,6)")]
		public decimal PercentDiscount
		{
			get { return _PercentDiscount; }
			set
			{
				if((_PercentDiscount != value))
				{
					try
					{
						// Only the Decimal(19,6) fit is checked; no percentage range is imposed.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException((ExceptionCodes)10012, ex);
					}
					SendPropertyChanging();
					_PercentDiscount = value;
					SendPropertyChanged("PercentDiscount");
				}
			}
		}
		
		/// <summary>Gets or sets the _ItemId field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ItemId", DbType="Int")]
		public System.Nullable<int> ItemId
		{
			get { return _ItemId; }
			set
			{
				if((_ItemId != value))
				{
					// Once an Item is set, change it through Item rather than the id.
					if ((_Item.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
				}
			}
		}
		
		/// <summary>
		/// Template lines register in the item's SaleQuoteItemLineTemplate collection, not the
		/// SaleQuoteItemLine collection used by item lines.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_SaleQuoteLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get { return _Item.Entity; }
			set
			{
				PItem previousValue = _Item.Entity;
				if (((previousValue != value) || (_Item.HasLoadedOrAssignedValue == false)))
				{
					SendPropertyChanging();
					if ((previousValue != null))
					{
						_Item.Entity = null;
						// Cleared before Remove so a re-entrant call with null stops at the
						// equality check.
						previousValue.SaleQuoteItemLineTemplate.Remove(this);
					}
					_Item.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteItemLineTemplate.Add(this);
						_ItemId = value.RecordID;
					}
					else
					{
						_ItemId = default(Nullable<int>);
					}
					SendPropertyChanged("Item");
				}
			}
		}
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteLine : PSaleQuoteFinancialLine
	{
		#region Custom Property Hashtable Setup

		/// <summary>
		/// Adds nothing to PSaleQuoteFinancialLine beyond a type of its own.
		/// </summary>
		public PSaleQuoteLine () 
		{
		}
		

		#endregion
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteLineTemplate : PSaleQuoteFinancialLineTemplate
	{
		#region Custom Property Hashtable Setup

		/// <summary>
		/// Adds nothing to PSaleQuoteFinancialLineTemplate beyond a type of its own.
		/// </summary>
		public PSaleQuoteLineTemplate () 
		{
		}
		

		#endregion
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteMiscellaneousLine : PSaleQuoteFinancialLine
	{
		#region Custom Property Hashtable Setup

		/// <summary>
		/// Empty PSaleQuoteFinancialLine subclass for miscellaneous lines.
		/// </summary>
		public PSaleQuoteMiscellaneousLine () 
		{
		}
		

		#endregion
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteMiscellaneousLineTemplate : PSaleQuoteFinancialLineTemplate
	{
		#region Custom Property Hashtable Setup

		/// <summary>
		/// Empty PSaleQuoteFinancialLineTemplate subclass for miscellaneous templates.
		/// </summary>
		public PSaleQuoteMiscellaneousLineTemplate () 
		{
		}
		

		#endregion
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteProfessionalLine : PSaleQuoteFinancialLine
	{
		#region Custom Property Hashtable Setup

		/// <summary>
		/// Empty PSaleQuoteFinancialLine subclass for professional lines.
		/// </summary>
		public PSaleQuoteProfessionalLine () 
		{
		}
		

		#endregion
	}


	/// <inheritdoc />
	[Serializable]
	public class PSaleQuoteProfessionalLineTemplate : PSaleQuoteFinancialLineTemplate
	{
		#region Custom Property Hashtable Setup

		/// <summary>
		/// Empty PSaleQuoteFinancialLineTemplate subclass for professional templates.
		/// </summary>
		public PSaleQuoteProfessionalLineTemplate () 
		{
		}
		

		#endregion
	}


	/// <summary>
	/// GENERATED Entity class which represents the entity 'SaleQuoteProperty'.<br/><br/>
	/// </summary>
	[Serializable]
	[Table(Name="SaleQuoteProperty")]
	[InheritanceMapping(Code="1", Type=typeof(PSaleQuotePropertyInt), IsDefault=true)]
	[InheritanceMapping(Code="2", Type=typeof(PSaleQuotePropertyString))]
	[InheritanceMapping(Code="3", Type=typeof(PSaleQuotePropertyFloat))]
	[InheritanceMapping(Code="4", Type=typeof(PSaleQuotePropertyBool))]
	[InheritanceMapping(Code="5", Type=typeof(PSaleQuotePropertyDateTime))]
	public class PSaleQuoteProperty : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared PropertyChanging argument with an empty name is reused for every change, so
		/// listeners learn which property changed only from PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Protected, so subclasses can reach the key field without going through the setter.
		/// </summary>
		protected int _RecordID;
		/// <summary>
		/// Rowversion value; the database writes it and LINQ to SQL uses it as the version column.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		/// <summary>
		/// Discriminator code. From the InheritanceMapping attributes: 1 gives
		/// PSaleQuotePropertyInt, which is also used for codes without a mapping; 2 gives String, 3
		/// Float, 4 Bool and 5 DateTime.
		/// </summary>
		private int _Type;
		private int _SaleQuoteId;
		private System.String _Name;
		/// <summary>
		/// Declared on the base class, so every subtype row carries this BigInt column.
		/// </summary>
		private System.Nullable<long> _ValueLong;
		/// <summary>
		/// Reference to the owning quote; while it holds an entity, SaleQuoteId is locked.
		/// </summary>
		private EntityRef<PSaleQuote> _SaleQuote;
		
		#region Events

		/// <summary>
		/// The events' backing fields are NonSerialized, so serializing the entity does not carry
		/// its subscribers along.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Custom Property Hashtable Setup

		/// <summary>
		/// Starts with no quote loaded or assigned, so SaleQuoteId may be set directly.
		/// </summary>
		public PSaleQuoteProperty () 
		{
			_SaleQuote = default(EntityRef<PSaleQuote>);
		}
	
		#endregion
		
		/// <summary>Gets or sets the _RecordID field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Identity column filled by the database; AutoSync.OnInsert reads it back after an
				// insert, so before that it holds whatever was set, 0 by default.
				if((_RecordID != value))
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>Gets or sets the _ChangeCtr field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Version column: LINQ to SQL compares it on update and delete to detect
				// concurrent changes, and AutoSync.Always reloads it after each insert and update.
				if((_ChangeCtr != value))
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>Gets or sets the _Type field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_Type", DbType="Int NOT NULL", IsDiscriminator=true, UpdateCheck=UpdateCheck.Never)]
		public int Type
		{
			get { return _Type; }
			set
			{
				// The setter stores only the code; an existing object keeps its CLR subtype when
				// Type changes.
				if((_Type != value))
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
				}
			}
		}
		
		/// <summary>Gets or sets the _SaleQuoteId field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_SaleQuoteId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SaleQuoteId
		{
			get { return _SaleQuoteId; }
			set
			{
				if((_SaleQuoteId != value))
				{
					// Once a SaleQuote is loaded or assigned, the owning quote must be changed
					// through SaleQuote.
					if ((_SaleQuote.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_SaleQuoteId = value;
					SendPropertyChanged("SaleQuoteId");
				}
			}
		}
		
		/// <summary>Gets or sets the _Name field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public System.String Name
		{
			get { return _Name; }
			set
			{
				// Compares string contents; the NVarChar(255) length is not checked here.
				if((_Name != value))
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>Gets or sets the _ValueLong field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ValueLong", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> ValueLong
		{
			get { return _ValueLong; }
			set
			{
				if((_ValueLong != value))
				{
					SendPropertyChanging();
					_ValueLong = value;
					SendPropertyChanged("ValueLong");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name="FK_SaleQuoteProperty_SaleQuote", Storage="_SaleQuote", ThisKey="SaleQuoteId", OtherKey="RecordID", IsForeignKey=true)]
		public PSaleQuote SaleQuote
		{
			get { return _SaleQuote.Entity; }
			set
			{
				PSaleQuote previousValue = _SaleQuote.Entity;
				// Proceeds when the quote differs or when nothing has been assigned yet, so a
				// first assignment of null still marks the reference and locks SaleQuoteId.
				if (((previousValue != value) 
							|| (_SaleQuote.HasLoadedOrAssignedValue == false)))
				{
					SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so a re-entrant call with null finds the value
						// unchanged and returns.
						_SaleQuote.Entity = null;
						previousValue.SaleQuoteProperty.Remove(this);
					}
					_SaleQuote.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteProperty.Add(this);
						// Copies the quote's RecordID straight into the field, bypassing the
						// SaleQuoteId guard and its events.
						_SaleQuoteId = value.RecordID;
					}
					else
					{
						// The key column is a NOT NULL int, so detaching stores 0 rather than
						// null.
						_SaleQuoteId = default(int);
					}
					SendPropertyChanged("SaleQuote");
				}
			}
		}
		
		/// <summary>
		/// Raised by each setter before its field is written and skipped when there are no
		/// subscribers; virtual, so a subclass may change how the notice goes out.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this creates a new argument object on each call, carrying
		/// the name of the changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

	}


	/// <summary>
	/// GENERATED Entity class which represents the entity 'SaleQuotePropertyBool'.<br/><br/>
	/// </summary>
	[Serializable]
	public class PSaleQuotePropertyBool : PSaleQuoteProperty
	{
		/// <summary>
		/// Boolean value stored in the Bit column of rows with discriminator code 4.
		/// </summary>
		private bool _ValueBool;

		#region Custom Property Hashtable Setup

		/// <summary>
		/// Adds only ValueBool; the other columns and the SaleQuote association come from
		/// PSaleQuoteProperty.
		/// </summary>
		public PSaleQuotePropertyBool () 
		{
		}
		

		#endregion
		
		/// <summary>Gets or sets the _ValueBool field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ValueBool", DbType="Bit")]
		public bool ValueBool
		{
			get { return _ValueBool; }
			set
			{
				// Only a real change raises the inherited changing and changed notices.
				if((_ValueBool != value))
				{
					SendPropertyChanging();
					_ValueBool = value;
					SendPropertyChanged("ValueBool");
				}
			}
		}
	}


	/// <summary>
	/// GENERATED Entity class which represents the entity 'SaleQuotePropertyDateTime'.<br/><br/>
	/// </summary>
	[Serializable]
	public class PSaleQuotePropertyDateTime : PSaleQuoteProperty
	{
		/// <summary>
		/// Date value for rows with discriminator code 5; it is not nullable, unlike Date on the
		/// line templates.
		/// </summary>
		private System.DateTime _ValueDateTime;

		#region Custom Property Hashtable Setup

		/// <summary>
		/// Adds only ValueDateTime to the inherited property columns.
		/// </summary>
		public PSaleQuotePropertyDateTime () 
		{
		}
		
		#endregion
		
		/// <summary>Gets or sets the _ValueDateTime field.<br/><br/></summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ValueDateTime", DbType="DateTime")]
		public System.DateTime ValueDateTime
		{
			get { return _ValueDateTime; }
			set
			{
			    if (_ValueDateTime != value)
			    {
			        // Because the value cannot be null, each change is checked against
			        // SqlDateTime's range of 1753 to 9999; an earlier date such as
			        // DateTime.MinValue raises code 10012 before any event fires.
			        if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
			            throw new HuxleyDataException((ExceptionCodes)10012, @"Invalid Date", value);
			        SendPropertyChanging();
			        _ValueDateTime = value;
			        SendPropertyChanged("ValueDateTime");
			    }
			}
		}
	}
}
