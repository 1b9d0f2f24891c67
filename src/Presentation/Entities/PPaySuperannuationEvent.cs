/*
 * Extends PBaseTransferEvent with three card name columns and the set of
 * PPaySuperannuationEventLine rows whose ParentBusinessEventId equals this event's RecordID. The
 * constructor builds the EntitySet with attach and detach callbacks. Adding or removing a line
 * through the collection therefore also sets or clears that line's PaySuperannuationEvent
 * back-reference.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

	[global::System.Serializable()]
	public class PPaySuperannuationEvent : PBaseTransferEvent
	{
		private string _CardFirstName;
		
		private string _CardLastName;
		
		private string _CardCompanyName;

		private EntitySet<PPaySuperannuationEventLine> _PaySuperannuationEventLine;

		public PPaySuperannuationEvent()
		{
			this._PaySuperannuationEventLine = new EntitySet<PPaySuperannuationEventLine>(new Action<PPaySuperannuationEventLine>(this.attach_PaySuperannuationEventLine), new Action<PPaySuperannuationEventLine>(this.detach_PaySuperannuationEventLine));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardFirstName", DbType="NVarChar(255)")]
		public string CardFirstName
		{
			get
			{
				return this._CardFirstName;
			}
			set
			{
				if ((this._CardFirstName != value))
				{
					this.SendPropertyChanging();
					this._CardFirstName = value;
					this.SendPropertyChanged("CardFirstName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardLastName", DbType="NVarChar(255)")]
		public string CardLastName
		{
			get
			{
				return this._CardLastName;
			}
			set
			{
				if ((this._CardLastName != value))
				{
					this.SendPropertyChanging();
					this._CardLastName = value;
					this.SendPropertyChanged("CardLastName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardCompanyName", DbType="NVarChar(255)")]
		public string CardCompanyName
		{
			get
			{
				return this._CardCompanyName;
			}
			set
			{
				if ((this._CardCompanyName != value))
				{
					this.SendPropertyChanging();
					this._CardCompanyName = value;
					this.SendPropertyChanged("CardCompanyName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_PaySuperannuationEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PPaySuperannuationEventLine> PaySuperannuationEventLine
		{
			get
			{
				return this._PaySuperannuationEventLine;
			}
			set
			{
				// Assign replaces the set's contents with the given lines. The detach callback
				// runs for lines that leave and the attach callback for lines that enter.
				this._PaySuperannuationEventLine.Assign(value);
			}
		}

		private void attach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
		{
			// Notifies listeners on this event before the line is linked, so the collection change
			// counts as a change to this event.
			this.SendPropertyChanging();
			entity.PaySuperannuationEvent = this;
		}
		
		private void detach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
		{
			this.SendPropertyChanging();
			// Only the line's back-reference to this event is cleared; the line object itself is
			// otherwise left as it is.
			entity.PaySuperannuationEvent = null;
		}
	}
}
#pragma warning restore 1591
