/*
 * Maps one row of the SaleQuoteLine table to an object that LINQ to SQL can track, load and save.
 * Each scalar column is a property whose setter does nothing when the value is unchanged.
 * Otherwise it calls a partial hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged and calls a second hook. Decimal and date setters first check that the value
 * fits the SQL column and throw HuxleyDataException if not. Foreign key id properties refuse a new
 * value once their related entity is loaded or assigned. The association setters keep the related
 * entity, its SaleQuoteLine collection and the id field in step.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SaleQuoteLine")]
	[global::System.Serializable()]
	public partial class PFSaleQuoteLine : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// a PropertyChanging listener cannot tell from the arguments which property is about to
		/// change.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		/// <summary>
		/// Holds the database identity key. It is 0 on a new object until an insert brings back the
		/// generated value.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Holds the rowversion value the database writes on each insert and update. LINQ to SQL
		/// uses it for optimistic concurrency.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _Type;
		
		private string _Description;
		
		private int _LineNumber;
		
		/// <summary>
		/// All seven nullable decimal fields below map to Decimal(19,6) columns, and their setters
		/// check that fit before storing.
		/// </summary>
		private global::System.Nullable<decimal> _Amount;
		
		private global::System.Nullable<decimal> _AmountForeign;
		
		private global::System.Nullable<System.DateTime> _Date;
		
		private global::System.Nullable<decimal> _UnitCount;
		
		private global::System.Nullable<decimal> _UnitAmount;
		
		private global::System.Nullable<decimal> _UnitAmountForeign;
		
		private global::System.Nullable<decimal> _PercentDiscount;
		
		private global::System.Nullable<decimal> _UnitAmountInclusive;
		
		private global::System.Nullable<decimal> _UnitAmountInclusiveForeign;
		
		/// <summary>
		/// Holds the key of the owning sale quote. It is not nullable, so a line with no quote
		/// assigned holds 0.
		/// </summary>
		private int _ParentSaleQuoteId;
		
		private global::System.Nullable<int> _AccountId;
		
		private global::System.Nullable<int> _JobId;
		
		private global::System.Nullable<int> _TaxTransactionId;
		
		private global::System.Nullable<int> _ItemId;
		
		private global::System.Nullable<int> _ActivityId;
		
		/// <summary>
		/// Each EntityRef holds the related entity for one foreign key. The id setters test
		/// HasLoadedOrAssignedValue on it to decide whether a raw key change is still allowed.
		/// </summary>
		private global::System.Data.Linq.EntityRef<PFSaleQuote> _SaleQuote;

		private global::System.Data.Linq.EntityRef<PFAccount> _Account;
		
		private global::System.Data.Linq.EntityRef<PFJob> _Job;
		
		private global::System.Data.Linq.EntityRef<PFTaxTransaction> _TaxTransaction;
		
		private global::System.Data.Linq.EntityRef<PFItem> _Item;
		
		private global::System.Data.Linq.EntityRef<PFActivity> _Activity;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// A partial method with no body elsewhere in this class does nothing when called. Hooks can be
    /// added in another part of the class without touching these setters.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(global::System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    /// <summary>
    /// Every Changing hook gets the new value before the field is written. For decimals and dates
    /// it runs before the range check, so it may see a value that is then rejected.
    /// </summary>
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);
    partial void OnChangeCtrChanged();
    partial void OnTypeChanging(int value);
    partial void OnTypeChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnLineNumberChanging(int value);
    partial void OnLineNumberChanged();
    partial void OnAmountChanging(global::System.Nullable<decimal> value);
    partial void OnAmountChanged();
    partial void OnAmountForeignChanging(global::System.Nullable<decimal> value);
    partial void OnAmountForeignChanged();
    partial void OnDateChanging(global::System.Nullable<System.DateTime> value);
    partial void OnDateChanged();
    partial void OnUnitCountChanging(global::System.Nullable<decimal> value);
    partial void OnUnitCountChanged();
    partial void OnUnitAmountChanging(global::System.Nullable<decimal> value);
    partial void OnUnitAmountChanged();
    partial void OnUnitAmountForeignChanging(global::System.Nullable<decimal> value);
    partial void OnUnitAmountForeignChanged();
    partial void OnPercentDiscountChanging(global::System.Nullable<decimal> value);
    partial void OnPercentDiscountChanged();
    partial void OnUnitAmountInclusiveChanging(global::System.Nullable<decimal> value);
    partial void OnUnitAmountInclusiveChanged();
    partial void OnUnitAmountInclusiveForeignChanging(global::System.Nullable<decimal> value);
    partial void OnUnitAmountInclusiveForeignChanged();
    partial void OnParentSaleQuoteIdChanging(int value);
    partial void OnParentSaleQuoteIdChanged();
    partial void OnAccountIdChanging(global::System.Nullable<int> value);
    partial void OnAccountIdChanged();
    partial void OnJobIdChanging(global::System.Nullable<int> value);
    partial void OnJobIdChanged();
    partial void OnTaxTransactionIdChanging(global::System.Nullable<int> value);
    partial void OnTaxTransactionIdChanged();
    partial void OnItemIdChanging(global::System.Nullable<int> value);
    partial void OnItemIdChanged();
    partial void OnActivityIdChanging(global::System.Nullable<int> value);
    partial void OnActivityIdChanged();
    #endregion
		
		/// <summary>
		/// Leaves every scalar field at its type default, for example 0 for ParentSaleQuoteId and
		/// null for the nullable ids and amounts.
		/// </summary>
		public PFSaleQuoteLine()
		{
			// A default EntityRef has no loaded or assigned value. Until one of these is set, the
			// matching id property can be changed freely.
			this._SaleQuote = default(global::System.Data.Linq.EntityRef<PFSaleQuote>);
			this._Account = default(global::System.Data.Linq.EntityRef<PFAccount>);
			this._Job = default(global::System.Data.Linq.EntityRef<PFJob>);
			this._TaxTransaction = default(global::System.Data.Linq.EntityRef<PFTaxTransaction>);
			this._Item = default(global::System.Data.Linq.EntityRef<PFItem>);
			this._Activity = default(global::System.Data.Linq.EntityRef<PFActivity>);
			// Called last, so a hook body sees the association references already reset.
			OnCreated();
		}
		
		/// <summary>
		/// An identity primary key generated by the database. AutoSync.OnInsert copies the new
		/// value back into this property after an insert.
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
				// Assigning the current value again raises no events and calls no hooks, so the
				// object is not marked as changed.
				if ((this._RecordID != value))
				{
					// The same order holds in every scalar setter: the Changing hook, then
					// PropertyChanging, the write, PropertyChanged, and the Changed hook last,
					// after the field already holds the new value.
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this column as the row version. Every other column uses
		/// UpdateCheck.Never, so concurrency conflicts are detected through this value alone.
		/// AutoSync.Always refreshes it after each insert and update.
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
				// Binary is a reference type, so this comparison depends on how Binary defines
				// inequality rather than on reference identity alone.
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
		
		/// <summary>
		/// A plain int with no range check here, so any int value is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		/// The NVarChar(255) length is not checked in this setter. A longer string is stored in the
		/// object as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				// String inequality compares by value, so assigning an equal string held in a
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		/// The seven decimal setters share this pattern. A null value skips the check and is stored
		/// as null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					this.OnAmountChanging(value);
					if(value != null)
					{
						try
						{
							// The converted result is discarded and the stored value is the one
							// passed in. The call only tests whether the value fits precision 19,
							// scale 6, which allows 19 - 6 = 13 digits before the decimal point.
							// For example, 1234567890123.5 fits, while 12345678901234 has 14
							// integer digits and makes the conversion throw.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale( new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
							
						}
						catch (global::System.Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ADO_BAD_DECIMAL_PRECISION_SCALE, e);
						} 
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if ((this._AmountForeign != value))
				{
					this.OnAmountForeignChanging(value);
					if(value != null)
					{
						try
						{
							// Same fit test as Amount: at most 13 integer digits.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale( new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
							
						}
						catch (global::System.Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ADO_BAD_DECIMAL_PRECISION_SCALE, e);
						} 
					}
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
					this.OnAmountForeignChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to a SQL DateTime column, whose range is narrower than System.DateTime's.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<System.DateTime> Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					this.OnDateChanging(value);
					if(value != null)
					{
						// The bounds come from SqlDateTime.MinValue and MaxValue converted to
						// DateTime. For example, default(DateTime), year 1, is below the lower
						// bound, so assigning it as a non-null value throws here. Null is stored
						// without a check.
						if( value.Value < (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue )
						{
							// Unlike the decimal setters, this passes a message and the rejected
							// value instead of an inner exception. No field is written and no
							// events are raised.
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ADO_BAD_DECIMAL_PRECISION_SCALE, "Invalid Date", value);
						} 
					}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
					this.OnDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if ((this._UnitCount != value))
				{
					this.OnUnitCountChanging(value);
					if(value != null)
					{
						try
						{
							// Same 19,6 fit test, so a unit count may carry up to six decimal
							// places of scale in the column.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale( new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
							
						}
						catch (global::System.Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ADO_BAD_DECIMAL_PRECISION_SCALE, e);
						} 
					}
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
					this.OnUnitCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> UnitAmount
		{
			get
			{
				return this._UnitAmount;
			}
			set
			{
				if ((this._UnitAmount != value))
				{
					this.OnUnitAmountChanging(value);
					if(value != null)
					{
						try
						{
							// Same 19,6 fit test as the other decimal setters.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale( new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
							
						}
						catch (global::System.Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ADO_BAD_DECIMAL_PRECISION_SCALE, e);
						} 
					}
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
					this.OnUnitAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> UnitAmountForeign
		{
			get
			{
				return this._UnitAmountForeign;
			}
			set
			{
				if ((this._UnitAmountForeign != value))
				{
					this.OnUnitAmountForeignChanging(value);
					if(value != null)
					{
						try
						{
							// Same 19,6 fit test as the other decimal setters.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale( new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
							
						}
						catch (global::System.Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ADO_BAD_DECIMAL_PRECISION_SCALE, e);
						} 
					}
					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
					this.OnUnitAmountForeignChanged();
				}
			}
		}
		
		/// <summary>
		/// The column type gives no percent range, and the setter checks only the 19,6 fit, so
		/// values below 0 or above 100 are accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Decimal(19,6)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> PercentDiscount
		{
			get
			{
				return this._PercentDiscount;
			}
			set
			{
				if ((this._PercentDiscount != value))
				{
					this.OnPercentDiscountChanging(value);
					if(value != null)
					{
						try
						{
							// Same 19,6 fit test as the other decimal setters.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale( new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
							
						}
						catch (global::System.Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ADO_BAD_DECIMAL_PRECISION_SCALE, e);
						} 
					}
					this.SendPropertyChanging();
					this._PercentDiscount = value;
					this.SendPropertyChanged("PercentDiscount");
					this.OnPercentDiscountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> UnitAmountInclusive
		{
			get
			{
				return this._UnitAmountInclusive;
			}
			set
			{
				if ((this._UnitAmountInclusive != value))
				{
					this.OnUnitAmountInclusiveChanging(value);
					if(value != null)
					{
						try
						{
							// Same 19,6 fit test as the other decimal setters.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale( new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
							
						}
						catch (global::System.Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ADO_BAD_DECIMAL_PRECISION_SCALE, e);
						} 
					}
					this.SendPropertyChanging();
					this._UnitAmountInclusive = value;
					this.SendPropertyChanged("UnitAmountInclusive");
					this.OnUnitAmountInclusiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<decimal> UnitAmountInclusiveForeign
		{
			get
			{
				return this._UnitAmountInclusiveForeign;
			}
			set
			{
				if ((this._UnitAmountInclusiveForeign != value))
				{
					this.OnUnitAmountInclusiveForeignChanging(value);
					if(value != null)
					{
						try
						{
							// Same 19,6 fit test as the other decimal setters.
							global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale( new global::System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
							
						}
						catch (global::System.Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ADO_BAD_DECIMAL_PRECISION_SCALE, e);
						} 
					}
					this.SendPropertyChanging();
					this._UnitAmountInclusiveForeign = value;
					this.SendPropertyChanged("UnitAmountInclusiveForeign");
					this.OnUnitAmountInclusiveForeignChanged();
				}
			}
		}
		
		/// <summary>
		/// The key half of the FK_SaleQuoteLine_SaleQuote association declared on the SaleQuote
		/// property below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentSaleQuoteId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int ParentSaleQuoteId
		{
			get
			{
				return this._ParentSaleQuoteId;
			}
			set
			{
				if ((this._ParentSaleQuoteId != value))
				{
					// Once the SaleQuote reference has been loaded or assigned, the key may no
					// longer be changed directly, because it would then disagree with the entity.
					// Change the SaleQuote property instead, which writes the key itself. The
					// guard is reached only when the value actually differs.
					if (this._SaleQuote.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnParentSaleQuoteIdChanging(value);
					this.SendPropertyChanging();
					this._ParentSaleQuoteId = value;
					this.SendPropertyChanged("ParentSaleQuoteId");
					this.OnParentSaleQuoteIdChanged();
				}
			}
		}
		
		/// <summary>
		/// The AccountId, JobId, TaxTransactionId, ItemId and ActivityId setters all follow the
		/// ParentSaleQuoteId pattern. They differ only in that their keys are nullable, so null
		/// means no related row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					// Throws once Account is loaded or assigned. Set Account instead, or set this
					// id before Account is touched.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAccountIdChanging(value);
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
					this.OnAccountIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					// Throws once Job is loaded or assigned. Change the Job property instead.
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnJobIdChanging(value);
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
					this.OnJobIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTransactionId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> TaxTransactionId
		{
			get
			{
				return this._TaxTransactionId;
			}
			set
			{
				if ((this._TaxTransactionId != value))
				{
					// Throws once TaxTransaction is loaded or assigned. Change the TaxTransaction
					// property instead.
					if (this._TaxTransaction.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTaxTransactionIdChanging(value);
					this.SendPropertyChanging();
					this._TaxTransactionId = value;
					this.SendPropertyChanged("TaxTransactionId");
					this.OnTaxTransactionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if ((this._ItemId != value))
				{
					// Throws once Item is loaded or assigned. Change the Item property instead.
					if (this._Item.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnItemIdChanging(value);
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
					this.OnItemIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityId", DbType="Int", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<int> ActivityId
		{
			get
			{
				return this._ActivityId;
			}
			set
			{
				if ((this._ActivityId != value))
				{
					// Throws once Activity is loaded or assigned. Change the Activity property
					// instead.
					if (this._Activity.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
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
		/// Links ParentSaleQuoteId on this line to RecordID on PFSaleQuote. This side holds the
		/// foreign key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_SaleQuote", Storage="_SaleQuote", ThisKey="ParentSaleQuoteId", OtherKey="RecordID", IsForeignKey=true)]
		public PFSaleQuote SaleQuote
		{
			get
			{
				// Reading Entity may make LINQ to SQL load the quote on demand.
				return this._SaleQuote.Entity;
			}
			set
			{
				PFSaleQuote previousValue = this._SaleQuote.Entity;
				// The second test lets the first assignment go through even when it equals the
				// current Entity. For example, assigning null to a never-loaded reference still
				// marks it as assigned and resets the key to 0.
				if (((previousValue != value) 
							|| (this._SaleQuote.HasLoadedOrAssignedValue == false)))
				{
					// PropertyChanging fires once here, before either side of the link is touched.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the line is removed from the old quote's
						// collection, so while that removal runs, this line no longer points at
						// the old quote.
						this._SaleQuote.Entity = null;
						previousValue.SaleQuoteLine.Remove(this);
					}
					this._SaleQuote.Entity = value;
					if ((value != null))
					{
						// Adding to the new quote's SaleQuoteLine collection keeps both sides of
						// the relation in step, so the quote lists this line and the line points
						// at the quote.
						value.SaleQuoteLine.Add(this);
						// The key is written to the field directly, bypassing the
						// ParentSaleQuoteId setter. That avoids its guard exception and raises no
						// event for the key. The quote's RecordID is copied as it stands at this
						// moment.
						this._ParentSaleQuoteId = value.RecordID;
					}
					else
					{
						// Detaching resets the non-nullable key to 0, not to null.
						this._ParentSaleQuoteId = default(int);
					}
					this.SendPropertyChanged("SaleQuote");
				}
			}
		}
		
		/// <summary>
		/// Links AccountId to PFAccount.RecordID. The collection on the account side is also named
		/// SaleQuoteLine.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				// As with SaleQuote, a first assignment runs even when it matches the current
				// reference.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						// Detaches from the old account's collection after the reference is
						// cleared.
						previousValue.SaleQuoteLine.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLine.Add(this);
						// Copies the key straight into the field, so no AccountId event or hook
						// fires, only the Account change below.
						this._AccountId = value.RecordID;
					}
					else
					{
						// Detaching an account leaves AccountId null.
						this._AccountId = default(global::System.Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Links JobId to PFJob.RecordID, following the same detach-then-attach sequence as
		/// SaleQuote.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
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
						// Removes this line from the previous job's SaleQuoteLine collection after
						// clearing the reference.
						previousValue.SaleQuoteLine.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLine.Add(this);
						// Writes the key directly, skipping the JobId setter's guard and events.
						this._JobId = value.RecordID;
					}
					else
					{
						// Detaching a job leaves JobId null.
						this._JobId = default(global::System.Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		/// <summary>
		/// Links TaxTransactionId to PFTaxTransaction.RecordID, with the same sequence as the other
		/// associations.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_TaxTransaction", Storage="_TaxTransaction", ThisKey="TaxTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxTransaction TaxTransaction
		{
			get
			{
				return this._TaxTransaction.Entity;
			}
			set
			{
				PFTaxTransaction previousValue = this._TaxTransaction.Entity;
				if (((previousValue != value) 
							|| (this._TaxTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxTransaction.Entity = null;
						// Removes this line from the previous tax transaction's SaleQuoteLine
						// collection after clearing the reference.
						previousValue.SaleQuoteLine.Remove(this);
					}
					this._TaxTransaction.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLine.Add(this);
						// Writes the key directly, skipping the TaxTransactionId setter.
						this._TaxTransactionId = value.RecordID;
					}
					else
					{
						// Detaching a tax transaction leaves TaxTransactionId null.
						this._TaxTransactionId = default(global::System.Nullable<int>);
					}
					this.SendPropertyChanged("TaxTransaction");
				}
			}
		}
		
		/// <summary>
		/// Links ItemId to PFItem.RecordID, with the same sequence as the other associations.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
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
						// Removes this line from the previous item's SaleQuoteLine collection
						// after clearing the reference.
						previousValue.SaleQuoteLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLine.Add(this);
						// Writes the key directly, skipping the ItemId setter.
						this._ItemId = value.RecordID;
					}
					else
					{
						// Detaching an item leaves ItemId null.
						this._ItemId = default(global::System.Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		/// <summary>
		/// Links ActivityId to PFActivity.RecordID, with the same sequence as the other
		/// associations.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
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
						// Removes this line from the previous activity's SaleQuoteLine collection
						// after clearing the reference.
						previousValue.SaleQuoteLine.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLine.Add(this);
						// Writes the key directly, skipping the ActivityId setter.
						this._ActivityId = value.RecordID;
					}
					else
					{
						// Detaching an activity leaves ActivityId null.
						this._ActivityId = default(global::System.Nullable<int>);
					}
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		/// <summary>
		/// The delegate fields behind both events are excluded from serialization. A serialized
		/// line carries no subscribers, and it starts with no listeners after deserialization.
		/// </summary>
		[field: global::System.NonSerialized()]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Shared by every setter. It always passes the static empty-name arguments, so it needs no
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event is null, and nothing is raised.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this names the property, so PropertyChanged listeners can
		/// react to a single column or association.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Allocates new arguments on each call, because the name differs from property to
				// property.
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
