/*
 * Maps an electronic-payment line linked, through the nullable OriginalEventId column, to the
 * employee payment event it originates from. OriginalEventId and OriginalEvent describe the same
 * foreign key. The reference setter moves this line between the old and new events'
 * ElectronicRecord sets and copies the new event's RecordID into the key.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable()]
	public class PCashPaymentEventElectronicPaymentFromEmployeePaymentLine : PCashPaymentEventElectronicPaymentLine
	{
		
		private System.Nullable<int> _OriginalEventId;
		
		private EntityRef<PEmployeePaymentEvent> _OriginalEvent;

		public PCashPaymentEventElectronicPaymentFromEmployeePaymentLine()
		{
			this._OriginalEvent = default(EntityRef<PEmployeePaymentEvent>);
		}

		[Column(Storage="_OriginalEventId", DbType="Int")]
		public System.Nullable<int> OriginalEventId
		{
			get
			{
				return this._OriginalEventId;
			}
			set
			{
				if ((this._OriginalEventId != value))
				{
					// Once OriginalEvent is loaded or assigned, the key belongs to it, so a direct
					// key change throws rather than letting the two disagree.
					if (this._OriginalEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OriginalEventId = value;
					this.SendPropertyChanged("OriginalEventId");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_OriginalEvent", ThisKey="OriginalEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmployeePaymentEvent OriginalEvent
		{
			get
			{
				return this._OriginalEvent.Entity;
			}
			set
			{
				PEmployeePaymentEvent previousValue = this._OriginalEvent.Entity;
				if (((previousValue != value) 
							|| (this._OriginalEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OriginalEvent.Entity = null;
						previousValue.ElectronicRecord.Remove(this);
					}
					this._OriginalEvent.Entity = value;
					if ((value != null))
					{
						value.ElectronicRecord.Add(this);
						this._OriginalEventId = value.RecordID;
					}
					else
					{
						// Setting OriginalEvent to null leaves the key null too, so the column is
						// written as NULL.
						this._OriginalEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("OriginalEvent");
				}
			}
		}
	}
}
