/*
 * Maps one row of the database table "Category" for LINQ to SQL. The scalar properties map to
 * columns. Each setter compares the new value with the old one and acts only on a real change: it
 * raises PropertyChanging, stores the value, then raises PropertyChanged with the property name,
 * and the data context's change tracker depends on that order. Fourteen EntitySet collections hold
 * the child rows whose CategoryId equals this RecordID. The constructor gives each set attach and
 * detach callbacks, so adding a child to a set or removing it from one also sets or clears that
 * child's Category reference.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Serializable lets the entity be serialized with its field values; the two event backing
	/// fields further down are excluded so that subscribers are not serialized with it.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Category")]
	public class PFCategory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key; it holds 0 on a new entity until an insert syncs
		/// back the value the database generated.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Backing field for the rowversion token; it stays null until the row has been inserted or
		/// loaded.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private string _CategoryName;
		
		private string _CategoryDescription;
		
		private string _CategoryNumber;
		
		private bool _IsInactive;
		
		private global::System.Nullable<global::System.Guid> _UID;
		
		/// <summary>
		/// Defaults to DateTime.MinValue; only the LastModified setter applies the SQL range check,
		/// and the field itself is not checked.
		/// </summary>
		private System.DateTime _LastModified;
		
		/// <summary>
		/// The first of fourteen child collections. Each one is created in the constructor and none
		/// of them is ever reassigned, so every association setter works on the same EntitySet
		/// instance.
		/// </summary>
		private EntitySet<PFBankFeedRule> _BankFeedRule;
		
		private EntitySet<PFBusinessEvent> _BusinessEvent;
		
		private EntitySet<PFBusinessEventTemplate> _BusinessEventTemplate;
		
		private EntitySet<PFEmployeePaymentTemplate> _EmployeePaymentTemplate;
		
		private EntitySet<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntitySet<PFNonFinancialInventoryEvent> _NonFinancialInventoryEvent;
		
		private EntitySet<PFPurchaseOrder> _PurchaseOrder;
		
		private EntitySet<PFPurchaseOrderTemplate> _PurchaseOrderTemplate;
		
		private EntitySet<PFPurchaseQuote> _PurchaseQuote;
		
		private EntitySet<PFPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		
		private EntitySet<PFSaleOrder> _SaleOrder;
		
		private EntitySet<PFSaleOrderTemplate> _SaleOrderTemplate;
		
		private EntitySet<PFSaleQuote> _SaleQuote;
		
		private EntitySet<PFSaleQuoteTemplate> _SaleQuoteTemplate;

		/// <summary>
		/// Each EntitySet gets this entity's attach callback, which runs when a child is added, and
		/// its detach callback, which runs when a child is removed, so the child's Category
		/// reference follows membership in the set.
		/// </summary>
		public PFCategory()
		{
			this._BankFeedRule = new EntitySet<PFBankFeedRule>(new Action<PFBankFeedRule>(this.attach_BankFeedRule), new Action<PFBankFeedRule>(this.detach_BankFeedRule));
			this._BusinessEvent = new EntitySet<PFBusinessEvent>(new Action<PFBusinessEvent>(this.attach_BusinessEvent), new Action<PFBusinessEvent>(this.detach_BusinessEvent));
			this._BusinessEventTemplate = new EntitySet<PFBusinessEventTemplate>(new Action<PFBusinessEventTemplate>(this.attach_BusinessEventTemplate), new Action<PFBusinessEventTemplate>(this.detach_BusinessEventTemplate));
			this._EmployeePaymentTemplate = new EntitySet<PFEmployeePaymentTemplate>(new Action<PFEmployeePaymentTemplate>(this.attach_EmployeePaymentTemplate), new Action<PFEmployeePaymentTemplate>(this.detach_EmployeePaymentTemplate));
			this._EmployeePayrollDetails = new EntitySet<PFEmployeePayrollDetails>(new Action<PFEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PFEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
			this._NonFinancialInventoryEvent = new EntitySet<PFNonFinancialInventoryEvent>(new Action<PFNonFinancialInventoryEvent>(this.attach_NonFinancialInventoryEvent), new Action<PFNonFinancialInventoryEvent>(this.detach_NonFinancialInventoryEvent));
			this._PurchaseOrder = new EntitySet<PFPurchaseOrder>(new Action<PFPurchaseOrder>(this.attach_PurchaseOrder), new Action<PFPurchaseOrder>(this.detach_PurchaseOrder));
			this._PurchaseOrderTemplate = new EntitySet<PFPurchaseOrderTemplate>(new Action<PFPurchaseOrderTemplate>(this.attach_PurchaseOrderTemplate), new Action<PFPurchaseOrderTemplate>(this.detach_PurchaseOrderTemplate));
			this._PurchaseQuote = new EntitySet<PFPurchaseQuote>(new Action<PFPurchaseQuote>(this.attach_PurchaseQuote), new Action<PFPurchaseQuote>(this.detach_PurchaseQuote));
			this._PurchaseQuoteTemplate = new EntitySet<PFPurchaseQuoteTemplate>(new Action<PFPurchaseQuoteTemplate>(this.attach_PurchaseQuoteTemplate), new Action<PFPurchaseQuoteTemplate>(this.detach_PurchaseQuoteTemplate));
			this._SaleOrder = new EntitySet<PFSaleOrder>(new Action<PFSaleOrder>(this.attach_SaleOrder), new Action<PFSaleOrder>(this.detach_SaleOrder));
			this._SaleOrderTemplate = new EntitySet<PFSaleOrderTemplate>(new Action<PFSaleOrderTemplate>(this.attach_SaleOrderTemplate), new Action<PFSaleOrderTemplate>(this.detach_SaleOrderTemplate));
			this._SaleQuote = new EntitySet<PFSaleQuote>(new Action<PFSaleQuote>(this.attach_SaleQuote), new Action<PFSaleQuote>(this.detach_SaleQuote));
			this._SaleQuoteTemplate = new EntitySet<PFSaleQuoteTemplate>(new Action<PFSaleQuoteTemplate>(this.attach_SaleQuoteTemplate), new Action<PFSaleQuoteTemplate>(this.detach_SaleQuoteTemplate));
		}

		/// <summary>
		/// The key is identity-generated, so LINQ to SQL leaves it out of INSERT statements and
		/// reads it back after insert because of AutoSync.OnInsert; UpdateCheck.Never keeps it out
		/// of the concurrency WHERE clause.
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
				// Assigning the value already held, for example 5 when RecordID is already 5,
				// raises no events, so the tracker does not mark the entity as modified.
				if ((this._RecordID != value))
				{
					// PropertyChanging must fire before the field changes so the change tracker
					// can snapshot the original values first.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes this rowversion the concurrency token, and UPDATE and DELETE include it
		/// in their WHERE clause. AutoSync.Always refreshes it after every insert and update, which
		/// is why the other columns can use UpdateCheck.Never.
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
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// The setter does not check length; the NVarChar(255) limit applies only when the value
		/// reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]		
		public string CategoryName
		{
			get
			{
				return this._CategoryName;
			}
			set
			{
				// String inequality compares values ordinally, so null to "" counts as a change
				// and raises both events.
				if ((this._CategoryName != value))
				{
					this.SendPropertyChanging();
					this._CategoryName = value;
					this.SendPropertyChanged("CategoryName");
				}
			}
		}
		
		/// <summary>
		/// Follows the same compare, notify, store and notify sequence as CategoryName, with the
		/// same 255-character column and no length check here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryDescription", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]		
		public string CategoryDescription
		{
			get
			{
				return this._CategoryDescription;
			}
			set
			{
				if ((this._CategoryDescription != value))
				{
					this.SendPropertyChanging();
					this._CategoryDescription = value;
					this.SendPropertyChanged("CategoryDescription");
				}
			}
		}
		
		/// <summary>
		/// Although it is named a number, this is an NVarChar column held as a string, and the
		/// comparison is textual: "01" and "1" are different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]		
		public string CategoryNumber
		{
			get
			{
				return this._CategoryNumber;
			}
			set
			{
				if ((this._CategoryNumber != value))
				{
					this.SendPropertyChanging();
					this._CategoryNumber = value;
					this.SendPropertyChanged("CategoryNumber");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a non-nullable bool, so a new entity starts as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInactive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]		
		public bool IsInactive
		{
			get
			{
				return this._IsInactive;
			}
			set
			{
				if ((this._IsInactive != value))
				{
					this.SendPropertyChanging();
					this._IsInactive = value;
					this.SendPropertyChanged("IsInactive");
				}
			}
		}
		
		/// <summary>
		/// The column allows NULL, so the Guid is nullable. The lifted != treats null to null as no
		/// change and null to any Guid as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]		
		public global::System.Nullable<global::System.Guid> UID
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
		
		/// <summary>
		/// A non-nullable DateTime column; it is the only scalar property whose setter validates
		/// its input.
		/// </summary>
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
					// SqlDateTime spans 1753-01-01 to 9999-12-31 23:59:59.997. Assigning
					// default(DateTime), which is 0001-01-01, or 9999-12-31 23:59:59.999 throws
					// HuxleyDataException with DataTypeRangeError before any event fires, so the
					// entity is left unchanged.
					if (value < (global::System.Data.SqlTypes.SqlDateTime.MinValue.Value) || value > (global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataTypeRangeError, "Invalid Date", value);
					}
					
					// Events are raised only after validation passes, so a rejected date never
					// reaches the change tracker.
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}

		/// <summary>
		/// Links this RecordID to PFBankFeedRule.CategoryId. DeleteRule NO ACTION only describes
		/// the foreign key; nothing in this class removes children when the category is deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRule_Category", Storage="_BankFeedRule", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFBankFeedRule> BankFeedRule
		{
			get
			{
				return this._BankFeedRule;
			}
			set
			{
				// Assign copies the given entities into the existing set rather than replacing the
				// reference, which keeps the constructor's attach and detach callbacks in effect.
				this._BankFeedRule.Assign(value);
			}
		}

		/// <summary>
		/// Uses the same key pairing as BankFeedRule: this RecordID against the child's CategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Category", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEvent> BusinessEvent
		{
			get
			{
				return this._BusinessEvent;
			}
			set
			{
				this._BusinessEvent.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Category", Storage="_BusinessEventTemplate", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventTemplate> BusinessEventTemplate
		{
			get
			{
				return this._BusinessEventTemplate;
			}
			set
			{
				// Refills the existing set in place, as in the other association setters.
				this._BusinessEventTemplate.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplate_Category", Storage="_EmployeePaymentTemplate", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplate> EmployeePaymentTemplate
		{
			get
			{
				return this._EmployeePaymentTemplate;
			}
			set
			{
				this._EmployeePaymentTemplate.Assign(value);
			}
		}

		/// <summary>
		/// Payroll detail rows point at a category through CategoryId, just like the order and
		/// quote rows below.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Category", Storage="_EmployeePayrollDetails", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails;
			}
			set
			{
				this._EmployeePayrollDetails.Assign(value);
			}
		}

		/// <summary>
		/// Same RecordID to CategoryId link; the set is created in the constructor with its
		/// matching attach and detach callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NonFinancialInventoryEvent_Category", Storage="_NonFinancialInventoryEvent", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFNonFinancialInventoryEvent> NonFinancialInventoryEvent
		{
			get
			{
				return this._NonFinancialInventoryEvent;
			}
			set
			{
				this._NonFinancialInventoryEvent.Assign(value);
			}
		}

		/// <summary>
		/// The order, quote and template associations that follow all share this pairing and the NO
		/// ACTION delete rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrder_Category", Storage="_PurchaseOrder", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrder> PurchaseOrder
		{
			get
			{
				return this._PurchaseOrder;
			}
			set
			{
				this._PurchaseOrder.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderTemplate_Category", Storage="_PurchaseOrderTemplate", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrderTemplate> PurchaseOrderTemplate
		{
			get
			{
				return this._PurchaseOrderTemplate;
			}
			set
			{
				// Assign keeps the same EntitySet instance, so references that callers already
				// hold to PurchaseOrderTemplate stay valid.
				this._PurchaseOrderTemplate.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Category", Storage="_PurchaseQuote", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuote> PurchaseQuote
		{
			get
			{
				return this._PurchaseQuote;
			}
			set
			{
				this._PurchaseQuote.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteTemplate_Category", Storage="_PurchaseQuoteTemplate", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseQuoteTemplate> PurchaseQuoteTemplate
		{
			get
			{
				return this._PurchaseQuoteTemplate;
			}
			set
			{
				this._PurchaseQuoteTemplate.Assign(value);
			}
		}

		/// <summary>
		/// Sale orders link to this category the same way purchase orders do, through CategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Category", Storage="_SaleOrder", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrder> SaleOrder
		{
			get
			{
				return this._SaleOrder;
			}
			set
			{
				this._SaleOrder.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderTemplate_Category", Storage="_SaleOrderTemplate", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderTemplate> SaleOrderTemplate
		{
			get
			{
				return this._SaleOrderTemplate;
			}
			set
			{
				this._SaleOrderTemplate.Assign(value);
			}
		}

		/// <summary>
		/// Sale quotes follow the same pattern; a new PFCategory starts with an empty set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuote_Category", Storage="_SaleQuote", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuote> SaleQuote
		{
			get
			{
				return this._SaleQuote;
			}
			set
			{
				this._SaleQuote.Assign(value);
			}
		}

		/// <summary>
		/// The last of the fourteen associations, wired with attach_SaleQuoteTemplate and
		/// detach_SaleQuoteTemplate.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteTemplate_Category", Storage="_SaleQuoteTemplate", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleQuoteTemplate> SaleQuoteTemplate
		{
			get
			{
				return this._SaleQuoteTemplate;
			}
			set
			{
				this._SaleQuoteTemplate.Assign(value);
			}
		}

		/// <summary>
		/// The backing field is not serialized, so a deserialized entity starts with no
		/// PropertyChanging subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Also excluded from serialization; PropertyChanged is null after deserialization until
		/// something subscribes again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Copying the delegate to a local first means that a subscriber leaving between the null
		/// check and the call cannot cause a null invocation.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				// Every property raise passes the shared empty-name arguments, including raises
				// from the attach and detach callbacks.
				h(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the changing notification, this allocates new arguments on each call so listeners
		/// receive the exact property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				// Fires only after the backing field has been updated, so handlers read the new
				// value.
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		// Attach entity of type 'BankFeedRule' to the association 'FK_BankFeedRule_Category' via the EntitySet 'Category.BankFeedRule'
		private void attach_BankFeedRule(PFBankFeedRule entity)
		{
			// Announces a change on the parent before the child's Category is set, so the tracker
			// sees this category as affected too.
			this.SendPropertyChanging();
			// Sets the child's back-reference so the child and the set agree about which category
			// owns it.
			entity.Category = this;
		}
		
		// Detach entity of type 'BankFeedRule' from the association 'FK_BankFeedRule_Category' via the EntitySet 'Category.BankFeedRule'
		private void detach_BankFeedRule(PFBankFeedRule entity)
		{
			// Raised before the child is unlinked, for the same snapshot reason as in the attach
			// callback.
			this.SendPropertyChanging();
			// Clears the back-reference so the removed child no longer points at this category.
			entity.Category = null;
		}
		
		// Attach entity of type 'BusinessEvent' to the association 'FK_BusinessEvent_Category' via the EntitySet 'Category.BusinessEvent'
		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			// Same pattern as attach_BankFeedRule: raise PropertyChanging on the parent, then
			// point the child at it.
			entity.Category = this;
		}
		
		// Detach entity of type 'BusinessEvent' from the association 'FK_BusinessEvent_Category' via the EntitySet 'Category.BusinessEvent'
		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			// Runs when the child is removed from BusinessEvent, or when Assign replaces the set's
			// contents.
			entity.Category = null;
		}
		
		// Attach entity of type 'BusinessEventTemplate' to the association 'FK_BusinessEventTemplate_Category' via the EntitySet 'Category.BusinessEventTemplate'
		private void attach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		// Detach entity of type 'BusinessEventTemplate' from the association 'FK_BusinessEventTemplate_Category' via the EntitySet 'Category.BusinessEventTemplate'
		private void detach_BusinessEventTemplate(PFBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		// Attach entity of type 'EmployeePaymentTemplate' to the association 'FK_EmployeePaymentTemplate_Category' via the EntitySet 'Category.EmployeePaymentTemplate'
		private void attach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		// Detach entity of type 'EmployeePaymentTemplate' from the association 'FK_EmployeePaymentTemplate_Category' via the EntitySet 'Category.EmployeePaymentTemplate'
		private void detach_EmployeePaymentTemplate(PFEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		// Attach entity of type 'EmployeePayrollDetails' to the association 'FK_EmployeePayrollDetails_Category' via the EntitySet 'Category.EmployeePayrollDetails'
		private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		// Detach entity of type 'EmployeePayrollDetails' from the association 'FK_EmployeePayrollDetails_Category' via the EntitySet 'Category.EmployeePayrollDetails'
		private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		// Attach entity of type 'NonFinancialInventoryEvent' to the association 'FK_NonFinancialInventoryEvent_Category' via the EntitySet 'Category.NonFinancialInventoryEvent'
		private void attach_NonFinancialInventoryEvent(PFNonFinancialInventoryEvent entity)
		{
			this.SendPropertyChanging();
			// Inventory events are linked through the same Category property name as every other
			// child type.
			entity.Category = this;
		}
		
		// Detach entity of type 'NonFinancialInventoryEvent' from the association 'FK_NonFinancialInventoryEvent_Category' via the EntitySet 'Category.NonFinancialInventoryEvent'
		private void detach_NonFinancialInventoryEvent(PFNonFinancialInventoryEvent entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		// Attach entity of type 'PurchaseOrder' to the association 'FK_PurchaseOrder_Category' via the EntitySet 'Category.PurchaseOrder'
		private void attach_PurchaseOrder(PFPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			// Adding a purchase order to PurchaseOrder makes that order's Category this instance.
			entity.Category = this;
		}
		
		// Detach entity of type 'PurchaseOrder' from the association 'FK_PurchaseOrder_Category' via the EntitySet 'Category.PurchaseOrder'
		private void detach_PurchaseOrder(PFPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		// Attach entity of type 'PurchaseOrderTemplate' to the association 'FK_PurchaseOrderTemplate_Category' via the EntitySet 'Category.PurchaseOrderTemplate'
		private void attach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		// Detach entity of type 'PurchaseOrderTemplate' from the association 'FK_PurchaseOrderTemplate_Category' via the EntitySet 'Category.PurchaseOrderTemplate'
		private void detach_PurchaseOrderTemplate(PFPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		// Attach entity of type 'PurchaseQuote' to the association 'FK_PurchaseQuote_Category' via the EntitySet 'Category.PurchaseQuote'
		private void attach_PurchaseQuote(PFPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		// Detach entity of type 'PurchaseQuote' from the association 'FK_PurchaseQuote_Category' via the EntitySet 'Category.PurchaseQuote'
		private void detach_PurchaseQuote(PFPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			// A removed purchase quote has its Category set to null rather than being reassigned
			// to another category.
			entity.Category = null;
		}
		
		// Attach entity of type 'PurchaseQuoteTemplate' to the association 'FK_PurchaseQuoteTemplate_Category' via the EntitySet 'Category.PurchaseQuoteTemplate'
		private void attach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		// Detach entity of type 'PurchaseQuoteTemplate' from the association 'FK_PurchaseQuoteTemplate_Category' via the EntitySet 'Category.PurchaseQuoteTemplate'
		private void detach_PurchaseQuoteTemplate(PFPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		// Attach entity of type 'SaleOrder' to the association 'FK_SaleOrder_Category' via the EntitySet 'Category.SaleOrder'
		private void attach_SaleOrder(PFSaleOrder entity)
		{
			this.SendPropertyChanging();
			// Sale orders are linked on add in the same way as purchase orders.
			entity.Category = this;
		}
		
		// Detach entity of type 'SaleOrder' from the association 'FK_SaleOrder_Category' via the EntitySet 'Category.SaleOrder'
		private void detach_SaleOrder(PFSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		// Attach entity of type 'SaleOrderTemplate' to the association 'FK_SaleOrderTemplate_Category' via the EntitySet 'Category.SaleOrderTemplate'
		private void attach_SaleOrderTemplate(PFSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		// Detach entity of type 'SaleOrderTemplate' from the association 'FK_SaleOrderTemplate_Category' via the EntitySet 'Category.SaleOrderTemplate'
		private void detach_SaleOrderTemplate(PFSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		// Attach entity of type 'SaleQuote' to the association 'FK_SaleQuote_Category' via the EntitySet 'Category.SaleQuote'
		private void attach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			// Each attach callback raises exactly one PropertyChanging on this entity and never
			// raises PropertyChanged.
			entity.Category = this;
		}
		
		// Detach entity of type 'SaleQuote' from the association 'FK_SaleQuote_Category' via the EntitySet 'Category.SaleQuote'
		private void detach_SaleQuote(PFSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		// Attach entity of type 'SaleQuoteTemplate' to the association 'FK_SaleQuoteTemplate_Category' via the EntitySet 'Category.SaleQuoteTemplate'
		private void attach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			// The final attach callback mirrors the others, for sale quote templates.
			entity.Category = this;
		}
		
		// Detach entity of type 'SaleQuoteTemplate' from the association 'FK_SaleQuoteTemplate_Category' via the EntitySet 'Category.SaleQuoteTemplate'
		private void detach_SaleQuoteTemplate(PFSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			// The final detach callback, run when a sale quote template leaves the
			// SaleQuoteTemplate set.
			entity.Category = null;
		}
	}
}
