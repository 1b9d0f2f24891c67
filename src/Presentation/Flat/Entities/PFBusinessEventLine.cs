/*
 * Maps one row of the BusinessEventLine table to an object that LINQ to SQL can load, track and
 * save: scalar columns, nullable foreign-key ids, references to the related rows and two child
 * collections. Each column setter follows the same path: return early on an unchanged value,
 * validate decimals and the date, raise PropertyChanging, write the backing field, then raise
 * PropertyChanged. Raising PropertyChanging first lets the change tracker see the old state before
 * it is overwritten. Each foreign-key id is paired with an EntityRef, and the id setter refuses a
 * new value once that reference has been loaded or assigned. The reference setter instead moves
 * this line between the related objects' collections and copies their RecordID into the id field.
 * The child collections use attach and detach handlers to set each child's reference back to this
 * line.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Implementing INotifyPropertyChanging lets LINQ to SQL copy an entity's original values only
	/// when it is about to change, instead of keeping a copy of every entity it loads. Serializable
	/// allows an instance to be binary serialized, with the two event fields excluded further down.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BusinessEventLine")]
	[Serializable]
	public class PFBusinessEventLine : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		/// <summary>
		/// One shared instance with an empty property name is passed for every PropertyChanging
		/// notification, so raising that event allocates nothing. Receivers learn only that this
		/// object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Database identity key. A line built in code holds 0 here until an insert reads the
		/// generated value back.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row version that the database replaces on every write to the row, used to notice that
		/// someone else changed the row after it was read.
		/// </summary>
		private Binary _ChangeCtr;
		
		private int _Type;
		
		/// <summary>
		/// Each nullable decimal below maps to a Decimal(19,6) column, which allows at most 13
		/// digits before the point and 6 after. Its setter checks the fit before storing.
		/// </summary>
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _AmountForeign;
		
		private string _Description;
		
		private System.Nullable<System.DateTime> _Date;
		
		private int _LineNumber;
		
		private System.Nullable<decimal> _UnitCount;
		
		private System.Nullable<decimal> _UnitAmount;
		
		private System.Nullable<decimal> _UnitAmountForeign;
		
		/// <summary>
		/// IsReimbursed is NOT NULL and so a plain bool, while IsCredit is a nullable Bit in which
		/// null stays distinct from false.
		/// </summary>
		private bool _IsReimbursed;
		
		private System.Nullable<bool> _IsCredit;
		
		private System.Nullable<decimal> _GainLossAmount;
		
		private System.Nullable<decimal> _UnitAmountInclusive;
		
		private System.Nullable<decimal> _UnitAmountInclusiveForeign;
		
		private System.Nullable<decimal> _PercentDiscount;
		
		/// <summary>
		/// Foreign-key ids, each paired with one EntityRef field further down. The reference
		/// setters write null here when the reference is cleared.
		/// </summary>
		private System.Nullable<int> _AccountId;
		
		private System.Nullable<int> _JobId;
		
		private System.Nullable<int> _TaxTransactionId;
		
		/// <summary>
		/// Holds the key of the row exposed through the BusinessEvent property; no property carries
		/// this field's own name.
		/// </summary>
		private System.Nullable<int> _ParentBusinessEventId;
		
		private System.Nullable<int> _ItemId;
		
		private System.Nullable<int> _LocationId;
		
		private System.Nullable<int> _GainLossAccountId;
		
		private System.Nullable<int> _PayrollCategoryId;

        private System.Nullable<int> _SaleEventId;

        private System.Nullable<int> _SuperannuationFundId;

        private System.Nullable<int> _EmployeePaymentEventId;

        private System.Nullable<int> _EmployeePaymentEventLineId;

        /// <summary>
        /// Holds the key behind the PurchaseOrderLine property, so the id and the reference have
        /// different names.
        /// </summary>
        private System.Nullable<int> _PurchaseOrderItemLineId;

        private System.Nullable<int> _PurchaseEventId;

        private System.Nullable<int> _OriginalEventId;

        private System.Nullable<int> _PurchaseOrderId;

        private System.Nullable<int> _SaleOrderId;

        private System.Nullable<int> _ActivityId;

        /// <summary>
        /// References to the related rows, loaded on demand or assigned in code. Once
        /// HasLoadedOrAssignedValue turns true on one of them, the matching id property rejects any
        /// different value.
        /// </summary>
        private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFJob> _Job;
		
		private EntityRef<PFTaxTransaction> _TaxTransaction;
		
		private EntityRef<PFBusinessEvent> _BusinessEvent;
		
		private EntityRef<PFItem> _Item;
		
		private EntityRef<PFLocation> _Location;
		
		/// <summary>
		/// A second PFAccount reference, kept apart from Account. Its setter registers the line in
		/// the account's PayBillEventLine collection rather than BusinessEventLine.
		/// </summary>
		private EntityRef<PFAccount> _GainLossAccount;
		
		private EntityRef<PFPayrollCategory> _PayrollCategory;

        /// <summary>
        /// SaleEvent, EmployeePaymentEvent, PurchaseEvent and OriginalEvent all point at
        /// PFBusinessEvent, as BusinessEvent does. Each uses its own collection on the event, so
        /// one event can list this line in several collections at once.
        /// </summary>
        private EntityRef<PFBusinessEvent> _SaleEvent;

        private EntityRef<PFSuperannuationFund> _SuperannuationFund;

        private EntityRef<PFBusinessEvent> _EmployeePaymentEvent;

        private EntityRef<PFEmployeePaymentEventLine> _EmployeePaymentEventLine;

        private EntityRef<PFPurchaseOrderLine> _PurchaseOrderLine;

        private EntityRef<PFBusinessEvent> _PurchaseEvent;

        private EntityRef<PFBusinessEvent> _OriginalEvent;

        private EntityRef<PFPurchaseOrder> _PurchaseOrder;

        private EntityRef<PFSaleOrder> _SaleOrder;

        private EntityRef<PFActivity> _Activity;

        /// <summary>
        /// Child rows whose own foreign key holds this line's RecordID; no key for them is stored
        /// on this side.
        /// </summary>
        private EntitySet<PFSuperPortalEventLineInfo> _SuperPortalEventLineInfo;

        private EntitySet<PFPayLiabilityDetails> _PayLiabilityDetails;
		
		/// <summary>
		/// Leaves every EntityRef unloaded and unassigned, so each id property can be set freely
		/// until its reference is read through a DataContext or assigned.
		/// </summary>
		public PFBusinessEventLine()
		{
			this._Account = default(EntityRef<PFAccount>);
			this._Job = default(EntityRef<PFJob>);
			this._TaxTransaction = default(EntityRef<PFTaxTransaction>);
			this._BusinessEvent = default(EntityRef<PFBusinessEvent>);
			this._Item = default(EntityRef<PFItem>);
			this._Location = default(EntityRef<PFLocation>);
			this._GainLossAccount = default(EntityRef<PFAccount>);
			this._PayrollCategory = default(EntityRef<PFPayrollCategory>);
            this._SaleEvent = default(EntityRef<PFBusinessEvent>);
            this._SuperannuationFund = default(EntityRef<PFSuperannuationFund>);
            this._EmployeePaymentEvent = default(EntityRef<PFBusinessEvent>);
            this._EmployeePaymentEventLine = default(EntityRef<PFEmployeePaymentEventLine>);
            this._PurchaseOrderLine = default(EntityRef<PFPurchaseOrderLine>);
            this._PurchaseEvent = default(EntityRef<PFBusinessEvent>);
            this._OriginalEvent = default(EntityRef<PFBusinessEvent>);
            this._PurchaseOrder = default(EntityRef<PFPurchaseOrder>);
            this._SaleOrder = default(EntityRef<PFSaleOrder>);
            this._Activity = default(EntityRef<PFActivity>);
            // Each EntitySet receives attach and detach callbacks, which the set invokes as a
            // child is added or removed, so the child's reference back to this line follows the
            // collection.
            this._SuperPortalEventLineInfo = new EntitySet<PFSuperPortalEventLineInfo>(new Action<PFSuperPortalEventLineInfo>(this.attach_SuperPortalEventLineInfo), new Action<PFSuperPortalEventLineInfo>(this.detach_SuperPortalEventLineInfo));
            this._PayLiabilityDetails = new EntitySet<PFPayLiabilityDetails>(new Action<PFPayLiabilityDetails>(this.attach_PayLiabilityDetails), new Action<PFPayLiabilityDetails>(this.detach_PayLiabilityDetails));
		}
		
		/// <summary>
		/// Identity primary key produced by the database. AutoSync.OnInsert copies the produced
		/// value into this property after the insert is submitted. UpdateCheck.Never, here and on
		/// every other column, keeps these values out of the concurrency check, which then rests on
		/// ChangeCtr.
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
				// An equal value returns early, so assigning the current value raises no events.
				// Every column setter in this class opens with the same guard.
				if ((this._RecordID != value))
				{
					// PropertyChanging must come before the field write, because the change
					// tracker takes its copy of the original values in response. Writing first
					// would make that copy hold the new value.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// A rowversion column marked IsVersion. LINQ to SQL includes its value in the WHERE clause
		/// of updates and deletes, so if another writer changed the row since it was read,
		/// SubmitChanges reports a conflict. AutoSync.Always reads the new value back after each
		/// insert and update.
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
		/// NOT NULL integer with no range check, so a line whose Type is never set is saved with 0.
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
                    // Null skips the check and is always accepted, as the column is nullable.
                    if (value != null) 
                    {
                        // ConvertToPrecScale throws when the value needs more than 19 digits once
                        // scaled to 6 places. For example, 12345678901234 (14 integer digits)
                        // fails, while 1234567890123.5 passes. The converted result is discarded,
                        // so the field keeps the value exactly as the caller passed it, with its
                        // own scale.
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value),19,6);
                        }
                        catch (Exception ex)
                        {
                            // Any failure of the check is rethrown as the data exception with
                            // ExceptionCodes.Unknown, carrying the original exception. This
                            // happens before SendPropertyChanging, so the field keeps its old
                            // value and no listener is notified.
                            throw new HuxleyDataException(ExceptionCodes.Unknown, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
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
                    // Same Decimal(19,6) fit check as Amount, with the same wrapping of failures.
                    if (value != null) 
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value),19,6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Unknown, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		/// <summary>
		/// The setter stores any string, null included, and applies no length check of its own; the
		/// column type is NVarChar(255).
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
                    // Null clears the date and skips the range test.
                    if (value != null)
                    {
                        // SQL Server's datetime covers a narrower range than DateTime, so values
                        // outside SqlDateTime.MinValue to MaxValue are rejected here rather than
                        // at save time. default(DateTime), which equals DateTime.MinValue, is one
                        // value that fails this test.
                        if (value < (DateTime)SqlDateTime.MinValue || (DateTime)value > (DateTime)SqlDateTime.MaxValue)
                            throw new HuxleyDataException(ExceptionCodes.Unknown, "Invalid Date", value);
                    }
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		/// <summary>
		/// Plain NOT NULL int with no range or uniqueness check in the setter; a new line starts at
		/// 0.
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
                    // UnitCount takes the same 13-integer-digit, 6-decimal limit as the amounts,
                    // and null passes unchecked.
                    if(value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value),19,6);
                        }
                        catch(Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Unknown, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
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
                    // Same fit check. A value with more than 6 decimals, such as 1.1234567, is
                    // stored as passed rather than rounded, because the checked result is not
                    // kept.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Unknown, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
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
                    // Same fit check as UnitAmount.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Unknown, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsReimbursed", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsReimbursed
		{
			get
			{
				return this._IsReimbursed;
			}
			set
			{
				// No validation is needed for a bool; only the unchanged-value guard applies.
				if ((this._IsReimbursed != value))
				{
					this.SendPropertyChanging();
					this._IsReimbursed = value;
					this.SendPropertyChanged("IsReimbursed");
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
				// Three states: true, false and null. The != guard compares them as nullable
				// values, so changing null to false still counts as a change.
				if ((this._IsCredit != value))
				{
					this.SendPropertyChanging();
					this._IsCredit = value;
					this.SendPropertyChanged("IsCredit");
				}
			}
		}				
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GainLossAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<decimal> GainLossAmount
		{
			get
			{
				return this._GainLossAmount;
			}
			set
			{
				if ((this._GainLossAmount != value))
				{
                    // Same fit check. A negative value fits under the same 13-digit limit, because
                    // precision counts digits and not the sign.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value),19,6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Unknown, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._GainLossAmount = value;
					this.SendPropertyChanged("GainLossAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitAmountInclusive
		{
			get
			{
				return this._UnitAmountInclusive;
			}
			set
			{
				if ((this._UnitAmountInclusive != value))
				{
                    // Same fit check as the other decimal columns.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value),19,6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Unknown, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmountInclusive = value;
					this.SendPropertyChanged("UnitAmountInclusive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitAmountInclusiveForeign
		{
			get
			{
				return this._UnitAmountInclusiveForeign;
			}
			set
			{
				if ((this._UnitAmountInclusiveForeign != value))
				{
                    // Same fit check as UnitAmountInclusive.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value),19,6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Unknown, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmountInclusiveForeign = value;
					this.SendPropertyChanged("UnitAmountInclusiveForeign");
				}
			}
		}
		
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
                    // Only the Decimal(19,6) fit is tested; nothing here limits the value to 0
                    // through 100, so 150 is accepted.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((Decimal)value),19,6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.Unknown, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._PercentDiscount = value;
					this.SendPropertyChanged("PercentDiscount");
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
					// Once Account has been loaded or assigned, only the Account property may
					// change this key, and it updates both together. Here, a different id throws
					// ForeignKeyReferenceAlreadyHasValueException. For example, on a fresh line
					// AccountId = 5 succeeds; after line.Account = a, setting AccountId = 6
					// throws, while setting it to a.RecordID does nothing.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Only the key changes; the Account reference stays unloaded, so it reflects
					// the new key when it is next loaded.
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
					// Same rule as AccountId, guarded by the Job reference.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTransactionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxTransactionId
		{
			get
			{
				return this._TaxTransactionId;
			}
			set
			{
				if ((this._TaxTransactionId != value))
				{
					// Guarded by TaxTransaction, whose setter is the only way to change this key
					// after the reference is loaded or assigned.
					if (this._TaxTransaction.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxTransactionId = value;
					this.SendPropertyChanged("TaxTransactionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentBusinessEventId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ParentBusinessEventId
		{
			get
			{
				return this._ParentBusinessEventId;
			}
			set
			{
				if ((this._ParentBusinessEventId != value))
				{
					// Guarded by the BusinessEvent reference rather than one named after this key,
					// so after BusinessEvent is read or set, move the line to another event
					// through that property.
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentBusinessEventId = value;
					this.SendPropertyChanged("ParentBusinessEventId");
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
					// Same lock as the other keys, tied to the Item reference.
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
					// Same lock, tied to the Location reference.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GainLossAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> GainLossAccountId
		{
			get
			{
				return this._GainLossAccountId;
			}
			set
			{
				if ((this._GainLossAccountId != value))
				{
					// Guarded by GainLossAccount, not Account, so the two account keys lock
					// independently of each other.
					if (this._GainLossAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._GainLossAccountId = value;
					this.SendPropertyChanged("GainLossAccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					// Same lock, tied to the PayrollCategory reference.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleEventId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> SaleEventId
		{
			get
			{
				return this._SaleEventId;
			}
			set
			{
				if ((this._SaleEventId != value))
				{
					// Tied to SaleEvent, which is separate from the BusinessEvent reference even
					// though both point at PFBusinessEvent.
					if (this._SaleEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SaleEventId = value;
					this.SendPropertyChanged("SaleEventId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperannuationFundId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> SuperannuationFundId
        {
            get
            {
                return this._SuperannuationFundId;
            }
            set
            {
                if ((this._SuperannuationFundId != value))
                {
                    // Same lock, tied to the SuperannuationFund reference.
                    if (this._SuperannuationFund.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SuperannuationFundId = value;
                    this.SendPropertyChanged("SuperannuationFundId");
                }
            }
        }
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> EmployeePaymentEventId
		{
			get
			{
				return this._EmployeePaymentEventId;
			}
			set
			{
				if ((this._EmployeePaymentEventId != value))
				{
					// Tied to EmployeePaymentEvent, another PFBusinessEvent reference with its own
					// lock.
					if (this._EmployeePaymentEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentEventId = value;
					this.SendPropertyChanged("EmployeePaymentEventId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventLineId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> EmployeePaymentEventLineId
		{
			get
			{
				return this._EmployeePaymentEventLineId;
			}
			set
			{
				if ((this._EmployeePaymentEventLineId != value))
				{
					// Same lock, tied to the EmployeePaymentEventLine reference.
					if (this._EmployeePaymentEventLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentEventLineId = value;
					this.SendPropertyChanged("EmployeePaymentEventLineId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseOrderItemLineId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> PurchaseOrderItemLineId
		{
			get
			{
				return this._PurchaseOrderItemLineId;
			}
			set
			{
				if ((this._PurchaseOrderItemLineId != value))
				{
					// Guarded by PurchaseOrderLine, the reference whose setter writes this key.
					if (this._PurchaseOrderLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PurchaseOrderItemLineId = value;
					this.SendPropertyChanged("PurchaseOrderItemLineId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseEventId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> PurchaseEventId
		{
			get
			{
				return this._PurchaseEventId;
			}
			set
			{
				if ((this._PurchaseEventId != value))
				{
					// Same lock, tied to PurchaseEvent.
					if (this._PurchaseEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PurchaseEventId = value;
					this.SendPropertyChanged("PurchaseEventId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginalEventId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> OriginalEventId
		{
			get
			{
				return this._OriginalEventId;
			}
			set
			{
				if ((this._OriginalEventId != value))
				{
					// Same lock, tied to OriginalEvent.
					if (this._OriginalEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OriginalEventId = value;
					this.SendPropertyChanged("OriginalEventId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseOrderId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> PurchaseOrderId
		{
			get
			{
				return this._PurchaseOrderId;
			}
			set
			{
				if ((this._PurchaseOrderId != value))
				{
					// Same lock, tied to PurchaseOrder.
					if (this._PurchaseOrder.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PurchaseOrderId = value;
					this.SendPropertyChanged("PurchaseOrderId");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleOrderId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> SaleOrderId
		{
			get
			{
				return this._SaleOrderId;
			}
			set
			{
				if ((this._SaleOrderId != value))
				{
					// Same lock, tied to SaleOrder.
					if (this._SaleOrder.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SaleOrderId = value;
					this.SendPropertyChanged("SaleOrderId");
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
					// Same lock, tied to Activity.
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
		
        /// <summary>
        /// Association from AccountId to PFAccount.RecordID. IsForeignKey marks this side as the
        /// one that holds the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
        public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				// The body also runs when the value is unchanged but the reference was never
				// loaded or assigned. For example, a fresh line with AccountId 5 that is given
				// Account = null ends with AccountId null and a locked AccountId property.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					// Raised once for the whole move, before either side or the key changes.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the line leaves the old account's
						// collection. If that removal calls back into this setter with null,
						// previousValue is already null, so the call changes nothing.
						this._Account.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					// Entity is set before the line joins the new account's collection, so a
					// callback that assigns the same account finds previousValue equal and
					// returns.
					this._Account.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						// The key is copied straight into the field, which skips AccountId's lock
						// and raises no AccountId change event. For an account not yet inserted,
						// RecordID is still 0 at this point.
						this._AccountId = value.RecordID;
					}
					else
					{
						// Clearing the reference also clears the key, so the row saves with a null
						// AccountId.
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
        /// <summary>
        /// Same pattern as Account, using PFJob's BusinessEventLine collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLine.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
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
        /// Same pattern, using PFTaxTransaction's BusinessEventLine collection and writing
        /// TaxTransactionId.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_TaxTransaction", Storage="_TaxTransaction", ThisKey="TaxTransactionId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLine.Remove(this);
					}
					this._TaxTransaction.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						this._TaxTransactionId = value.RecordID;
					}
					else
					{
						this._TaxTransactionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxTransaction");
				}
			}
		}
		
        /// <summary>
        /// Parent event, keyed by ParentBusinessEventId. Moving a line to another event removes it
        /// from the old event's BusinessEventLine collection and adds it to the new event's.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PFBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._BusinessEvent.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEvent.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						this._ParentBusinessEventId = value.RecordID;
					}
					else
					{
						this._ParentBusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
        /// <summary>
        /// Same pattern, using PFItem's BusinessEventLine collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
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
        /// Same pattern, using PFLocation's BusinessEventLine collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLine.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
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
		
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_GainLossAccount", Storage="_GainLossAccount", ThisKey="GainLossAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount GainLossAccount
		{
			get
			{
				return this._GainLossAccount.Entity;
			}
			set
			{
				PFAccount previousValue = this._GainLossAccount.Entity;
				if (((previousValue != value) 
							|| (this._GainLossAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GainLossAccount.Entity = null;
						// The old account is reached through PayBillEventLine, not
						// BusinessEventLine. One PFAccount that is both Account and
						// GainLossAccount of a line lists the line in both collections.
						previousValue.PayBillEventLine.Remove(this);
					}
					this._GainLossAccount.Entity = value;
					if ((value != null))
					{
						value.PayBillEventLine.Add(this);
						this._GainLossAccountId = value.RecordID;
					}
					else
					{
						this._GainLossAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("GainLossAccount");
				}
			}
		}
		
        /// <summary>
        /// Same pattern, using PFPayrollCategory's BusinessEventLine collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
        public PFPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_SaleEvent", Storage="_SaleEvent", ThisKey="SaleEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PFBusinessEvent SaleEvent
		{
			get
			{
				return this._SaleEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._SaleEvent.Entity;
				if (((previousValue != value) 
							|| (this._SaleEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SaleEvent.Entity = null;
						// Uses BusinessEventLine_SaleEvent on the event, so a line's sale event
						// and parent event are tracked in separate collections even when they are
						// the same event.
						previousValue.BusinessEventLine_SaleEvent.Remove(this);
					}
					this._SaleEvent.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine_SaleEvent.Add(this);
						this._SaleEventId = value.RecordID;
					}
					else
					{
						this._SaleEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SaleEvent");
				}
			}
		}
		
        /// <summary>
        /// Same pattern, using PFSuperannuationFund's BusinessEventLine collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_SuperannuationFund", Storage="_SuperannuationFund", ThisKey="SuperannuationFundId", OtherKey="RecordID", IsForeignKey=true)]
        public PFSuperannuationFund SuperannuationFund
        {
            get
            {
                return this._SuperannuationFund.Entity;
            }
            set
            {
                PFSuperannuationFund previousValue = this._SuperannuationFund.Entity;
                if (((previousValue != value) 
                            || (this._SuperannuationFund.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SuperannuationFund.Entity = null;
                        previousValue.BusinessEventLine.Remove(this);
                    }
                    this._SuperannuationFund.Entity = value;
                    if ((value != null))
                    {
                        value.BusinessEventLine.Add(this);
                        this._SuperannuationFundId = value.RecordID;
                    }
                    else
                    {
                        this._SuperannuationFundId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("SuperannuationFund");
                }
            }
        }
		
        /// <summary>
        /// Keyed by EmployeePaymentEventId, but named FK_BusinessEventLine_BusinessEvent1 and
        /// listed on the event under BusinessEventLine_BusinessEvent1.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent1", Storage="_EmployeePaymentEvent", ThisKey="EmployeePaymentEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PFBusinessEvent EmployeePaymentEvent
		{
			get
			{
				return this._EmployeePaymentEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._EmployeePaymentEvent.Entity;
				if (((previousValue != value) 
							|| (this._EmployeePaymentEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePaymentEvent.Entity = null;
						previousValue.BusinessEventLine_BusinessEvent1.Remove(this);
					}
					this._EmployeePaymentEvent.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine_BusinessEvent1.Add(this);
						this._EmployeePaymentEventId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("EmployeePaymentEvent");
				}
			}
		}
		
        /// <summary>
        /// References another line-type entity, whose own BusinessEventLine collection gathers the
        /// lines that point at it.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_EmployeePaymentEventLine", Storage="_EmployeePaymentEventLine", ThisKey="EmployeePaymentEventLineId", OtherKey="RecordID", IsForeignKey=true)]
        public PFEmployeePaymentEventLine EmployeePaymentEventLine
		{
			get
			{
				return this._EmployeePaymentEventLine.Entity;
			}
			set
			{
				PFEmployeePaymentEventLine previousValue = this._EmployeePaymentEventLine.Entity;
				if (((previousValue != value) 
							|| (this._EmployeePaymentEventLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePaymentEventLine.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._EmployeePaymentEventLine.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						this._EmployeePaymentEventLineId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentEventLineId = default(Nullable<int>);
					}
					this.SendPropertyChanged("EmployeePaymentEventLine");
				}
			}
		}
		
        /// <summary>
        /// Keyed by PurchaseOrderItemLineId, so setting this property writes that field, not one
        /// named after the property.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PurchaseOrderLine", Storage="_PurchaseOrderLine", ThisKey="PurchaseOrderItemLineId", OtherKey="RecordID", IsForeignKey=true)]
        public PFPurchaseOrderLine PurchaseOrderLine
		{
			get
			{
				return this._PurchaseOrderLine.Entity;
			}
			set
			{
				PFPurchaseOrderLine previousValue = this._PurchaseOrderLine.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseOrderLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseOrderLine.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._PurchaseOrderLine.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						this._PurchaseOrderItemLineId = value.RecordID;
					}
					else
					{
						this._PurchaseOrderItemLineId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseOrderLine");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PurchaseEvent", Storage="_PurchaseEvent", ThisKey="PurchaseEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PFBusinessEvent PurchaseEvent
		{
			get
			{
				return this._PurchaseEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._PurchaseEvent.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseEvent.Entity = null;
						// Uses BusinessEventLine_PurchaseEvent on the event, which is kept apart
						// from its other line collections.
						previousValue.BusinessEventLine_PurchaseEvent.Remove(this);
					}
					this._PurchaseEvent.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine_PurchaseEvent.Add(this);
						this._PurchaseEventId = value.RecordID;
					}
					else
					{
						this._PurchaseEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseEvent");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_OriginalEvent", ThisKey="OriginalEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PFBusinessEvent OriginalEvent
		{
			get
			{
				return this._OriginalEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._OriginalEvent.Entity;
				if (((previousValue != value) 
							|| (this._OriginalEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OriginalEvent.Entity = null;
						// Uses BusinessEventLine_BusinessEventOriginal on the event, matching the
						// association's name rather than the property's.
						previousValue.BusinessEventLine_BusinessEventOriginal.Remove(this);
					}
					this._OriginalEvent.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine_BusinessEventOriginal.Add(this);
						this._OriginalEventId = value.RecordID;
					}
					else
					{
						this._OriginalEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("OriginalEvent");
				}
			}
		}
		
        /// <summary>
        /// Same pattern, using PFPurchaseOrder's BusinessEventLine collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PurchaseOrder", Storage="_PurchaseOrder", ThisKey="PurchaseOrderId", OtherKey="RecordID", IsForeignKey=true)]
        public PFPurchaseOrder PurchaseOrder
		{
			get
			{
				return this._PurchaseOrder.Entity;
			}
			set
			{
				PFPurchaseOrder previousValue = this._PurchaseOrder.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseOrder.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseOrder.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._PurchaseOrder.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						this._PurchaseOrderId = value.RecordID;
					}
					else
					{
						this._PurchaseOrderId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseOrder");
				}
			}
		}
		
        /// <summary>
        /// Same pattern, using PFSaleOrder's BusinessEventLine collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_SaleOrder", Storage="_SaleOrder", ThisKey="SaleOrderId", OtherKey="RecordID", IsForeignKey=true)]
        public PFSaleOrder SaleOrder
		{
			get
			{
				return this._SaleOrder.Entity;
			}
			set
			{
				PFSaleOrder previousValue = this._SaleOrder.Entity;
				if (((previousValue != value) 
							|| (this._SaleOrder.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SaleOrder.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._SaleOrder.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						this._SaleOrderId = value.RecordID;
					}
					else
					{
						this._SaleOrderId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SaleOrder");
				}
			}
		}
		
        /// <summary>
        /// Same pattern, using PFActivity's BusinessEventLine collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLine.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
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
        /// One-to-many from this line's RecordID to each child's BusinessEventLineId. The NO ACTION
        /// delete rule describes a database constraint without cascade; nothing in this class
        /// removes children when the line is deleted.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventLineInfo_BusinessEventLine", Storage="_SuperPortalEventLineInfo", ThisKey="RecordID", OtherKey="BusinessEventLineId", DeleteRule="NO ACTION")]
        public System.Data.Linq.EntitySet<PFSuperPortalEventLineInfo> SuperPortalEventLineInfo
		{
			get
			{
				return this._SuperPortalEventLineInfo;
			}
			set
			{
				// Assign fills the existing set with the given items rather than swapping the set
				// object, so the handlers wired in the constructor stay in force.
				this._SuperPortalEventLineInfo.Assign(value);
			}
		}
		
        /// <summary>
        /// Children whose ParentBusinessEventLineId holds this line's RecordID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayLiabilityDetails_BusinessEventLine1", Storage="_PayLiabilityDetails", ThisKey="RecordID", OtherKey="ParentBusinessEventLineId", DeleteRule="NO ACTION")]
        public System.Data.Linq.EntitySet<PFPayLiabilityDetails> PayLiabilityDetails
		{
			get
			{
				return this._PayLiabilityDetails;
			}
			set
			{
				// Assign keeps the same set object and its attach and detach handlers, as with
				// SuperPortalEventLineInfo.
				this._PayLiabilityDetails.Assign(value);
			}
		}
		
        /// <summary>
        /// The event field is excluded from serialization, so subscribers are not serialized with
        /// the entity, and a deserialized copy starts with none.
        /// </summary>
        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
        [field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual, so a derived class can add work. Does nothing when no one has subscribed, and
		/// otherwise passes the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, allocates new arguments naming the property. Reference
		/// setters pass the reference's name, not the key's.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Called by the EntitySet when a child is added. It announces a change on this line and
        /// points the child's BusinessEventLine at this line, so the child is attached from its own
        /// side too.
        /// </summary>
        private void attach_SuperPortalEventLineInfo(PFSuperPortalEventLineInfo entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventLine = this;
		}
		
        /// <summary>
        /// Called by the EntitySet on removal. It clears the child's reference back to this line;
        /// nothing here deletes the child.
        /// </summary>
        private void detach_SuperPortalEventLineInfo(PFSuperPortalEventLineInfo entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventLine = null;
		}
		
        /// <summary>
        /// Same attach step as for SuperPortalEventLineInfo, for a pay liability detail joining
        /// PayLiabilityDetails.
        /// </summary>
        private void attach_PayLiabilityDetails(PFPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventLine = this;
		}
		
        /// <summary>
        /// Clears the detail's BusinessEventLine when it leaves PayLiabilityDetails, after
        /// announcing the change on this line.
        /// </summary>
        private void detach_PayLiabilityDetails(PFPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventLine = null;
		}
	}
}
