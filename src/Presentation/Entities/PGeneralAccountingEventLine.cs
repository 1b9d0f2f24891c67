/*
 * A PBusinessEventLine subtype mapped for LINQ to SQL. It records whether the line is a credit and
 * which PGeneralAccountingEvent owns it. ParentBusinessEventId and the BusinessEvent reference
 * describe the same link. The reference setter updates both of them and the event's
 * BusinessEventLine collection, while the id setter is refused once the reference is loaded or
 * assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Serializable()]
	public partial class PGeneralAccountingEventLine : PBusinessEventLine
	{

		private bool _IsCredit;

		private System.Nullable<int> _ParentBusinessEventId;

		private EntityRef<PGeneralAccountingEvent> _BusinessEvent;

		partial void OnCreated();
		partial void OnIsCreditChanging(bool value);
		partial void OnIsCreditChanged();
		partial void OnParentBusinessEventIdChanging(System.Nullable<int> value);
		partial void OnParentBusinessEventIdChanged();

		public PGeneralAccountingEventLine()
		{
			this._BusinessEvent = default(EntityRef<PGeneralAccountingEvent>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCredit", DbType="Bit")]
		public bool IsCredit
		{
			get
			{
				return this._IsCredit;
			}
			set
			{
				if ((this._IsCredit != value))
				{
					this.OnIsCreditChanging(value);
					this.SendPropertyChanging();
					this._IsCredit = value;
					this.SendPropertyChanged("IsCredit");
					this.OnIsCreditChanged();
				}
			}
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
					// Blocks changing the id behind a loaded or assigned BusinessEvent; reassign
					// BusinessEvent instead.
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnParentBusinessEventIdChanging(value);
					this.SendPropertyChanging();
					this._ParentBusinessEventId = value;
					this.SendPropertyChanged("ParentBusinessEventId");
					this.OnParentBusinessEventIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PGeneralAccountingEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PGeneralAccountingEvent previousValue = this._BusinessEvent.Entity;


				// Example: moving a line from event A to event B removes it from
				// A.BusinessEventLine, adds it to B.BusinessEventLine and copies B.RecordID into
				// ParentBusinessEventId. Assigning null instead leaves the id null.
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so the event's detach callback, which sets this
						// property to null, finds previousValue equal to value and does nothing.
						this._BusinessEvent.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						// Entity is already set, so when the event's attach callback assigns this
						// same event, the test above finds nothing to change.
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
	}
}
