/*
 * Maps one row of the PurchaseQuoteLine table to an object for LINQ to SQL, and reports every
 * property change through INotifyPropertyChanging and INotifyPropertyChanged. Scalar setters do
 * nothing when the value is unchanged. Otherwise they raise PropertyChanging, store the value,
 * then raise PropertyChanged. Decimal and date setters first check that the value fits its SQL
 * column and throw HuxleyDataException if it does not. Each association property keeps its
 * EntityRef and its foreign key column in step, and adds or removes this line in the related
 * entity's PurchaseQuoteLine collection. Once an association has been loaded or assigned, setting
 * its key column directly throws.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using VALNEVIK.Huxley.API;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// The Table attribute binds the class to PurchaseQuoteLine, and each Column or Association
	/// attribute below binds one member. Every plain column uses UpdateCheck.Never, so ChangeCtr
	/// alone carries the optimistic concurrency check on update and delete.
	/// </summary>
	[Table(Name="PurchaseQuoteLine")]
	[Serializable]
	public class PFPurchaseQuoteLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance serves all PropertyChanging raises, so no allocation is made
		/// per raise; its empty property name means listeners are not told which property is about
		/// to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _Type;
		
		private string _Description;
		
		private int _LineNumber;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _AmountForeign;
		
		private System.Nullable<System.DateTime> _Date;
		
		private System.Nullable<decimal> _UnitCount;
		
		private System.Nullable<decimal> _UnitAmount;
		
		private System.Nullable<decimal> _UnitAmountForeign;
		
		private System.Nullable<decimal> _PercentDiscount;
		
		private System.Nullable<decimal> _UnitAmountInclusive;
		
		private System.Nullable<decimal> _UnitAmountInclusiveForeign;
		
		private int _ParentPurchaseQuoteId;
		
		private System.Nullable<int> _ActivityId;
		
		private System.Nullable<int> _AccountId;
		
		private System.Nullable<int> _JobId;
		
		private System.Nullable<int> _TaxTransactionId;
		
		private System.Nullable<int> _ItemId;
		
		/// <summary>
		/// Each EntityRef holds the related entity for one association below, beside the nullable
		/// or int key field that mirrors it.
		/// </summary>
		private EntityRef<PFPurchaseQuote> _PurchaseQuote;
		
		private EntityRef<PFActivity> _Activity;
		
		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFJob> _Job;
		
		private EntityRef<PFTaxTransaction> _TaxTransaction;
		
		private EntityRef<PFItem> _Item;
		
		#region Outgoing Change Notification
		/// <summary>
		/// Marked NonSerialized so that subscribers are not serialized with the entity; a
		/// deserialized copy starts with no handlers attached.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private PropertyChangingEventHandler osc = null;
		[global::System.NonSerializedAttribute()]
		private PropertyChangedEventHandler osd = null;
		public event PropertyChangingEventHandler PropertyChanging {
			// A lock-free subscribe loop: it reads the current delegate, builds the combined one,
			// and publishes it with CompareExchange only if the field still holds what was read.
			// If another thread changed the field in between, CompareExchange returns that newer
			// delegate, which differs from h2, so the loop retries from it and no handler is lost.
			add {
				PropertyChangingEventHandler h = osc;
				PropertyChangingEventHandler h2;
				do {
					h2 = h;
					PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Combine(h2, value)));
					h = global::System.Threading.Interlocked.CompareExchange(ref osc, h3, h2);
				}
				while ((object.ReferenceEquals(h, h2) == false));
			}
			// Same compare-and-swap loop as add, but uses Delegate.Remove; removing a handler that
			// was never added leaves the field unchanged and the loop exits after one pass.
			remove {
				PropertyChangingEventHandler h = osc;
				PropertyChangingEventHandler h2;
				do {
					h2 = h;
					PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Remove(h2, value)));
					h = global::System.Threading.Interlocked.CompareExchange(ref osc, h3, h2);
				}
				while ((object.ReferenceEquals(h, h2) == false));
			}
		}
		/// <summary>
		/// Identical lock-free add and remove logic, applied to the PropertyChanged handler field
		/// osd.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged {
			add {
				PropertyChangedEventHandler h = osd;
				PropertyChangedEventHandler h2;
				do {
					h2 = h;
					PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Combine(h2, value)));
					h = global::System.Threading.Interlocked.CompareExchange(ref osd, h3, h2);
				}
				while ((object.ReferenceEquals(h, h2) == false));
			}
			remove {
				PropertyChangedEventHandler h = osd;
				PropertyChangedEventHandler h2;
				do {
					h2 = h;
					PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Remove(h2, value)));
					h = global::System.Threading.Interlocked.CompareExchange(ref osd, h3, h2);
				}
				while ((object.ReferenceEquals(h, h2) == false));
			}
		}
		/// <summary>
		/// Called by every setter before a field is written, so a listener sees the old value still
		/// in place; it does nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((osc != null)) {
				osc(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Called after the field is written, with the property name; association setters pass the
		/// association name, not the key column name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((osd != null)) {
				osd(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		/// <summary>
		/// default(EntityRef&lt;T&gt;) yields an empty reference whose HasLoadedOrAssignedValue is
		/// false, so the key properties stay settable until an association is loaded or assigned.
		/// </summary>
		public PFPurchaseQuoteLine()
		{
			_PurchaseQuote = default(EntityRef<PFPurchaseQuote>);
			_Activity = default(EntityRef<PFActivity>);
			_Account = default(EntityRef<PFAccount>);
			_Job = default(EntityRef<PFJob>);
			_TaxTransaction = default(EntityRef<PFTaxTransaction>);
			_Item = default(EntityRef<PFItem>);
		}
		
		/// <summary>
		/// Identity primary key generated by the database; AutoSync.OnInsert reads the generated
		/// value back into this property after an insert.
		/// </summary>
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
		
		/// <summary>
		/// Row version column: IsVersion makes it the concurrency token, and AutoSync.Always
		/// refreshes it after every insert and update, so callers normally never set it.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		/// Int NOT NULL, so an unset line stores 0 here.
		/// </summary>
		[Column(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[Column(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		/// All Decimal(19,6) setters follow the same order: equality test, range check,
		/// PropertyChanging, store, PropertyChanged.
		/// </summary>
		[Column(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                // Null is always accepted for a nullable decimal column; only a real value is
                // range checked.
                if (value != null)
                {
                    try
                    {
                        // The converted result is discarded; the call only decides whether to
                        // throw. Precision 19 with scale 6 leaves 13 digits before the point, so
                        // 9999999999999.5 passes and 10000000000000 (14 digits) throws.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        // Wraps the SqlDecimal failure, keeping it as the inner exception, under
                        // the HuxleyDataTruncated code. The throw comes before
                        // SendPropertyChanging, so a rejected value leaves the field unchanged and
                        // raises no events.
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDataTruncated, exc);
                    }
                }
					this.SendPropertyChanging();
				this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(19,6) range check and notification order as Amount.
		/// </summary>
		[Column(Storage="_AmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                if (value != null)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDataTruncated, exc);
                    }
                }
					this.SendPropertyChanging();
				this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		/// <summary>
		/// Nullable SQL datetime column; null bypasses the range check.
		/// </summary>
		[Column(Storage="_Date", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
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
                if (value != null)
                {
                    // SQL datetime covers a smaller range than System.DateTime, so a value such as
                    // DateTime.MinValue is rejected here rather than failing when it is saved.
                    if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                    {
                        // The rejected value is passed along with the exception; as with the
                        // decimal setters, no events are raised and the field keeps its old value.
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDataTruncated, "Invalid Date", value);
                    }
                }
					this.SendPropertyChanging();
				this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(19,6) check as Amount; any value with more than 13 integer digits throws
		/// HuxleyDataTruncated.
		/// </summary>
		[Column(Storage="_UnitCount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                if (value != null)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDataTruncated, exc);
                    }
                }
					this.SendPropertyChanging();
				this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(19,6) range check and notification order as Amount.
		/// </summary>
		[Column(Storage="_UnitAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                if (value != null)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDataTruncated, exc);
                    }
                }
					this.SendPropertyChanging();
				this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[Column(Storage="_UnitAmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                if (value != null)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDataTruncated, exc);
                    }
                }
					this.SendPropertyChanging();
				this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		/// <summary>
		/// Stored under the same Decimal(19,6) rule as the amounts; the setter applies no other
		/// bound to the discount value.
		/// </summary>
		[Column(Storage="_PercentDiscount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                if (value != null)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDataTruncated, exc);
                    }
                }
					this.SendPropertyChanging();
				this._PercentDiscount = value;
					this.SendPropertyChanged("PercentDiscount");
				}
			}
		}
		
		[Column(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                if (value != null)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDataTruncated, exc);
                    }
                }
					this.SendPropertyChanging();
				this._UnitAmountInclusive = value;
					this.SendPropertyChanged("UnitAmountInclusive");
				}
			}
		}
		
		[Column(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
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
                if (value != null)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDataTruncated, exc);
                    }
                }
					this.SendPropertyChanging();
				this._UnitAmountInclusiveForeign = value;
					this.SendPropertyChanged("UnitAmountInclusiveForeign");
				}
			}
		}
		
		/// <summary>
		/// Foreign key to the parent purchase quote. It is NOT NULL, so clearing PurchaseQuote sets
		/// it to 0 rather than null.
		/// </summary>
		[Column(Storage="_ParentPurchaseQuoteId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ParentPurchaseQuoteId
		{
			get
			{
				return this._ParentPurchaseQuoteId;
			}
			set
			{
				if ((this._ParentPurchaseQuoteId != value))
				{
					// Once PurchaseQuote has been loaded or assigned, the key may change only
					// through that association. For example, after PurchaseQuote is set to a quote
					// whose RecordID is 42, setting this property to 7 throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._PurchaseQuote.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentPurchaseQuoteId = value;
					this.SendPropertyChanged("ParentPurchaseQuoteId");
				}
			}
		}
		
		/// <summary>
		/// Nullable key for Activity; it follows the same guard as ParentPurchaseQuoteId, so it may
		/// be set directly only while Activity has never been loaded or assigned.
		/// </summary>
		[Column(Storage="_ActivityId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ActivityId = value;
					this.SendPropertyChanged("ActivityId");
				}
			}
		}
		
		/// <summary>
		/// Nullable key for Account, guarded against direct change once Account is loaded or
		/// assigned.
		/// </summary>
		[Column(Storage="_AccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
		/// Nullable key for Job, guarded against direct change once Job is loaded or assigned.
		/// </summary>
		[Column(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		/// <summary>
		/// Nullable key for TaxTransaction, guarded against direct change once TaxTransaction is
		/// loaded or assigned.
		/// </summary>
		[Column(Storage="_TaxTransactionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
		/// Nullable key for Item, guarded against direct change once Item is loaded or assigned.
		/// </summary>
		[Column(Storage="_ItemId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
				}
			}
		}
		
		/// <summary>
		/// Links ParentPurchaseQuoteId to PFPurchaseQuote.RecordID. The setter keeps both ends in
		/// step: the old quote's PurchaseQuoteLine collection loses this line, and the new one
		/// gains it.
		/// </summary>
		[Association(Name="FK_PurchaseQuoteLine_PurchaseQuote", Storage="_PurchaseQuote", ThisKey="ParentPurchaseQuoteId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPurchaseQuote PurchaseQuote
		{
			get
			{
				return this._PurchaseQuote.Entity;
			}
			set
			{
				PFPurchaseQuote previousValue = this._PurchaseQuote.Entity;
				// Also runs when the reference was never loaded or assigned, so a first assignment
				// of null still takes effect and marks the reference as assigned, which then locks
				// the key setter.
				if (((previousValue != value) 
							|| (this._PurchaseQuote.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before calling Remove means that any callback
						// from the collection into this setter sees no previous value and returns
						// without doing more.
						this._PurchaseQuote.Entity = null;
						previousValue.PurchaseQuoteLine.Remove(this);
					}
					this._PurchaseQuote.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteLine.Add(this);
						// Writes the key field directly, not the property, so the key guard is
						// bypassed and no separate ParentPurchaseQuoteId notification is raised.
						// The key takes whatever RecordID the quote holds at this moment.
						this._ParentPurchaseQuoteId = value.RecordID;
					}
					else
					{
						// Clearing the association resets the NOT NULL key to 0.
						this._ParentPurchaseQuoteId = default(int);
					}
					this.SendPropertyChanged("PurchaseQuote");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as PurchaseQuote, keyed on ActivityId; note that it adds this line to the
		/// PurchaseQuoteLine collection of the activity.
		/// </summary>
		[Association(Name="FK_PurchaseQuoteLine_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.PurchaseQuoteLine.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteLine.Add(this);
						this._ActivityId = value.RecordID;
					}
					else
					{
						// A nullable key goes back to null, unlike ParentPurchaseQuoteId, which
						// goes back to 0.
						this._ActivityId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		/// <summary>
		/// Same synchronisation as Activity, keyed on AccountId and the account's PurchaseQuoteLine
		/// collection; clearing it sets AccountId to null.
		/// </summary>
		[Association(Name="FK_PurchaseQuoteLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.PurchaseQuoteLine.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteLine.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Same synchronisation as Activity, keyed on JobId and the job's PurchaseQuoteLine
		/// collection.
		/// </summary>
		[Association(Name="FK_PurchaseQuoteLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.PurchaseQuoteLine.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteLine.Add(this);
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
		/// Same synchronisation as Activity, keyed on TaxTransactionId and the tax transaction's
		/// PurchaseQuoteLine collection.
		/// </summary>
		[Association(Name="FK_PurchaseQuoteLine_TaxTransaction", Storage="_TaxTransaction", ThisKey="TaxTransactionId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.PurchaseQuoteLine.Remove(this);
					}
					this._TaxTransaction.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteLine.Add(this);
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
		/// The association name refers to InventoryItem, but the property and storage use Item; the
		/// key is ItemId.
		/// </summary>
		[Association(Name="FK_PurchaseQuoteLine_InventoryItem", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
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
						// As in the other associations, the reference is cleared before the old
						// item's collection Remove runs.
						this._Item.Entity = null;
						previousValue.PurchaseQuoteLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteLine.Add(this);
						// The key is copied from the new item's RecordID; a later direct set of
						// ItemId now throws, because _Item holds an assigned value.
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
	}
}
