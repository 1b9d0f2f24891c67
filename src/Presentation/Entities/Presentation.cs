#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Row of the SequenceNumber table holding the last number issued, together with the identifier
	/// sequences whose SequenceNumberId points at this row's RecordID.
	/// </summary>
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SequenceNumber")]
	public class PSequenceNumber : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name is passed for every
		/// PropertyChanging notification, so no allocation is made per change; listeners learn only
		/// that some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// Last value of this sequence; nothing in this class increments it, so callers read and
		/// write it themselves.
		/// </summary>
		private int _LastNumber;
		
		private EntitySet<PIdentifierSequence> _IdentifierSequence;
		
		public PSequenceNumber()
		{
			// The callbacks keep each child's SequenceNumber reference in step with membership in
			// this set, so adding a PIdentifierSequence here also links it back to this row.
			this._IdentifierSequence = new EntitySet<PIdentifierSequence>(new Action<PIdentifierSequence>(this.attach_IdentifierSequence), new Action<PIdentifierSequence>(this.detach_IdentifierSequence));
		}
		
		/// <summary>
		/// Identity key generated by the database; AutoSync.OnInsert copies the generated value
		/// back into the entity after its insert is submitted, so a new instance holds 0 until
		/// then.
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
				// Shared setter pattern: an equal value returns without any event; otherwise
				// PropertyChanging fires before the store so a change tracker can capture the old
				// state, and PropertyChanged fires after it with the property's name.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Database rowversion marked IsVersion, so update conflict detection compares this value;
		/// AutoSync.Always refreshes it after every insert and update, and the other columns use
		/// UpdateCheck.Never.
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
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastNumber
		{
			get
			{
				return this._LastNumber;
			}
			set
			{
				if ((this._LastNumber != value))
				{
					this.SendPropertyChanging();
					this._LastNumber = value;
					this.SendPropertyChanged("LastNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_IdentifierSequence_SequenceNumber", Storage="_IdentifierSequence", ThisKey="RecordID", OtherKey="SequenceNumberId", DeleteRule="NO ACTION")]
		public EntitySet<PIdentifierSequence> IdentifierSequence
		{
			get
			{
				return this._IdentifierSequence;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object
				// itself, so the attach and detach callbacks wired in the constructor stay
				// attached.
				this._IdentifierSequence.Assign(value);
			}
		}
		
		/// <summary>
		/// Handlers are excluded from serialization so that listeners such as a change tracker are
		/// not carried along when the entity is serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an item joins the IdentifierSequence set: signals a pending change on this
		/// parent, then points the child at this instance.
		/// </summary>
		private void attach_IdentifierSequence(PIdentifierSequence entity)
		{
			this.SendPropertyChanging();
			entity.SequenceNumber = this;
		}
		
		/// <summary>
		/// Runs when an item leaves the set and clears the child's back-reference so it no longer
		/// names this row.
		/// </summary>
		private void detach_IdentifierSequence(PIdentifierSequence entity)
		{
			this.SendPropertyChanging();
			entity.SequenceNumber = null;
		}
	}
	
	/// <summary>
	/// Row of the Session table recording the UserId, machine name and time span, with the business
	/// events and event templates whose SessionId points at it.
	/// </summary>
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Session")]
	public class PSession : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _UserId;
		
		private System.DateTime _StartTime;
		
		private System.DateTime _EndTime;
		
		private string _MachineName;
		
		private EntitySet<PBusinessEvent> _BusinessEvent;
		
		private EntitySet<PBusinessEventTemplate> _BusinessEventTemplate;
		
		public PSession()
		{
			// Both sets use the same callback scheme, each setting the child's Session reference
			// when it joins and clearing it when it leaves.
			this._BusinessEvent = new EntitySet<PBusinessEvent>(new Action<PBusinessEvent>(this.attach_BusinessEvent), new Action<PBusinessEvent>(this.detach_BusinessEvent));
			this._BusinessEventTemplate = new EntitySet<PBusinessEventTemplate>(new Action<PBusinessEventTemplate>(this.attach_BusinessEventTemplate), new Action<PBusinessEventTemplate>(this.detach_BusinessEventTemplate));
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
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				if ((this._StartTime != value))
				{
				    // DateTime allows values far below SqlDateTime.MinValue, which the DateTime
				    // column cannot store, so out-of-range values throw HuxleyDataException; for
				    // example default(DateTime) is rejected. The check runs before
				    // SendPropertyChanging, so a rejected value leaves the entity and its
				    // listeners untouched.
				    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataOutOfRange, "Invalid Date", value);
					this.SendPropertyChanging();
					this._StartTime = value;
					this.SendPropertyChanged("StartTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime EndTime
		{
			get
			{
				return this._EndTime;
			}
			set
			{
				if ((this._EndTime != value))
				{
					// Same range guard as StartTime, applied on its own without comparing against
					// StartTime.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataOutOfRange, "Invalid Date", value);
					this.SendPropertyChanging();
					this._EndTime = value;
					this.SendPropertyChanged("EndTime");
				}
			}
		}
		
		/// <summary>
		/// The database column holds up to 50 characters and allows null; the setter does not check
		/// the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MachineName", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string MachineName
		{
			get
			{
				return this._MachineName;
			}
			set
			{
				if ((this._MachineName != value))
				{
					this.SendPropertyChanging();
					this._MachineName = value;
					this.SendPropertyChanged("MachineName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Session", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="SessionId", DeleteRule="NO ACTION")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Session", Storage="_BusinessEventTemplate", ThisKey="RecordID", OtherKey="SessionId", DeleteRule="NO ACTION")]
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
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_BusinessEvent(PBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.Session = this;
		}
		
		private void detach_BusinessEvent(PBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.Session = null;
		}
		
		/// <summary>
		/// Template children get the same back-link treatment as business events: joining this set
		/// sets their Session to this instance.
		/// </summary>
		private void attach_BusinessEventTemplate(PBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Session = this;
		}
		
		private void detach_BusinessEventTemplate(PBusinessEventTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Session = null;
		}
	}
	
	/// <summary>
	/// Transfer event for settling a purchase return. It optionally references a PPurchaseEvent and
	/// owns settlement lines whose ParentBusinessEventId holds this event's RecordID.
	/// </summary>
	[Serializable]
	public class PSettlePurchaseReturnEvent : PBaseTransferEvent
	{
		
		/// <summary>
		/// Foreign key to PPurchaseEvent; null means no purchase event is linked.
		/// </summary>
		private System.Nullable<int> _PurchaseEventId;
		
		private EntityRef<PPurchaseEvent> _PurchaseEvent;
		
		private EntitySet<PSettlePurchaseReturnEventLineBase> _BusinessEventLine;
		
		public PSettlePurchaseReturnEvent()
		{
			this._PurchaseEvent = default(EntityRef<PPurchaseEvent>);
			this._BusinessEventLine = new EntitySet<PSettlePurchaseReturnEventLineBase>(new Action<PSettlePurchaseReturnEventLineBase>(this.attach_BusinessEventLine), new Action<PSettlePurchaseReturnEventLineBase>(this.detach_BusinessEventLine));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseEventId", DbType="Int")]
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
					// Once the PurchaseEvent reference has been loaded or assigned, the id must
					// follow the entity, so a direct change throws; set PurchaseEvent instead,
					// which rewrites this field itself.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_PurchaseEvent", Storage="_PurchaseEvent", ThisKey="PurchaseEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PPurchaseEvent PurchaseEvent
		{
			get
			{
				return this._PurchaseEvent.Entity;
			}
			set
			{
				PPurchaseEvent previousValue = this._PurchaseEvent.Entity;
				// Proceeds when the target differs or when the reference was never loaded or
				// assigned, so even assigning null to a fresh entity marks the reference assigned
				// and writes a null key.
				if (((previousValue != value) 
							|| (this._PurchaseEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is touched,
						// so a callback from that removal which sets this property again finds no
						// change and returns instead of recursing.
						this._PurchaseEvent.Entity = null;
						previousValue.BusinessEvent_PurchaseEvent.Remove(this);
					}
					this._PurchaseEvent.Entity = value;
					if ((value != null))
					{
						// The key is copied from whatever RecordID the parent holds at this
						// moment, after this entity has joined the parent's
						// BusinessEvent_PurchaseEvent collection.
						value.BusinessEvent_PurchaseEvent.Add(this);
						this._PurchaseEventId = value.RecordID;
					}
					else
					{
						// Unlinking also nulls the key so the stored foreign key matches the
						// missing reference.
						this._PurchaseEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseEvent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PSettlePurchaseReturnEventLineBase> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				this._BusinessEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Adding a line routes through the line's BusinessEvent setter, which also copies this
		/// event's RecordID into the line's ParentBusinessEventId.
		/// </summary>
		private void attach_BusinessEventLine(PSettlePurchaseReturnEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		/// <summary>
		/// Removing a line sets its BusinessEvent to null, which in turn nulls its
		/// ParentBusinessEventId.
		/// </summary>
		private void detach_BusinessEventLine(PSettlePurchaseReturnEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}
	}
	
	/// <summary>
	/// Settlement line of a purchase return, linked to its parent PSettlePurchaseReturnEvent and
	/// optionally to a gain/loss account and amount.
	/// </summary>
	[Serializable]
	public class PSettlePurchaseReturnEventLineBase : PBusinessEventLine
	{
		private System.Nullable<int> _ParentBusinessEventId;
		
		private System.Nullable<int> _GainLossAccountId;
		
		private System.Nullable<decimal> _GainLossAmount;
		
		private EntityRef<PSettlePurchaseReturnEvent> _BusinessEvent;
		
		private EntityRef<PAccount> _GainLossAccount;
		
		public PSettlePurchaseReturnEventLineBase()
		{
			this._BusinessEvent = default(EntityRef<PSettlePurchaseReturnEvent>);
			this._GainLossAccount = default(EntityRef<PAccount>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentBusinessEventId", DbType="Int")]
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
					// Blocked once BusinessEvent is loaded or assigned; change the parent through
					// BusinessEvent so both sides stay in step.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GainLossAccountId", DbType="Int")]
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
					// Blocked once GainLossAccount is loaded or assigned, like the other
					// foreign-key ids.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GainLossAmount", DbType="Decimal(19,6)")]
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
					// Null skips validation. Otherwise the value is test-converted to SQL
					// Decimal(19,6), which leaves 13 digits before the point, so for example
					// 12345678901234 (14 digits) fails. The failure is rethrown as
					// HuxleyDataException with the original as inner exception, before any change
					// event fires. The converted result is discarded, so the caller's decimal is
					// stored unchanged.
					if (value.HasValue)
					{
					    try
					    {
					        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
					    }
					    catch (Exception ex)
					    {
					        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataOutOfRange, ex);
					    }
					}
					this.SendPropertyChanging();
					this._GainLossAmount = value;
					this.SendPropertyChanged("GainLossAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PSettlePurchaseReturnEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PSettlePurchaseReturnEvent previousValue = this._BusinessEvent.Entity;
				// Trace with the shown parent: removing this line from the old event's
				// BusinessEventLine runs that event's detach callback, which sets this property to
				// null. Because the entity was already cleared and is marked assigned, the nested
				// call sees null equal to null and returns. Adding to the new event runs its
				// attach callback, which finds the reference already set.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_GainLossAccount", Storage="_GainLossAccount", ThisKey="GainLossAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount GainLossAccount
		{
			get
			{
				return this._GainLossAccount.Entity;
			}
			set
			{
				// Unlike the other reference setters, this one only swaps the referenced entity:
				// it updates no collection on PAccount and leaves _GainLossAccountId as it is.
				if ((this._GainLossAccount.Entity != value))
				{
					this.SendPropertyChanging();
					this._GainLossAccount.Entity = value;
					this.SendPropertyChanged("GainLossAccount");
				}
			}
		}
	}
	
	/// <summary>
	/// Settlement line that additionally references a PPurchaseEvent through its own
	/// PurchaseEventId, separate from the parent link inherited from the base line.
	/// </summary>
	[Serializable]
	public class PSettlePurchaseReturnToPurchaseEventLine : PSettlePurchaseReturnEventLineBase
	{
		
		private System.Nullable<int> _PurchaseEventId;
		
		private EntityRef<PPurchaseEvent> _PurchaseEvent;
		
		public PSettlePurchaseReturnToPurchaseEventLine()
		{
			this._PurchaseEvent = default(EntityRef<PPurchaseEvent>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseEventId", DbType="Int")]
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
					// Same guard as the base class keys: once the reference is loaded or assigned,
					// change the link through PurchaseEvent.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PurchaseEvent", Storage="_PurchaseEvent", ThisKey="PurchaseEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PPurchaseEvent PurchaseEvent
		{
			get
			{
				return this._PurchaseEvent.Entity;
			}
			set
			{
				PPurchaseEvent previousValue = this._PurchaseEvent.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseEvent.Entity = null;
						// Keeps the purchase event's SettlePurchaseReturnToPurchaseEventLine
						// collection in step, clearing the reference first so a call back into
						// this setter finds nothing to change.
						previousValue.SettlePurchaseReturnToPurchaseEventLine.Remove(this);
					}
					this._PurchaseEvent.Entity = value;
					if ((value != null))
					{
						value.SettlePurchaseReturnToPurchaseEventLine.Add(this);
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
	}
	
	/// <summary>
	/// Settlement line that additionally references a PPurchaseOrder through PurchaseOrderId,
	/// alongside the inherited parent event link.
	/// </summary>
	[Serializable]
	public class PSettlePurchaseReturnToPurchaseOrderLine : PSettlePurchaseReturnEventLineBase
	{
		
		private System.Nullable<int> _PurchaseOrderId;
		
		private EntityRef<PPurchaseOrder> _PurchaseOrder;
		
		public PSettlePurchaseReturnToPurchaseOrderLine()
		{
			this._PurchaseOrder = default(EntityRef<PPurchaseOrder>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseOrderId", DbType="Int")]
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
					// Direct id changes are refused after PurchaseOrder is loaded or assigned;
					// assign PurchaseOrder, which also writes this key.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PurchaseOrder", Storage="_PurchaseOrder", ThisKey="PurchaseOrderId", OtherKey="RecordID", IsForeignKey=true)]
		public PPurchaseOrder PurchaseOrder
		{
			get
			{
				return this._PurchaseOrder.Entity;
			}
			set
			{
				PPurchaseOrder previousValue = this._PurchaseOrder.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseOrder.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseOrder.Entity = null;
						// Leaves the old order's SettlePurchaseReturnToPurchaseOrderLine
						// collection before the new order's collection is joined and its RecordID
						// copied in.
						previousValue.SettlePurchaseReturnToPurchaseOrderLine.Remove(this);
					}
					this._PurchaseOrder.Entity = value;
					if ((value != null))
					{
						value.SettlePurchaseReturnToPurchaseOrderLine.Add(this);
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
	}
	
	/// <summary>
	/// Sale-side counterpart of PSettlePurchaseReturnEvent with the same structure: an optional
	/// PSaleEvent reference and its own set of PSettleSaleReturnEventLineBase lines.
	/// </summary>
	[Serializable]
	public class PSettleSaleReturnEvent : PBaseTransferEvent
	{
		
		private System.Nullable<int> _SaleEventId;
		
		private EntityRef<PSaleEvent> _SaleEvent;
		
		private EntitySet<PSettleSaleReturnEventLineBase> _BusinessEventLine;
		
		public PSettleSaleReturnEvent()
		{
			this._SaleEvent = default(EntityRef<PSaleEvent>);
			this._BusinessEventLine = new EntitySet<PSettleSaleReturnEventLineBase>(new Action<PSettleSaleReturnEventLineBase>(this.attach_BusinessEventLine), new Action<PSettleSaleReturnEventLineBase>(this.detach_BusinessEventLine));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleEventId", DbType="Int")]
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
					// Raises ForeignKeyReferenceAlreadyHasValueException when SaleEvent is already
					// loaded or assigned; relink through SaleEvent.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleEvent_SaleEventId", Storage="_SaleEvent", ThisKey="SaleEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PSaleEvent SaleEvent
		{
			get
			{
				return this._SaleEvent.Entity;
			}
			set
			{
				PSaleEvent previousValue = this._SaleEvent.Entity;
				if (((previousValue != value) 
							|| (this._SaleEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SaleEvent.Entity = null;
						// The sale event tracks these settlements in its SaleEvent_SaleEventId
						// collection; the reference is cleared first so a call back into this
						// setter from that removal returns without doing anything.
						previousValue.SaleEvent_SaleEventId.Remove(this);
					}
					this._SaleEvent.Entity = value;
					if ((value != null))
					{
						value.SaleEvent_SaleEventId.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PSettleSaleReturnEventLineBase> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				this._BusinessEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Joining this set sets the line's BusinessEvent to this event, which also copies this
		/// event's RecordID into the line's foreign key.
		/// </summary>
		private void attach_BusinessEventLine(PSettleSaleReturnEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		private void detach_BusinessEventLine(PSettleSaleReturnEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}
	}
}
#pragma warning restore 1591
