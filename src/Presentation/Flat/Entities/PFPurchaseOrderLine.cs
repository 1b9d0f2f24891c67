/*
 * Maps one row of the PurchaseOrderLine table to an object that the LINQ to SQL change tracker can
 * follow, with warning 1591 for missing XML comments switched off for the whole file. Each scalar
 * setter raises PropertyChanging before the field is written and PropertyChanged after, and only
 * when the value really differs. The decimal and date setters first check that the value fits its
 * SQL Server column, and throw the API's data exception with code SQLSVR_PRECISION when it does
 * not. Each foreign key id is paired with an EntityRef. The reference setters keep that id and the
 * other entity's PurchaseOrderLine collection in step, while the id setters refuse changes once
 * the reference is loaded or assigned. Child business event lines live in an EntitySet whose
 * attach and detach callbacks set or clear each child's back reference.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.ComponentModel;
	using System;
	using VALNEVIK.Huxley.API;

	/// <summary>
	/// A class which represents the PurchaseOrderLine table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PurchaseOrderLine")]
	[global::System.Serializable]
	public class PFPurchaseOrderLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and passed on each PropertyChanging raise. Its property name is
		/// empty, so a subscriber learns that this object is about to change but not which property
		/// is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key that the database fills in. AutoSync.OnInsert copies it back into
		/// this field after an insert, so it is the type's default of zero until the row has been
		/// saved.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row version column marked IsVersion and synced back on every insert and update. Every
		/// column in this class uses UpdateCheck.Never, so conflict checks on update rely on this
		/// value alone.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _Type;

		private string _Description;

		/// <summary>
		/// Plain nullable id with no EntityRef in this class, so nothing here checks it or keeps it
		/// in step with another object.
		/// </summary>
		private global::System.Nullable<int> _ForeignCurrencyId;
		
		private int _LineNumber;
		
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
		/// Non-nullable foreign key to the parent purchase order. When the PurchaseOrder reference
		/// is cleared it is reset to 0, not to null.
		/// </summary>
		private int _ParentPurchaseOrderId;

		private global::System.Nullable<int> _ActivityId;
		
		private global::System.Nullable<int> _AccountId;
		
		private global::System.Nullable<int> _JobId;
		
		private global::System.Nullable<int> _TaxTransactionId;
		
		private global::System.Nullable<int> _ItemId;
		
		private global::System.Nullable<int> _LocationId;

		/// <summary>
		/// Each EntityRef below holds the loaded or assigned object behind the matching id field.
		/// The reference setters and the id setters both read its HasLoadedOrAssignedValue flag.
		/// </summary>
		private EntityRef<PFPurchaseOrder> _PurchaseOrder;
		
		private EntityRef<PFActivity> _Activity;
		
		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFJob> _Job;
		
		private EntityRef<PFTaxTransaction> _TaxTransaction;
		
		private EntityRef<PFItem> _Item;
		
		private EntityRef<PFLocation> _Location;
		
		/// <summary>
		/// Child business event lines pointing at this line through their PurchaseOrderItemLineId.
		/// The constructor wires in the attach and detach callbacks.
		/// </summary>
		private EntitySet<PFBusinessEventLine> _BusinessEventLine;

		/// <summary>
		/// Initialises an instance of the <see cref="PFPurchaseOrderLine"/> class.
		/// </summary>
		public PFPurchaseOrderLine()
		{
			// A default EntityRef has no entity and HasLoadedOrAssignedValue is false. While it
			// stays that way, the matching id setter accepts new values.
			this._PurchaseOrder = default(EntityRef<PFPurchaseOrder>);
			this._Activity = default(EntityRef<PFActivity>);
			this._Account = default(EntityRef<PFAccount>);
			this._Job = default(EntityRef<PFJob>);
			this._TaxTransaction = default(EntityRef<PFTaxTransaction>);
			this._Item = default(EntityRef<PFItem>);
			this._Location = default(EntityRef<PFLocation>);
			// Passing the callbacks means any Add or Remove on this set also sets or clears the
			// child's PurchaseOrderLine, so both sides agree without the caller doing it.
			this._BusinessEventLine = new EntitySet<PFBusinessEventLine>(new Action<PFBusinessEventLine>(this.attach_BusinessEventLine), new Action<PFBusinessEventLine>(this.detach_BusinessEventLine));
		}
		
		/// <summary>
		/// Gets or sets the RecordID.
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
				// Equal values return at once, so no change events fire and the change tracker
				// sees nothing for a no-op assignment.
				if ((this._RecordID != value))
				{
					// PropertyChanging must come before the field write so that a listener, such
					// as the change tracker, can record the old state first.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ChangeCtr.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Binary is compared with the != operator here. The value is normally replaced by
				// the database through AutoSync, not set by callers.
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the Type.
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
				// Same guard-then-notify order as every scalar setter in this class.
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the Description.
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
				// String inequality compares content, so assigning an equal but separate string
				// raises no events. Null and empty are treated as different values.
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ForeignCurrencyId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				// Nullable comparison treats null and any number as different, so going from 5 to
				// null raises the events.
				if ((this._ForeignCurrencyId != value))
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the LineNumber.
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
				// The setter stores the value as given and does not check it against the other
				// lines' numbers.
				if ((this._LineNumber != value))
				{
					this.SendPropertyChanging();
					this._LineNumber = value;
					this.SendPropertyChanged("LineNumber");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the Amount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				// The range check below runs only for a real change, so an unchanged value is
				// never checked again.
				if ((this._Amount != value))
				{
                    // Null skips the check and is stored as is, which the nullable column allows.
                    if (value != null)
                    {
                        try
                        {
                            // The converted result is thrown away. The call is made only to see
                            // whether it throws, and the original decimal is what gets stored.
                            // Precision 19 with scale 6 leaves 13 digits before the point, so
                            // 1234567890123.5 fits but 12345678901234 is expected to fail here.
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception amountException)
                        {
                            // Any failure from the conversion is wrapped with the precision code
                            // and the original exception as inner. Because this happens before
                            // SendPropertyChanging, neither the field nor the listeners are
                            // touched.
                            throw new HuxleyDataException(API.ExceptionCodes.SQLSVR_PRECISION, amountException);
                        }
                    }
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the AmountForeign.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                    // The same check and wrapping as Amount, for the foreign currency amount
                    // column.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception amountForeignException)
                        {
                            throw new HuxleyDataException(API.ExceptionCodes.SQLSVR_PRECISION, amountForeignException);
                        }
                    }

					// Reached only when the value is null or passed the conversion.
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the Date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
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
                    // Null dates skip the range check and clear the column.
                    if (value != null)
                    {
                        // SqlDateTime covers 1 January 1753 to 31 December 9999. A default
                        // DateTime, which is 1 January of year 1, therefore fails here, rather
                        // than being stored and later rejected by the database.
                        if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                        {
                            // The offending value is passed to the exception along with the
                            // message. It uses the same precision code as the decimal checks.
                            throw new HuxleyDataException(API.ExceptionCodes.SQLSVR_PRECISION, "Invalid Date", value);
                        }
                    }

					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the UnitCount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<decimal> UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				// Same decimal(19,6) check as Amount. A fractional count such as 2.5 is accepted,
				// since the column is decimal.
				if ((this._UnitCount != value))
				{
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception unitCountException)
                        {
                            throw new HuxleyDataException(API.ExceptionCodes.SQLSVR_PRECISION, unitCountException);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the UnitAmount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                    if (value != null)
                    {
                        try
                        {
                            // Same 13-integer-digit limit as the other decimal columns.
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception unitAmountException)
                        {
                            throw new HuxleyDataException(API.ExceptionCodes.SQLSVR_PRECISION, unitAmountException);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the UnitAmountForeign.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                    if (value != null)
                    {
                        try
                        {
                            // The check's result is again discarded, so the stored value keeps
                            // whatever scale the caller gave it.
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception amountForeignException)
                        {
                            throw new HuxleyDataException(API.ExceptionCodes.SQLSVR_PRECISION, amountForeignException);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the PercentDiscount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                    // The discount is only checked against the column size. Nothing here limits it
                    // to 0 through 100.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception percentDiscountException)
                        {
                            throw new HuxleyDataException(API.ExceptionCodes.SQLSVR_PRECISION, percentDiscountException);
                        }
                    }
					this.SendPropertyChanging();
					this._PercentDiscount = value;
					this.SendPropertyChanged("PercentDiscount");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the UnitAmountInclusive.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                    if (value != null)
                    {
                        try
                        {
                            // Same decimal(19,6) check. It runs before SendPropertyChanging, so a
                            // rejected value leaves the object unchanged.
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception unitAmountInclusiveException)
                        {
                            throw new HuxleyDataException(API.ExceptionCodes.SQLSVR_PRECISION, unitAmountInclusiveException);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmountInclusive = value;
					this.SendPropertyChanged("UnitAmountInclusive");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the UnitAmountInclusiveForeign.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                    if (value != null)
                    {
                        try
                        {
                            // Same check and wrapping as the other decimal setters, for the
                            // foreign tax-inclusive unit amount.
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception amountInclusiveForeignException)
                        {
                            throw new HuxleyDataException(API.ExceptionCodes.SQLSVR_PRECISION, amountInclusiveForeignException);
                        }
                    }
					this.SendPropertyChanging();
					this._UnitAmountInclusiveForeign = value;
					this.SendPropertyChanged("UnitAmountInclusiveForeign");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ParentPurchaseOrderId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentPurchaseOrderId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ParentPurchaseOrderId
		{
			get
			{
				return this._ParentPurchaseOrderId;
			}
			set
			{
				if ((this._ParentPurchaseOrderId != value))
				{
					// Once the PurchaseOrder reference has been loaded or assigned, the id can no
					// longer be set directly, because it would disagree with the referenced
					// object. Change it through the PurchaseOrder property instead.
					if (this._PurchaseOrder.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					// The parent is not looked up here. A later access to PurchaseOrder resolves
					// this id through the data context.
					this._ParentPurchaseOrderId = value;
					this.SendPropertyChanged("ParentPurchaseOrderId");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the ActivityId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// Same rule as ParentPurchaseOrderId: the id may change only while the
					// Activity reference is untouched.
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
		/// Gets or sets the AccountId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// Throws once Account has been loaded or assigned. Assign the Account property
					// to move the line to another account.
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
		
		/// <summary>
		/// Gets or sets the JobId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// Same guard as the other foreign keys. It applies even when the new value is
					// null.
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
		
		/// <summary>
		/// Gets or sets the TaxTransactionId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTransactionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// Direct writes are refused after TaxTransaction has been loaded or assigned.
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
		
		/// <summary>
		/// Gets or sets the ItemId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					// Once Item is loaded or assigned, changing ItemId alone throws. Set Item so
					// that the id and the item's collection change together.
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
		
		/// <summary>
		/// Gets or sets the LocationId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> LocationId
		{
			get
			{
				return this._LocationId;
			}
			set
			{
				if ((this._LocationId != value))
				{
					// Last of the guarded foreign key setters, and it follows the same rule.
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
		
		/// <summary>
		/// Gets or sets the PurchaseOrder.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_PurchaseOrder", Storage="_PurchaseOrder", ThisKey="ParentPurchaseOrderId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPurchaseOrder PurchaseOrder
		{
			get
			{
				return this._PurchaseOrder.Entity;
			}
			set
			{
				// The previous entity is read before anything changes, so it can be taken out of
				// its collection further down.
				PFPurchaseOrder previousValue = this._PurchaseOrder.Entity;
				// The second half of the test makes the first assignment always run, even null
				// over null. That marks the reference as assigned, which then locks
				// ParentPurchaseOrderId against direct writes.
				if (((previousValue != value) 
							|| (this._PurchaseOrder.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove. If the collection's detach callback
						// assigns this property again, it finds null over null on an assigned
						// reference and stops at the test above, instead of looping.
						this._PurchaseOrder.Entity = null;
						previousValue.PurchaseOrderLine.Remove(this);
					}
					// The new entity is stored before Add for the same reason. A callback that
					// sets this property to the same value stops at the equality test.
					this._PurchaseOrder.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrderLine.Add(this);
						// The id field is written directly, skipping the guarded setter that would
						// now throw, and it takes the parent's RecordID as it is at this moment.
						// No separate event is raised for ParentPurchaseOrderId.
						this._ParentPurchaseOrderId = value.RecordID;
					}
					else
					{
						// Clearing the parent sets the non-nullable id to 0, which is only the int
						// default and not a real key.
						this._ParentPurchaseOrderId = default(int);
					}
					this.SendPropertyChanged("PurchaseOrder");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the Activity.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
		public PFActivity Activity
		{
			get
			{
				return this._Activity.Entity;
			}
			set
			{
				PFActivity previousValue = this._Activity.Entity;
				// Same assign-once and no-op logic as PurchaseOrder, applied to the Activity
				// reference.
				if (((previousValue != value) 
							|| (this._Activity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Activity.Entity = null;
						// The line leaves the old activity's PurchaseOrderLine collection before
						// joining the new one.
						previousValue.PurchaseOrderLine.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrderLine.Add(this);
						this._ActivityId = value.RecordID;
					}
					else
					{
						// Unlike the parent id, a cleared activity leaves ActivityId null.
						this._ActivityId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the Account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				// Account follows the PurchaseOrder pattern: clear and remove from the old
				// account, then store, add, and copy the RecordID.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.PurchaseOrderLine.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrderLine.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						// Clearing Account sets AccountId back to null.
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the Job.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PFJob previousValue = this._Job.Entity;
				// Job follows the same steps. Setting the same job twice after it is assigned does
				// nothing.
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.PurchaseOrderLine.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrderLine.Add(this);
						// JobId is copied from the job's RecordID at the time of assignment. Later
						// changes to that RecordID are not copied here by this setter.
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
		/// Gets or sets the TaxTransaction.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_TaxTransaction", Storage="_TaxTransaction", ThisKey="TaxTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxTransaction TaxTransaction
		{
			get
			{
				return this._TaxTransaction.Entity;
			}
			set
			{
				PFTaxTransaction previousValue = this._TaxTransaction.Entity;
				// TaxTransaction uses the same steps. The line joins the transaction's
				// PurchaseOrderLine collection.
				if (((previousValue != value) 
							|| (this._TaxTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxTransaction.Entity = null;
						previousValue.PurchaseOrderLine.Remove(this);
					}
					this._TaxTransaction.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrderLine.Add(this);
						this._TaxTransactionId = value.RecordID;
					}
					else
					{
						// A cleared tax transaction leaves TaxTransactionId null.
						this._TaxTransactionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxTransaction");
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the Item.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_InventoryItem", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PFItem previousValue = this._Item.Entity;
				// Item follows the same pattern. The association maps ItemId to the inventory
				// item's RecordID.
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						previousValue.PurchaseOrderLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrderLine.Add(this);
						// The id is written to the field directly, because the ItemId setter would
						// throw now that Item is assigned.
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
		/// Gets or sets the Location.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PFLocation Location
		{
			get
			{
				return this._Location.Entity;
			}
			set
			{
				PFLocation previousValue = this._Location.Entity;
				// Location is the last reference and follows the same remove, store, add and copy
				// order.
				if (((previousValue != value) 
							|| (this._Location.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Location.Entity = null;
						previousValue.PurchaseOrderLine.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null))
					{
						value.PurchaseOrderLine.Add(this);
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
		
		/// <summary>
		/// Gets or sets the BusinessEventLine.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PurchaseOrderLine", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="PurchaseOrderItemLineId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLine> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				// Assign swaps the contents of the existing set rather than the set object itself,
				// so the attach and detach callbacks stay wired. Children removed or added along
				// the way pass through those callbacks.
				this._BusinessEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Occurs when a property value is changing.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Occurs when a property value has changed.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the PropertyChanging event.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Nothing is raised when there are no subscribers. This is also the case after
			// deserialization, since neither event's backing field is serialized.
			if ((this.PropertyChanging != null))
			{
				// Every changing event carries the one shared empty-name argument object.
				this.PropertyChanging(this, PFPurchaseOrderLine.emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raises the PropertyChanged event for the given property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Unlike the changing event, each changed event gets a new argument object that
			// carries the property name.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// Attaches a business event line to this purchase order line.
		/// </summary>
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			// Raising changing on this line lets the tracker see that the set is about to change.
			// Assigning the child's PurchaseOrderLine then makes the child point at this line.
			this.SendPropertyChanging();
			entity.PurchaseOrderLine = this;
		}
		
		/// <summary>
		/// Detaches a business event line from this purchase order line.
		/// </summary>
		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			// Clearing the child's back reference detaches it from this line when it leaves the
			// set.
			this.SendPropertyChanging();
			entity.PurchaseOrderLine = null;
		}
	}
}
#pragma warning restore 1591
