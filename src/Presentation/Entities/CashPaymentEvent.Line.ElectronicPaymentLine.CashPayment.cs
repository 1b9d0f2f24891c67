/*
 * Maps an electronic-payment line that points back, through the nullable OriginalEventId column,
 * to the cash payment event it came from. The key property and the OriginalEvent reference share
 * one foreign key. Once the reference is loaded or assigned, the key can only change by setting
 * the reference. That setter also keeps the event's ElectronicRecord set in step.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable()]
	public class PCashPaymentEventElectronicPaymentFromCashPaymentLine : PCashPaymentEventElectronicPaymentLine
	{
		
		private System.Nullable<int> _OriginalEventId;
		
		private EntityRef<PCashPaymentEvent> _OriginalEvent;

		public PCashPaymentEventElectronicPaymentFromCashPaymentLine()
		{
			this._OriginalEvent = default(EntityRef<PCashPaymentEvent>);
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
					// Changing the raw key would disagree with the loaded reference, so LINQ to
					// SQL's exception forces callers to set OriginalEvent instead.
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
		public PCashPaymentEvent OriginalEvent
		{
			get
			{
				return this._OriginalEvent.Entity;
			}
			set
			{
				PCashPaymentEvent previousValue = this._OriginalEvent.Entity;
				if (((previousValue != value) 
							|| (this._OriginalEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that Remove's detach callback,
						// which sets OriginalEvent to null, meets the equality guard and stops
						// instead of recursing.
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
						this._OriginalEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("OriginalEvent");
				}
			}
		}
	}
}
