/*
 * Holds what every cash payment event line shares: the IsReimbursed flag and the link to the
 * owning PCashPaymentEvent through ParentBusinessEventId. ParentBusinessEventId and BusinessEvent
 * hold the same foreign key. The BusinessEvent setter moves the line between events'
 * BusinessEventLine sets, and those sets' callbacks set BusinessEvent back, which the setter's
 * equality guard turns into a no-op.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable()]
	public class PCashPaymentEventLineBase : PBusinessEventLine
	{
		
		private bool _IsReimbursed;
		
		private System.Nullable<int> _ParentBusinessEventId;
		
		private EntityRef<PCashPaymentEvent> _BusinessEvent;

		public PCashPaymentEventLineBase()
		{
			this._BusinessEvent = default(EntityRef<PCashPaymentEvent>);
		}

		[Column(Storage="_IsReimbursed", DbType="Bit NOT NULL")]
		public bool IsReimbursed
		{
			get
			{
				return this._IsReimbursed;
			}
			set
			{
				if ((this._IsReimbursed != value))
				{
					this.SendPropertyChanging();
					this._IsReimbursed = value;
					this.SendPropertyChanged("IsReimbursed");
				}
			}
		}
		
		[Column(Storage="_ParentBusinessEventId", DbType="Int")]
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
					// After the parent is loaded or assigned, only the BusinessEvent setter may
					// change this key; a direct change throws.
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
		
		[Association(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PCashPaymentEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PCashPaymentEvent previousValue = this._BusinessEvent.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means the detach callback's
						// BusinessEvent = null finds nothing to change and returns.
						this._BusinessEvent.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						// For example, moving a line from an event with RecordID 4 to one with
						// RecordID 9 removes it from the first set, adds it to the second and
						// leaves ParentBusinessEventId at 9.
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
