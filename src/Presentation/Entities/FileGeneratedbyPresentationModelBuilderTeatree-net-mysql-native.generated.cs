/*
 * Maps two database-backed entities for change tracking through LINQ to SQL attributes.
 * PPaySuperannuationEventLine extends PBusinessEventLine with four foreign-key columns. Each key
 * is paired with an EntityRef, and its association setter keeps the key, the reference and the
 * other side's PaySuperannuationEventLine collection consistent. PPaymentDetails maps the
 * PaymentDetails table, raises change notifications, and owns five EntitySets whose attach and
 * detach callbacks point each child's PaymentDetails back at it. Once a reference has been loaded
 * or assigned, its raw key setter throws, so from then on keys must change through the association
 * properties.
 */
#pragma warning disable 1591 // Disables the warning CS1591 (missing comments for public member). This prevents a warning if the user turns on the nag and doesn't remove the comments.

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;	// framework namespace
	using System.ComponentModel;	// framework namespace
	using System.Data;	// framework namespace
	using System.Runtime.Serialization;	// framework namespace
	using System.Data.Linq;	// framework namespace
	using System.Data.Linq.Mapping;	// framework namespace
	using System.Data.SqlTypes;	// framework namespace
/// <summary>Entity class  <br/><br/></summary>
	[global::System.Serializable]
	public class PPaySuperannuationEventLine : PBusinessEventLine
	{
		/// <summary>
		/// Nullable because the parent key column is plain Int. Clearing PaySuperannuationEvent
		/// resets it to null, where the three int keys reset to 0.
		/// </summary>
		private System.Nullable< int> _ParentBusinessEventId;
		/// <summary>
		/// Each int key mirrors the RecordID of its referenced entity and is overwritten whenever
		/// that reference is set.
		/// </summary>
		private int _SuperannuationFundId;
		private int _EmployeePaymentEventId;
		private int _EmployeePaymentEventLineId;
		/// <summary>
		/// An EntityRef holds the associated object plus a loaded-or-assigned flag. The key setters
		/// test that flag to decide whether a direct key change is still allowed.
		/// </summary>
		private EntityRef<PEmployeePaymentEvent> _EmployeePaymentEvent;
		private EntityRef<PSuperannuationFund> _SuperannuationFund;

		/// <summary>
		/// Default EntityRefs start empty and unloaded, so on a new instance the raw key setters
		/// can still be used until a reference is loaded or assigned.
		/// </summary>
		public PPaySuperannuationEventLine()
		{
			this._EmployeePaymentEvent = default(EntityRef<PEmployeePaymentEvent>);
			this._SuperannuationFund = default(EntityRef<PSuperannuationFund>);
			this._EmployeePaymentEventLine = default(EntityRef<PEmployeePaymentEventLineBase>);
			this._PaySuperannuationEvent = default(EntityRef<PPaySuperannuationEvent>);
		}

	    [global::System.Data.Linq.Mapping.Column(Storage="_ParentBusinessEventId", DbType="Int")]
	    public System.Nullable< int> ParentBusinessEventId
	    {
		    get
		    {
			    return this._ParentBusinessEventId;
		    }
		    set
		    {
			    // Writing the value already held returns early, so no change notifications are
			    // raised.
			    if((this._ParentBusinessEventId != value))
			    {
				    // After the parent reference is loaded or assigned, changing the key here
				    // throws. The PaySuperannuationEvent setter writes _ParentBusinessEventId
				    // directly, so it bypasses this guard.
				    if(this._PaySuperannuationEvent.HasLoadedOrAssignedValue)
				    {
					    throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
				    }
				    // Changing is raised before the write and Changed after it, so a tracker
				    // listening to PropertyChanging can record the entity before its value moves.
				    this.SendPropertyChanging();
				    this._ParentBusinessEventId = value;
				    this.SendPropertyChanged("ParentBusinessEventId");
			    }
		    }
	    }
	    [global::System.Data.Linq.Mapping.Column(Storage="_SuperannuationFundId", DbType="Int")]
	    public int SuperannuationFundId
	    {
		    get
		    {
			    return this._SuperannuationFundId;
		    }
		    set
		    {
			    if((this._SuperannuationFundId != value))
			    {
				    // Same rule as the other keys: once SuperannuationFund holds a loaded or
				    // assigned value, change the fund through that property instead.
				    if(this._SuperannuationFund.HasLoadedOrAssignedValue)
				    {
					    throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
				    }
				    this.SendPropertyChanging();
				    this._SuperannuationFundId = value;
				    this.SendPropertyChanged("SuperannuationFundId");
			    }
		    }
	    }
	    [global::System.Data.Linq.Mapping.Column(Storage="_EmployeePaymentEventId", DbType="Int")]
	    public int EmployeePaymentEventId
	    {
		    get
		    {
			    return this._EmployeePaymentEventId;
		    }
		    set
		    {
			    if((this._EmployeePaymentEventId != value))
			    {
				    if(this._EmployeePaymentEvent.HasLoadedOrAssignedValue)
				    {
					    throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
				    }
				    this.SendPropertyChanging();
				    this._EmployeePaymentEventId = value;
				    this.SendPropertyChanged("EmployeePaymentEventId");
			    }
		    }
	    }
	    [global::System.Data.Linq.Mapping.Column(Storage="_EmployeePaymentEventLineId", DbType="Int")]
	    public int EmployeePaymentEventLineId
	    {
		    get
		    {
			    return this._EmployeePaymentEventLineId;
		    }
		    set
		    {
			    if((this._EmployeePaymentEventLineId != value))
			    {
				    if(this._EmployeePaymentEventLine.HasLoadedOrAssignedValue)
				    {
					    throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
				    }
				    this.SendPropertyChanging();
				    this._EmployeePaymentEventLineId = value;
				    this.SendPropertyChanged("EmployeePaymentEventLineId");
			    }
		    }
	    }
	    /// <summary>
	    /// Joins EmployeePaymentEventId on this row to RecordID on PEmployeePaymentEvent.
	    /// IsForeignKey marks this side as the child that holds the key.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.Association(Name="FK_BusinessEventLine_BusinessEvent1", Storage="_EmployeePaymentEvent", ThisKey="EmployeePaymentEventId", OtherKey="RecordID", IsForeignKey=true)]
	    public PEmployeePaymentEvent EmployeePaymentEvent
	    {
		    get
		    {
			    return this._EmployeePaymentEvent.Entity;
		    }
		    set
		    {
			    PEmployeePaymentEvent previousValue = this._EmployeePaymentEvent.Entity;
			    // The setter also proceeds when the value is unchanged but the reference was never
			    // loaded or assigned. That lets a first assignment, even of null, take effect and
			    // set the flag.
			    if(((previousValue != value) || (this._EmployeePaymentEvent.HasLoadedOrAssignedValue == false)))
			    {
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						// The reference is cleared before removing this line from the old parent's
						// collection. If that collection's removal callback sets this property to
						// null, the setter then sees null equal to null with an assigned value and
						// stops instead of looping.
						this._EmployeePaymentEvent.Entity = null;
						previousValue.PaySuperannuationEventLine.Remove(this);
					}
					// The new entity is stored before the Add below. If the add callback assigns
					// this same parent back, the setter sees an equal, assigned value and returns.
					this._EmployeePaymentEvent.Entity = value;
					if((value != null))
					{
						value.PaySuperannuationEventLine.Add(this);
						// The key is taken from the parent's current RecordID at assignment time;
						// for example, an event with RecordID 42 sets EmployeePaymentEventId to
						// 42.
						this._EmployeePaymentEventId = value.RecordID;
					}
					else
					{
						// Clearing the reference sets the int key to 0 rather than leaving the old
						// id behind.
						this._EmployeePaymentEventId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentEvent");
				}
			}
		}
	    [global::System.Data.Linq.Mapping.Association(Name="FK_BusinessEventLine_SuperannuationFund", Storage="_SuperannuationFund", ThisKey="SuperannuationFundId", OtherKey="RecordID", IsForeignKey=true)]
	    public PSuperannuationFund SuperannuationFund
	    {
		    get
		    {
			    return this._SuperannuationFund.Entity;
		    }
		    set
		    {
			    PSuperannuationFund previousValue = this._SuperannuationFund.Entity;
			    // Example: moving from fund A to fund B with RecordID 7 removes this line from A's
			    // PaySuperannuationEventLine set, adds it to B's, and sets SuperannuationFundId to
			    // 7. Assigning null sets it to 0.
			    if(((previousValue != value) || (this._SuperannuationFund.HasLoadedOrAssignedValue == false)))
			    {
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						this._SuperannuationFund.Entity = null;
						previousValue.PaySuperannuationEventLine.Remove(this);
					}
					this._SuperannuationFund.Entity = value;
					if((value != null))
					{
						value.PaySuperannuationEventLine.Add(this);
						this._SuperannuationFundId = value.RecordID;
					}
					else
					{
						this._SuperannuationFundId = default(int);
					}
					this.SendPropertyChanged("SuperannuationFund");
				}
			}
		}
		#region Foreign key -> primary key (EmployeePaymentEventLine) update handler	
		/// <summary>
		/// Declared inside the region, but the constructor initialises it together with the other
		/// references.
		/// </summary>
		private EntityRef<PEmployeePaymentEventLineBase> _EmployeePaymentEventLine;
		
		/// <summary>
		/// Matches EmployeePaymentEventLineId to RecordID on PEmployeePaymentEventLineBase, so any
		/// subtype of that base can be assigned here.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "FK_BusinessEventLine_EmployeePaymentEventLine", Storage = "_EmployeePaymentEventLine", ThisKey = "EmployeePaymentEventLineId", OtherKey = "RecordID", IsForeignKey = true)]
		public PEmployeePaymentEventLineBase EmployeePaymentEventLine
		{
			get
			{
				return this._EmployeePaymentEventLine.Entity;
			}
			set
			{
				PEmployeePaymentEventLineBase previousValue = this._EmployeePaymentEventLine.Entity;
				if (((previousValue != value) 
							|| (this._EmployeePaymentEventLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePaymentEventLine.Entity = null;
						previousValue.PaySuperannuationEventLine.Remove(this);
					}
					this._EmployeePaymentEventLine.Entity = value;
					if ((value != null))
					{
						// The referenced line keeps its own PaySuperannuationEventLine collection,
						// which gets this line added so both sides agree.
						value.PaySuperannuationEventLine.Add(this);
						this._EmployeePaymentEventLineId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentEventLineId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentEventLine");
				}
			}
		}
		#endregion
		
		#region Foreign key -> primary key (ParentBusinessEvent) update handler	
		private EntityRef<PPaySuperannuationEvent> _PaySuperannuationEvent;
		
		/// <summary>
		/// Uses the nullable ParentBusinessEventId as its key, so a line may exist without a parent
		/// event.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name = "FK_BusinessEventLine_BusinessEvent", Storage = "_PaySuperannuationEvent", ThisKey = "ParentBusinessEventId", OtherKey = "RecordID", IsForeignKey = true)]
		public PPaySuperannuationEvent PaySuperannuationEvent
		{
			get
			{
				return this._PaySuperannuationEvent.Entity;
			}
			set
			{
				PPaySuperannuationEvent previousValue = this._PaySuperannuationEvent.Entity;
				if (((previousValue != value) 
							|| (this._PaySuperannuationEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaySuperannuationEvent.Entity = null;
						previousValue.PaySuperannuationEventLine.Remove(this);
					}
					this._PaySuperannuationEvent.Entity = value;
					if ((value != null))
					{
						value.PaySuperannuationEventLine.Add(this);
						this._ParentBusinessEventId = value.RecordID;
					}
					else
					{
						// Clearing the parent sets the key to null, not 0, matching the nullable
						// column.
						this._ParentBusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaySuperannuationEvent");
				}
			}
		}
		#endregion
	}
	
	/// <summary>Entity class which represents the entity 'PaymentDetails'.<br/><br/></summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.Table(Name="PaymentDetails")]
	public class PPaymentDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
	    /// <summary>
	    /// Identity primary key; it stays 0 on a new instance until an insert fills it.
	    /// </summary>
	    private int _RecordID;
	    /// <summary>
	    /// Row version value written by the database and used as the concurrency token for updates.
	    /// </summary>
	    private global::System.Data.Linq.Binary _ChangeCtr;
	    private int _PaymentMethodId;
	    private string _Notes;
	    private string _CardName;
	    private string _BankNumber;
	    private string _AccountNumber;
	    private string _AccountName;
	    private string _ChequeNumber;
	    private string _AuthorisationCode;
	    private string _CardNumber;
	    private EntityRef<PPaymentMethod> _PaymentMethod;
	    /// <summary>
	    /// One-to-many child collections that reference this row through their PaymentDetailsId
	    /// column.
	    /// </summary>
	    private EntitySet<PCashReceiptEvent> _BusinessEvent;
	    private EntitySet<PReceivePaymentEvent> _ReceivePaymentEvent;
	    private EntitySet<PReceiveRefundEvent> _ReceiveRefundEvent;
	    private EntitySet<PCashReceiptEventTemplate> _BusinessEventTemplate;
	    private EntitySet<PCard> _Card;
		
		public PPaymentDetails()
		{
			this._PaymentMethod = default(EntityRef<PPaymentMethod>);
			// Each EntitySet gets the matching attach and detach callbacks. Adding to or removing
			// from a set then updates the child's PaymentDetails reference.
			this._BusinessEvent = new EntitySet<PCashReceiptEvent>(this.attach_BusinessEvent, this.detach_BusinessEvent);
			this._ReceivePaymentEvent = new EntitySet<PReceivePaymentEvent>(this.attach_ReceivePaymentEvent, this.detach_ReceivePaymentEvent);
			this._ReceiveRefundEvent = new EntitySet<PReceiveRefundEvent>(this.attach_ReceiveRefundEvent, this.detach_ReceiveRefundEvent);
			this._BusinessEventTemplate = new EntitySet<PCashReceiptEventTemplate>(this.attach_BusinessEventTemplate, this.detach_BusinessEventTemplate);
			this._Card = new EntitySet<PCard>(this.attach_Card, this.detach_Card);
		}
			
	    /// <summary>
	    /// AutoSync.OnInsert makes LINQ to SQL read the generated identity back after SubmitChanges
	    /// inserts the row.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
	    public int RecordID
	    {
		    get
		    {
			    return this._RecordID;
		    }
		    set
		    {
			    if((this._RecordID != value))
			    {
				    this.SendPropertyChanging();
				    this._RecordID = value;
				    this.SendPropertyChanged("RecordID");
			    }
		    }
	    }
	    /// <summary>
	    /// IsVersion with AutoSync.Always means the rowversion is refreshed after every insert and
	    /// update. Because all other columns use UpdateCheck.Never, this single value decides
	    /// whether an update meets a concurrency conflict.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
	    public global::System.Data.Linq.Binary ChangeCtr
	    {
		    get
		    {
			    return this._ChangeCtr;
		    }
		    set
		    {
			    if((this._ChangeCtr != value))
			    {
				    this.SendPropertyChanging();
				    this._ChangeCtr = value;
				    this.SendPropertyChanged("ChangeCtr");
			    }
		    }
	    }
	    /// <summary>
	    /// Required key of the payment method. It throws on change once PaymentMethod has been
	    /// loaded or assigned.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.Column(Storage="_PaymentMethodId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
	    public int PaymentMethodId
	    {
		    get
		    {
			    return this._PaymentMethodId;
		    }
		    set
		    {
			    if((this._PaymentMethodId != value))
			    {
				    if(this._PaymentMethod.HasLoadedOrAssignedValue)
				    {
					    throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
				    }
				    this.SendPropertyChanging();
				    this._PaymentMethodId = value;
				    this.SendPropertyChanged("PaymentMethodId");
			    }
		    }
	    }
	    /// <summary>
	    /// The setter does no length check; the NVarChar sizes in these mappings are enforced only
	    /// when the row is written.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.Column(Storage="_Notes", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
	    public string Notes
	    {
		    get
		    {
			    return this._Notes;
		    }
		    set
		    {
			    // String inequality compares by value, so assigning identical text raises nothing,
			    // while null and empty string count as different.
			    if((this._Notes != value))
			    {
				    this.SendPropertyChanging();
				    this._Notes = value;
				    this.SendPropertyChanged("Notes");
			    }
		    }
	    }
	    [global::System.Data.Linq.Mapping.Column(Storage="_CardName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	    public string CardName
	    {
		    get
		    {
			    return this._CardName;
		    }
		    set
		    {
			    if((this._CardName != value))
			    {
				    this.SendPropertyChanging();
				    this._CardName = value;
				    this.SendPropertyChanged("CardName");
			    }
		    }
	    }
	    [global::System.Data.Linq.Mapping.Column(Storage="_BankNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	    public string BankNumber
	    {
		    get
		    {
			    return this._BankNumber;
		    }
		    set
		    {
			    if((this._BankNumber != value))
			    {
				    this.SendPropertyChanging();
				    this._BankNumber = value;
				    this.SendPropertyChanged("BankNumber");
			    }
		    }
	    }
	    [global::System.Data.Linq.Mapping.Column(Storage="_AccountNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	    public string AccountNumber
	    {
		    get
		    {
			    return this._AccountNumber;
		    }
		    set
		    {
			    if((this._AccountNumber != value))
			    {
				    this.SendPropertyChanging();
				    this._AccountNumber = value;
				    this.SendPropertyChanged("AccountNumber");
			    }
		    }
	    }
	    [global::System.Data.Linq.Mapping.Column(Storage="_AccountName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	    public string AccountName
	    {
		    get
		    {
			    return this._AccountName;
		    }
		    set
		    {
			    if((this._AccountName != value))
			    {
				    this.SendPropertyChanging();
				    this._AccountName = value;
				    this.SendPropertyChanged("AccountName");
			    }
		    }
	    }
	    [global::System.Data.Linq.Mapping.Column(Storage="_ChequeNumber", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
	    public string ChequeNumber
	    {
		    get
		    {
			    return this._ChequeNumber;
		    }
		    set
		    {
			    if((this._ChequeNumber != value))
			    {
				    this.SendPropertyChanging();
				    this._ChequeNumber = value;
				    this.SendPropertyChanged("ChequeNumber");
			    }
		    }
	    }
	    [global::System.Data.Linq.Mapping.Column(Storage="_AuthorisationCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	    public string AuthorisationCode
	    {
		    get
		    {
			    return this._AuthorisationCode;
		    }
		    set
		    {
			    if((this._AuthorisationCode != value))
			    {
				    this.SendPropertyChanging();
				    this._AuthorisationCode = value;
				    this.SendPropertyChanged("AuthorisationCode");
			    }
		    }
	    }
	    /// <summary>
	    /// Fixed-width NChar(4): values shorter than four characters are padded by the database
	    /// column type.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.Column(Storage="_CardNumber", DbType="NChar(4)", UpdateCheck=UpdateCheck.Never)]
	    public string CardNumber
	    {
		    get
		    {
			    return this._CardNumber;
		    }
		    set
		    {
			    if((this._CardNumber != value))
			    {
				    this.SendPropertyChanging();
				    this._CardNumber = value;
				    this.SendPropertyChanged("CardNumber");
			    }
		    }
	    }
	    [global::System.Data.Linq.Mapping.Association(Name="FK_PaymentDetails_PaymentMethod", Storage="_PaymentMethod", ThisKey="PaymentMethodId", OtherKey="RecordID", IsForeignKey=true)]
	    public PPaymentMethod PaymentMethod
	    {
		    get
		    {
			    return this._PaymentMethod.Entity;
		    }
		    set
		    {
			    // Same swap as the event-line associations, except the other side's collection
			    // here is PaymentDetails on the payment method.
			    PPaymentMethod previousValue = this._PaymentMethod.Entity;
			    if(((previousValue != value) || (this._PaymentMethod.HasLoadedOrAssignedValue == false)))
			    {
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						this._PaymentMethod.Entity = null;
						previousValue.PaymentDetails.Remove(this);
					}
					this._PaymentMethod.Entity = value;
					if((value != null))
					{
						value.PaymentDetails.Add(this);
						this._PaymentMethodId = value.RecordID;
					}
					else
					{
						this._PaymentMethodId = default(int);
					}
					this.SendPropertyChanged("PaymentMethod");
				}
			}
		}
	    
	    /// <summary>
	    /// ThisKey is this row's RecordID and OtherKey is PaymentDetailsId on each
	    /// PCashReceiptEvent. With DeleteRule NO ACTION, child rows are not removed with this row.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.Association(Name="FK_BusinessEvent_PaymentDetails", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="PaymentDetailsId", DeleteRule="NO ACTION")]
	    public EntitySet<PCashReceiptEvent> BusinessEvent
	    {
		    get
		    {
			    return this._BusinessEvent;
		    }
		    set
		    {
			    // Assign replaces the contents of the existing EntitySet rather than the set
			    // object, so the callbacks wired in the constructor stay attached.
			    this._BusinessEvent.Assign(value);
		    }
	    }
	    
	    /// <summary>
	    /// Shares the association name with BusinessEvent and ReceiveRefundEvent; the three differ
	    /// only in the child type they load.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.Association(Name="FK_BusinessEvent_PaymentDetails", Storage="_ReceivePaymentEvent", ThisKey="RecordID", OtherKey="PaymentDetailsId", DeleteRule="NO ACTION")]
	    public EntitySet<PReceivePaymentEvent> ReceivePaymentEvent
	    {
		    get
		    {
			    return this._ReceivePaymentEvent;
		    }
		    set
		    {
			    this._ReceivePaymentEvent.Assign(value);
		    }
	    }
	    
	    [global::System.Data.Linq.Mapping.Association(Name="FK_BusinessEvent_PaymentDetails", Storage="_ReceiveRefundEvent", ThisKey="RecordID", OtherKey="PaymentDetailsId", DeleteRule="NO ACTION")]
	    public EntitySet<PReceiveRefundEvent> ReceiveRefundEvent
	    {
		    get
		    {
			    return this._ReceiveRefundEvent;
		    }
		    set
		    {
			    this._ReceiveRefundEvent.Assign(value);
		    }
	    }
	    
	    [global::System.Data.Linq.Mapping.Association(Name="FK_BusinessEventTemplate_PaymentDetails", Storage="_BusinessEventTemplate", ThisKey="RecordID", OtherKey="PaymentDetailsId", DeleteRule="NO ACTION")]
	    public EntitySet<PCashReceiptEventTemplate> BusinessEventTemplate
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
	    
	    [global::System.Data.Linq.Mapping.Association(Name="FK_Card_PaymentDetails", Storage="_Card", ThisKey="RecordID", OtherKey="PaymentDetailsId", DeleteRule="NO ACTION")]
	    public EntitySet<PCard> Card
	    {
		    get
		    {
			    return this._Card;
		    }
		    set
		    {
			    this._Card.Assign(value);
		    }
	    }
	    /// <summary>
	    /// Marked NonSerialized because the class is Serializable, so subscribers are not carried
	    /// along when an entity is serialized.
	    /// </summary>
	    [field: NonSerialized]
	    public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
			/// <summary>
			/// Passes one shared args object with an empty property name, so PropertyChanging
			/// listeners learn only that something on this entity is about to change.
			/// </summary>
			protected virtual void SendPropertyChanging()
	    {
		    if((this.PropertyChanging != null))
		    {
			    this.PropertyChanging(this, global::VALNEVIK.Huxley.Presentation.Entities.PPaymentDetails.emptyChangingEventArgs);
		    }
	    }
	    
	    /// <summary>
	    /// Unlike the changing event, each call builds new args carrying the specific property
	    /// name.
	    /// </summary>
	    protected virtual void SendPropertyChanged(String propertyName)
	    {
		    if((this.PropertyChanged != null))
		    {
			    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		    }
	    }
	    
		/// <summary>
		/// Runs when a receipt event is added to BusinessEvent. It raises PropertyChanging on this
		/// entity, then sets the child's PaymentDetails, whose setter is expected to copy RecordID
		/// into the child's key.
		/// </summary>
		private void attach_BusinessEvent(PCashReceiptEvent entity)
		{
			this.SendPropertyChanging();
			entity.PaymentDetails = this;
		}
		
		/// <summary>
		/// Runs on removal from the set and clears the child's PaymentDetails reference.
		/// </summary>
		private void detach_BusinessEvent(PCashReceiptEvent entity)
		{
			this.SendPropertyChanging();
			entity.PaymentDetails = null;
		}
		
		private void attach_ReceivePaymentEvent(PReceivePaymentEvent entity)
		{
			this.SendPropertyChanging();
			entity.PaymentDetails = this;
		}
		
		private void detach_ReceivePaymentEvent(PReceivePaymentEvent entity)
		{
			this.SendPropertyChanging();
			entity.PaymentDetails = null;
		}
		
		private void attach_ReceiveRefundEvent(PReceiveRefundEvent entity)
		{
			this.SendPropertyChanging();
			entity.PaymentDetails = this;
		}
		
		private void detach_ReceiveRefundEvent(PReceiveRefundEvent entity)
		{
			this.SendPropertyChanging();
			entity.PaymentDetails = null;
		}
		
		private void attach_BusinessEventTemplate(PCashReceiptEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.PaymentDetails = this;
		}
		
		private void detach_BusinessEventTemplate(PCashReceiptEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.PaymentDetails = null;
		}
		
		/// <summary>
		/// Card children follow the same attach pattern, so adding a PCard to this set points it at
		/// this payment detail.
		/// </summary>
		private void attach_Card(PCard entity)
		{
			this.SendPropertyChanging();
			entity.PaymentDetails = this;
		}
		
		private void detach_Card(PCard entity)
		{
			this.SendPropertyChanging();
			entity.PaymentDetails = null;
		}
		
		/// <summary>
		/// Static and created once, then reused by every SendPropertyChanging call on every
		/// instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
