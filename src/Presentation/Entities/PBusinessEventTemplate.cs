/*
 * Maps the BusinessEventTemplate table for LINQ to SQL as a class hierarchy: when a row is read,
 * the integer Type column picks which subclass is built, and code 1 maps to the base class, which
 * is also the default. Every mapped setter skips unchanged values and wraps each real change in
 * PropertyChanging and PropertyChanged events, which the change tracker relies on. Foreign-key id
 * setters refuse edits once their association is loaded or assigned. Setters of two-way
 * associations keep the related object's collection and the key column in step.
 * PBaseTransferEventTemplate adds amount columns that are checked to fit Decimal(19,6), and a card
 * association built the same way.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="BusinessEventTemplate")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="11", Type=typeof(PInventoryAdjustmentEventTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PBaseTransferEventTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="10", Type=typeof(PBuildItemEventTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PBusinessEventTemplate), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PGeneralAccountingEventTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="6", Type=typeof(PSaleEventTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="9", Type=typeof(PTransferMoneyEventTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PCashReceiptEventTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PCashPaymentEventTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="7", Type=typeof(PPurchaseEventTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="8", Type=typeof(PReceiveItemEventTemplate))]
	[global::System.Serializable()]
	public partial class PBusinessEventTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		// Every PropertyChanging event reuses this one instance with an empty property name, so
		// listeners learn that something is about to change but not what.
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(System.String.Empty);
		
		// Protected so subclasses can read the key directly. The database assigns it as an
		// identity column, and it is copied back into the entity after insert.
		protected int _RecordID;
		// Row version used for optimistic concurrency: the database generates it, and
		// AutoSync.Always refreshes it after every insert and update. That is why the other
		// columns can use UpdateCheck.Never.
		private Binary _ChangeCtr;
		
		// Discriminator value. The InheritanceMapping codes above are matched against it when rows
		// are materialised.
		private int _Type;
		
		private System.DateTime _DateCreated;

		private string _Description;
		
		private string _Memo;
		
		// Foreign key behind the Category association. Its setter and the Category setter must
		// agree, so change it through only one of them.
		private System.Nullable<int> _CategoryId;
		
		// Foreign key behind the Currency association.
		private System.Nullable<int> _ForeignCurrencyId;
		
		// Limited to three characters by the NVarChar(3) column type.
		private string _ForeignCurrencyCode;
		
		// Foreign key behind the Session association.
		private System.Nullable<int> _SessionId;

		private bool _DateOccurredIs13Period;
		
		private string _Text01;
		
		private string _Text02;
		
		private string _Text03;
		
		private bool _TaxInclusiveAmounts;
		
		private System.Nullable<bool> _SaveChanges;								
		
        private System.Nullable<bool> _TaxablePaymentsReporting;                                                                                               

		// Single-valued association references. They start empty and unloaded until assigned or
		// lazily filled by the data context.
		private EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PCategory> _Category;

		private EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PCurrency> _Currency;

		private EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PSession> _Session;

		// One-to-many children whose foreign keys point at this template's RecordID.
		private EntitySet<global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty> _EventTemplateProperty;

		private EntitySet<global::VALNEVIK.Huxley.Presentation.Entities.PBusinessEvent> _BusinessEvent;

		public PBusinessEventTemplate()
		{
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false.
			// That lets the id setters accept changes until a reference is set.
			this._Category = default(EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PCategory>);
			this._Currency = default(EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PCurrency>);
            this._Session = default(EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PSession>);
			// The attach and detach callbacks passed here run whenever an item is added to or
			// removed from the set, so each child's back-reference follows collection edits.
			this._EventTemplateProperty = new EntitySet<global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty>(new Action<global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty>(this.attach_EventTemplateProperty), new Action<global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty>(this.detach_EventTemplateProperty));
			this._BusinessEvent = new EntitySet<global::VALNEVIK.Huxley.Presentation.Entities.PBusinessEvent>(new Action<global::VALNEVIK.Huxley.Presentation.Entities.PBusinessEvent>(this.attach_BusinessEvent), new Action<global::VALNEVIK.Huxley.Presentation.Entities.PBusinessEvent>(this.detach_BusinessEvent));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Equal values return early, so assigning the same id raises no events and does
				// not mark the entity dirty.
				if ((this._RecordID != value))
				{                    
                    // The changing event must fire before the field is written, so the tracker can
                    // capture the original state.
                    this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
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
		
		// IsDiscriminator: changing this value changes which subclass the row will load as the
		// next time it is read.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", IsDiscriminator=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if ((this._DateCreated != value))
				{
                    // Rejects dates outside the SQL Server datetime range before any event fires,
                    // so a failed set leaves the entity untouched. For example, DateTime.MinValue
                    // (year 1) is earlier than the SqlDateTime minimum of 1753-01-01 and throws.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new API.HuxleyDataException(API.ExceptionCodes.TEDateIsInvalid, "Invalid Date",
                            new object[] { value });
                    }

					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
				}
			}
		}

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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if ((this._CategoryId != value))
				{
					// Once a Category object is loaded or assigned, the id must change through the
					// Category property. Otherwise the key and the object could disagree.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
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
					// Same rule as CategoryId: after the Currency reference is loaded or assigned,
					// this id cannot be set directly.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyCode", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}
			set
			{
				if ((this._ForeignCurrencyCode != value))
				{
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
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
					// Same rule as CategoryId, guarded by the Session reference.
					if (this._Session.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
				}
			}
		}
		
		// The remaining scalar columns follow the same pattern: an equality guard, then changing,
		// write and changed. No extra validation applies.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOccurredIs13Period", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DateOccurredIs13Period
		{
			get
			{
				return this._DateOccurredIs13Period;
			}
			set
			{
				if ((this._DateOccurredIs13Period != value))
				{
					this.SendPropertyChanging();
					this._DateOccurredIs13Period = value;
					this.SendPropertyChanged("DateOccurredIs13Period");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text01", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Text01
		{
			get
			{
				return this._Text01;
			}
			set
			{
				if ((this._Text01 != value))
				{
					this.SendPropertyChanging();
					this._Text01 = value;
					this.SendPropertyChanged("Text01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text02", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Text02
		{
			get
			{
				return this._Text02;
			}
			set
			{
				if ((this._Text02 != value))
				{
					this.SendPropertyChanging();
					this._Text02 = value;
					this.SendPropertyChanged("Text02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text03", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Text03
		{
			get
			{
				return this._Text03;
			}
			set
			{
				if ((this._Text03 != value))
				{
					this.SendPropertyChanging();
					this._Text03 = value;
					this.SendPropertyChanged("Text03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxInclusiveAmounts", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool TaxInclusiveAmounts
		{
			get
			{
				return this._TaxInclusiveAmounts;
			}
			set
			{
				if ((this._TaxInclusiveAmounts != value))
				{
					this.SendPropertyChanging();
					this._TaxInclusiveAmounts = value;
					this.SendPropertyChanged("TaxInclusiveAmounts");
				}
			}
		}
		
		// Nullable bit column, so null is a third state distinct from false.
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaveChanges", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> SaveChanges
		{
			get
			{
				return this._SaveChanges;
			}
			set
			{
				if ((this._SaveChanges != value))
				{
					this.SendPropertyChanging();
					this._SaveChanges = value;
					this.SendPropertyChanged("SaveChanges");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TaxablePaymentsReporting", DbType = "Bit", UpdateCheck = UpdateCheck.Never)]                  
        public System.Nullable<bool> TaxablePaymentsReporting                                                                                                                      
        {                                                                                                                                                                          
            get                                                                                                                                                                    
            {                                                                                                                                                                      
                return this._TaxablePaymentsReporting;                                                                                                                             
            }                                                                                                                                                                      
            set                                                                                                                                                                    
            {                                                                                                                                                                      
                if ((this._TaxablePaymentsReporting != value))                                                                                                                     
                {                                                                                                                                                                  
                    this.SendPropertyChanging();                                                                                                                                   
                    this._TaxablePaymentsReporting = value;                                                                                                                            
                    this.SendPropertyChanged("TaxablePaymentsReporting");                                                                                                          
                }                                                                                                                                                                  
            }                                                                                                                                                                      
        }                                                                                                                                                                         
		
		// Many-to-one link: CategoryId on this row matches RecordID on the category row.
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public global::VALNEVIK.Huxley.Presentation.Entities.PCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				global::VALNEVIK.Huxley.Presentation.Entities.PCategory previousValue = this._Category.Entity;
				// Runs when the reference actually differs, or when nothing has been loaded or
				// assigned yet. In that second case, even assigning null on a fresh entity goes
				// through and clears CategoryId.
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the entity is removed from the old
						// category's collection. Any write back to Category during that removal
						// then finds nothing to change under the guard above, which prevents a
						// loop.
						this._Category.Entity = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						// Adding to the new category's collection keeps the other side of the
						// association consistent in memory.
						value.BusinessEventTemplate.Add(this);
						// The key copies the related RecordID so that the column and the object
						// agree. Setting the object to null below resets the key to null as well.
						this._CategoryId = value.RecordID;
					}
					else
					{
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		// Many-to-one link through ForeignCurrencyId to the currency's RecordID.
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public global::VALNEVIK.Huxley.Presentation.Entities.PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// Replaces the reference only when a different object is given, raising both
				// notifications around the write.
				if ((this._Currency.Entity != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		// Many-to-one link through SessionId. The setter mirrors the Category pattern: it unhooks
		// the old session's collection, hooks the new one and copies its RecordID into SessionId.
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Session", Storage="_Session", ThisKey="SessionId", OtherKey="RecordID", IsForeignKey=true)]
		public global::VALNEVIK.Huxley.Presentation.Entities.PSession Session
		{
			get
			{
				return this._Session.Entity;
			}
			set
			{
				global::VALNEVIK.Huxley.Presentation.Entities.PSession previousValue = this._Session.Entity;
				// As with Category, the unloaded case lets a first assignment of null clear
				// SessionId.
				if (((previousValue != value) 
							|| (this._Session.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Session.Entity = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}
					this._Session.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplate.Add(this);
						this._SessionId = value.RecordID;
					}
					else
					{
						this._SessionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Session");
				}
			}
		}
		
		// One-to-many: each property row's BusinessEventTemplateId holds this template's RecordID.
		// The NO ACTION rule means deleting the template does not cascade to these rows.
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EventTemplateProperty_BusinessEventTemplate", Storage="_EventTemplateProperty", ThisKey="RecordID", OtherKey="BusinessEventTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty> EventTemplateProperty
		{
			get
			{
				return this._EventTemplateProperty;
			}
			set
			{
				// Assign replaces the set's contents rather than the set object, so the attach and
				// detach callbacks run for the items added and removed.
				this._EventTemplateProperty.Assign(value);
			}
		}
		
		// One-to-many: business events whose SourceTemplateId equals this RecordID. Deletes do not
		// cascade.
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_BusinessEventTemplate", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="SourceTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<global::VALNEVIK.Huxley.Presentation.Entities.PBusinessEvent> BusinessEvent
		{
			get
			{
				return this._BusinessEvent;
			}
			set
			{
				// Like EventTemplateProperty, it replaces the contents in place so the callbacks
				// keep each event's back-reference in step.
				this._BusinessEvent.Assign(value);
			}
		}
		
		// The backing delegate fields are excluded from serialisation, so subscribers are not
		// serialised along with the [Serializable] entity.
		[field: global::System.NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		// Virtual so subclasses can hook every pending change. It is called by each setter and by
		// the collection callbacks below.
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		// Unlike the changing event, this allocates fresh arguments carrying the property name on
		// every call.
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		// Called by the EventTemplateProperty set when an item is added. It notifies before
		// changing and then points the child's BusinessEventTemplate at this template, which lets
		// the child's own setter update its key.
		private void attach_EventTemplateProperty(global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventTemplate = this;
		}
		
		// Called when an item leaves the set. It clears the child's back-reference so the child no
		// longer refers to this template.
		private void detach_EventTemplateProperty(global::VALNEVIK.Huxley.Presentation.Entities.PEventTemplateProperty entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventTemplate = null;
		}

		// Called when a business event is added to BusinessEvent. It makes that event refer back
		// to this template.
		private void attach_BusinessEvent(global::VALNEVIK.Huxley.Presentation.Entities.PBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventTemplate = this;
		}
		
		// Called when a business event is removed from BusinessEvent. It clears the event's
		// back-reference.
		private void detach_BusinessEvent(global::VALNEVIK.Huxley.Presentation.Entities.PBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventTemplate = null;
		}

	}

    [global::System.Serializable()]
    public partial class PBaseTransferEventTemplate : PBusinessEventTemplate
    {

        /// <summary>
        /// Stored as Decimal(19,6). The setter checks each non-null value fits before accepting it.
        /// </summary>
        private System.Nullable<decimal> _Amount;

        private System.Nullable<decimal> _AmountForeign;

        /// <summary>
        /// Foreign key behind the Card association. It is guarded like CategoryId.
        /// </summary>
        private System.Nullable<int> _CardId;                                        
       
        private EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PCard> _Card;    

        public PBaseTransferEventTemplate()
        {
            // The card reference starts empty and unloaded, so CardId can be set directly until a
            // Card is assigned or loaded.
            this._Card = default(EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PCard>);                    
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Amount", DbType = "Decimal(19,6)")]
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
                    // Null skips the range check and clears the column.
                    if (value != null)
                    {
                        try
                        {
                            // Used only as a check, and the converted result is discarded, so the
                            // original decimal is stored. Precision 19 with scale 6 leaves 13
                            // digits before the point. For example, 9999999999999.5 passes, while
                            // 10000000000000 (14 integer digits) overflows and throws.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Any conversion failure is rethrown as the application's data
                            // exception before events fire, so the old amount stays in place.
                            throw new API.HuxleyDataException(API.ExceptionCodes.TEDecimalWasTooLarge, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AmountForeign", DbType = "Decimal(19,6)")]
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
                            // Same Decimal(19,6) fit check as Amount, applied to the
                            // foreign-currency amount.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new API.HuxleyDataException(API.ExceptionCodes.TEDecimalWasTooLarge, ex);
                        }
                    }

                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CardId", DbType = "Int")]
        public System.Nullable<int> CardId
        {
            get
            {
                return this._CardId;
            }
            set
            {
                if ((this._CardId != value))
                {
                    // Once the Card reference is loaded or assigned, the key must change through
                    // Card.
                    if (this._Card.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CardId = value;
                    this.SendPropertyChanged("CardId");
                }
            }
        }

        /// <summary>
        /// Many-to-one link: CardId matches the card's RecordID. The setter mirrors Category: it
        /// unhooks the old card's collection, hooks the new one and syncs CardId.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_BusinessEventTemplate_Card", Storage = "_Card", ThisKey = "CardId", OtherKey = "RecordID", IsForeignKey = true)]
        public global::VALNEVIK.Huxley.Presentation.Entities.PCard Card
        {
            get
            {
                return this._Card.Entity;
            }
            set
            {
                global::VALNEVIK.Huxley.Presentation.Entities.PCard previousValue = this._Card.Entity;
                // Also runs when the reference has never been loaded, so a first assignment of
                // null still resets CardId.
                if (((previousValue != value) 
                            || (this._Card.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before removal, so a write back from the old card's collection
                        // meets the guard above and does nothing.
                        this._Card.Entity = null;
                        previousValue.BusinessEventTemplate.Remove(this);
                    }
                    this._Card.Entity = value;
                    if ((value != null))
                    {
                        value.BusinessEventTemplate.Add(this);
                        // Keeps the key column equal to the new card's RecordID. A null card sets
                        // CardId to null in the branch below.
                        this._CardId = value.RecordID;
                    }
                    else
                    {
                        this._CardId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Card");
                }
            }
        }
    }
}
#pragma warning restore 1591
