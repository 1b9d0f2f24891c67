/*
 * A LINQ to SQL entity mapped to the Category table, holding scalar columns and fourteen
 * one-to-many collections of rows that point back to it through CategoryId. Each scalar setter
 * does nothing when the value is unchanged. Otherwise it raises PropertyChanging, writes the
 * field, then raises PropertyChanged, so a listener sees the old value first and the new value
 * after. Each collection is an EntitySet built in the constructor with an attach and a detach
 * callback. Adding or removing a child therefore also sets or clears that child's Category
 * reference. The two events are stored in NonSerialized delegate fields and raised only through
 * SendPropertyChanging and SendPropertyChanged.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using VALNEVIK.Huxley.API;
	using System;
  using System.Data.SqlTypes;


	/// <summary>
	/// Binary serialization covers the column fields and the entity sets; the two event delegate
	/// fields below are excluded, so a deserialized copy has no listeners attached.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Category")]
	public class PCategory : IPresentationTable, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Holds 0 on a new instance until the row is inserted; the database identity then supplies
		/// the value.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row version value. Every other mapped column uses UpdateCheck.Never, so this column is
		/// the only one compared when detecting conflicting updates.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private string _CategoryName;
		
		private string _CategoryDescription;
		
		private string _CategoryNumber;
		
		private bool _IsInactive;
		
		private global::System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		/// <summary>
		/// Each EntitySet field backs one association, matching this row's RecordID against the
		/// child's CategoryId.
		/// </summary>
		private EntitySet<PBankFeedRule> _BankFeedRule;
		
		private EntitySet<PBusinessEvent> _BusinessEvent;
		
		private EntitySet<PBusinessEventTemplate> _BusinessEventTemplate;
		
		private EntitySet<PEmployeePaymentTemplate> _EmployeePaymentTemplate;
		
		private EntitySet<PEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntitySet<PNonFinancialInventoryEvent> _NonFinancialInventoryEvent;
		
		private EntitySet<PPurchaseOrder> _PurchaseOrder;
		
		private EntitySet<PPurchaseOrderTemplate> _PurchaseOrderTemplate;
		
		private EntitySet<PPurchaseQuote> _PurchaseQuote;
		
		private EntitySet<PPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		
		private EntitySet<PSaleOrder> _SaleOrder;
		
		private EntitySet<PSaleOrderTemplate> _SaleOrderTemplate;
		
		private EntitySet<PSaleQuote> _SaleQuote;
		
		private EntitySet<PSaleQuoteTemplate> _SaleQuoteTemplate;

    /// <summary>
    /// Backing delegate for PropertyChanging. NonSerialized keeps subscribers, which may be UI or
    /// tracking objects, out of serialized state.
    /// </summary>
    [global::System.NonSerializedAttribute()]
    private global::System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvent;

    [global::System.NonSerializedAttribute()]
    private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
		
		public PCategory()
		{
			// Passing the callbacks here means every Add, Remove or Assign on a set also runs the
			// matching attach_ or detach_ method. Those methods keep the child's Category
			// reference in step with the collection. Without them a child could sit in this set
			// while still pointing at another category, or at none.
			this._BankFeedRule = new EntitySet<PBankFeedRule>(new Action<PBankFeedRule>(this.attach_BankFeedRule), new Action<PBankFeedRule>(this.detach_BankFeedRule));
			this._BusinessEvent = new EntitySet<PBusinessEvent>(new Action<PBusinessEvent>(this.attach_BusinessEvent), new Action<PBusinessEvent>(this.detach_BusinessEvent));
			this._BusinessEventTemplate = new EntitySet<PBusinessEventTemplate>(new Action<PBusinessEventTemplate>(this.attach_BusinessEventTemplate), new Action<PBusinessEventTemplate>(this.detach_BusinessEventTemplate));
			this._EmployeePaymentTemplate = new EntitySet<PEmployeePaymentTemplate>(new Action<PEmployeePaymentTemplate>(this.attach_EmployeePaymentTemplate), new Action<PEmployeePaymentTemplate>(this.detach_EmployeePaymentTemplate));
			this._EmployeePayrollDetails = new EntitySet<PEmployeePayrollDetails>(new Action<PEmployeePayrollDetails>(this.attach_EmployeePayrollDetails), new Action<PEmployeePayrollDetails>(this.detach_EmployeePayrollDetails));
			this._NonFinancialInventoryEvent = new EntitySet<PNonFinancialInventoryEvent>(new Action<PNonFinancialInventoryEvent>(this.attach_NonFinancialInventoryEvent), new Action<PNonFinancialInventoryEvent>(this.detach_NonFinancialInventoryEvent));
			this._PurchaseOrder = new EntitySet<PPurchaseOrder>(new Action<PPurchaseOrder>(this.attach_PurchaseOrder), new Action<PPurchaseOrder>(this.detach_PurchaseOrder));
			this._PurchaseOrderTemplate = new EntitySet<PPurchaseOrderTemplate>(new Action<PPurchaseOrderTemplate>(this.attach_PurchaseOrderTemplate), new Action<PPurchaseOrderTemplate>(this.detach_PurchaseOrderTemplate));
			this._PurchaseQuote = new EntitySet<PPurchaseQuote>(new Action<PPurchaseQuote>(this.attach_PurchaseQuote), new Action<PPurchaseQuote>(this.detach_PurchaseQuote));
			this._PurchaseQuoteTemplate = new EntitySet<PPurchaseQuoteTemplate>(new Action<PPurchaseQuoteTemplate>(this.attach_PurchaseQuoteTemplate), new Action<PPurchaseQuoteTemplate>(this.detach_PurchaseQuoteTemplate));
			this._SaleOrder = new EntitySet<PSaleOrder>(new Action<PSaleOrder>(this.attach_SaleOrder), new Action<PSaleOrder>(this.detach_SaleOrder));
			this._SaleOrderTemplate = new EntitySet<PSaleOrderTemplate>(new Action<PSaleOrderTemplate>(this.attach_SaleOrderTemplate), new Action<PSaleOrderTemplate>(this.detach_SaleOrderTemplate));
			this._SaleQuote = new EntitySet<PSaleQuote>(new Action<PSaleQuote>(this.attach_SaleQuote), new Action<PSaleQuote>(this.detach_SaleQuote));
			this._SaleQuoteTemplate = new EntitySet<PSaleQuoteTemplate>(new Action<PSaleQuoteTemplate>(this.attach_SaleQuoteTemplate), new Action<PSaleQuoteTemplate>(this.detach_SaleQuoteTemplate));
		}
		
		/// <summary>
		/// AutoSync.OnInsert makes the DataContext copy the identity value generated by the
		/// database into this property after an insert. Callers should not assign it themselves for
		/// new rows.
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
				// Skipping equal values keeps a no-op assignment from raising events and from
				// marking the entity as changed.
				if ((this._RecordID != value))
				{
					// Raised before the write so a change tracker can capture the original value
					// while it is still in the field.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// AutoSync.Always refreshes this value from the database after both inserts and updates.
		/// It is IsDbGenerated, so a value set in code is replaced on the next sync.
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
				if ((this._CategoryName != value))
				{
					this.SendPropertyChanging();
					this._CategoryName = value;
					this.SendPropertyChanged("CategoryName");
				}
			}
		}
		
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
		/// Bit NOT NULL maps to a non-nullable bool, so a new instance starts as false (active)
		/// unless set.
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
		/// Nullable Guid comparison is lifted. Assigning null over null, or the same Guid again,
		/// raises no events; null to a Guid, or a Guid to null, counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.Guid> UID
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
		/// One shared instance with an empty property name serves every changing notification.
		/// Listeners to PropertyChanging are not told which property is about to change.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// DateTime NOT NULL column. Values are range-checked only in the setter, so the field's
		/// initial default(DateTime) is not checked here.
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
					// SqlDateTime covers a narrower range than DateTime. For example, assigning
					// DateTime.MinValue to an instance whose LastModified is already set throws
					// here. Because the throw comes before SendPropertyChanging, the field keeps
					// its old value and no event is raised.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
            // Carries INVALID_STATE and the rejected value so the caller can report what was
            // refused.
            throw new HuxleyDataException(ExceptionCodes.INVALID_STATE, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// DeleteRule NO ACTION leaves the database to refuse deleting a category that still has
		/// rules pointing at it. The setter calls Assign, so the existing set object stays in place
		/// and its contents are replaced by the items of value. Removed and added items pass
		/// through detach_BankFeedRule and attach_BankFeedRule.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRule_Category", Storage="_BankFeedRule", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedRule> BankFeedRule
		{
			get
			{
				return this._BankFeedRule;
			}
			set
			{
				this._BankFeedRule.Assign(value);
			}
		}
		
		/// <summary>
		/// Same association shape as BankFeedRule: RecordID matched to the child's CategoryId, NO
		/// ACTION on delete, and the setter replaces contents through Assign.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Category", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PBusinessEvent> BusinessEvent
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
		public EntitySet<PBusinessEventTemplate> BusinessEventTemplate
		{
			get
			{
				return this._BusinessEventTemplate;
			}
			set
			{
				this._BusinessEventTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplate_Category", Storage="_EmployeePaymentTemplate", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplate> EmployeePaymentTemplate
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Category", Storage="_EmployeePayrollDetails", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetails> EmployeePayrollDetails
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NonFinancialInventoryEvent_Category", Storage="_NonFinancialInventoryEvent", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PNonFinancialInventoryEvent> NonFinancialInventoryEvent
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
		/// Assigning a new collection here does not swap the EntitySet instance, so references
		/// handed out earlier by the getter still see the updated contents.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrder_Category", Storage="_PurchaseOrder", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrder> PurchaseOrder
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
		public EntitySet<PPurchaseOrderTemplate> PurchaseOrderTemplate
		{
			get
			{
				return this._PurchaseOrderTemplate;
			}
			set
			{
				this._PurchaseOrderTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuote_Category", Storage="_PurchaseQuote", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuote> PurchaseQuote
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
		public EntitySet<PPurchaseQuoteTemplate> PurchaseQuoteTemplate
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrder_Category", Storage="_SaleOrder", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrder> SaleOrder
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
		public EntitySet<PSaleOrderTemplate> SaleOrderTemplate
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuote_Category", Storage="_SaleQuote", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuote> SaleQuote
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteTemplate_Category", Storage="_SaleQuoteTemplate", ThisKey="RecordID", OtherKey="CategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteTemplate> SaleQuoteTemplate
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
		/// Lock-free subscribe and unsubscribe. The accessor reads the current delegate, builds a
		/// combined or reduced copy, and stores it only if the field still equals what was read.
		/// For example, if another thread adds a handler between the read and CompareExchange, the
		/// field differs from b. The exchange then fails, a receives the newer delegate, and the
		/// loop retries with it, so neither handler is lost.
		/// </summary>
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
      add { System.ComponentModel.PropertyChangingEventHandler a = PropertyChangingEvent, b; do { b = a; System.ComponentModel.PropertyChangingEventHandler c = (System.ComponentModel.PropertyChangingEventHandler)(object)System.Delegate.Combine(b, value); a = System.Threading.Interlocked.CompareExchange(ref PropertyChangingEvent, c, b); } while ((object)a != (object)b); }
      remove { System.ComponentModel.PropertyChangingEventHandler a = PropertyChangingEvent, b; do { b = a; System.ComponentModel.PropertyChangingEventHandler c = (System.ComponentModel.PropertyChangingEventHandler)(object)System.Delegate.Remove(b, value); a = System.Threading.Interlocked.CompareExchange(ref PropertyChangingEvent, c, b); } while ((object)a != (object)b); }
		}
		
		/// <summary>
		/// Same compare-and-swap loop as PropertyChanging, applied to the PropertyChanged delegate
		/// field.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
      add { System.ComponentModel.PropertyChangedEventHandler a = PropertyChangedEvent, b; do { b = a; System.ComponentModel.PropertyChangedEventHandler c = (System.ComponentModel.PropertyChangedEventHandler)(object)System.Delegate.Combine(b, value); a = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, c, b); } while ((object)a != (object)b); }
      remove { System.ComponentModel.PropertyChangedEventHandler a = PropertyChangedEvent, b; do { b = a; System.ComponentModel.PropertyChangedEventHandler c = (System.ComponentModel.PropertyChangedEventHandler)(object)System.Delegate.Remove(b, value); a = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, c, b); } while ((object)a != (object)b); }
		}
		
		/// <summary>
		/// Called by every scalar setter and every attach_ and detach_ method before the change
		/// happens. It always passes the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
      if ((PropertyChangingEvent != null))
			{
				PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, this allocates new arguments per call so listeners
		/// receive the actual property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
      if ((PropertyChangedEvent != null))
			{
				PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a PBankFeedRule enters the BankFeedRule set. The parent first signals that it
		/// is changing, then points the child at itself, which ties the child's CategoryId to this
		/// row's RecordID.
		/// </summary>
		private void attach_BankFeedRule(PBankFeedRule entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		/// <summary>
		/// Runs on removal. Setting the child's Category to null detaches it from this category;
		/// the row itself is not deleted by this method.
		/// </summary>
		private void detach_BankFeedRule(PBankFeedRule entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_BusinessEvent(PBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_BusinessEvent(PBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_BusinessEventTemplate(PBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_BusinessEventTemplate(PBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_NonFinancialInventoryEvent(PNonFinancialInventoryEvent entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_NonFinancialInventoryEvent(PNonFinancialInventoryEvent entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		/// <summary>
		/// Also runs for each item added when the PurchaseOrder setter calls Assign, not only for
		/// direct Add calls on the set.
		/// </summary>
		private void attach_PurchaseOrder(PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_PurchaseOrder(PPurchaseOrder entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_PurchaseQuote(PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_PurchaseQuote(PPurchaseQuote entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_SaleOrder(PSaleOrder entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_SaleOrderTemplate(PSaleOrderTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		private void attach_SaleQuote(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		private void detach_SaleQuote(PSaleQuote entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
		
		/// <summary>
		/// The attach_ and detach_ methods raise only a changing notification on this category,
		/// never a changed one. Listeners to PropertyChanged on this object are not told when a
		/// collection's membership changes.
		/// </summary>
		private void attach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = this;
		}
		
		/// <summary>
		/// Last detach callback. Like the others, it clears the back-reference and leaves deletion
		/// of the child row to whatever code submits changes.
		/// </summary>
		private void detach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Category = null;
		}
	}
}
#pragma warning restore 1591
