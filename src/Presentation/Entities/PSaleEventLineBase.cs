/*
 * Adds to PBusinessEventLine the link from a sale event line to its parent PSaleEvent, held both
 * as ParentBusinessEventId and as the BusinessEvent reference. Setting BusinessEvent moves the
 * line from the old event's BusinessEventLine collection to the new one and copies the event's
 * RecordID into the id. After that, ParentBusinessEventId refuses direct changes.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventLineBase. </summary>
	[global::System.Serializable()]
	public class PSaleEventLineBase: PBusinessEventLine
	{



	    /// <summary>The constructor for entity PSaleEventLineBase.</summary>
		public PSaleEventLineBase()
		{	
            _BusinessEvent = default(EntityRef<PSaleEvent>);
		}
	
		private Nullable<int> _ParentBusinessEventId;
		private EntityRef<PSaleEvent> _BusinessEvent;

		[Column(Storage="_ParentBusinessEventId", DbType="Int")]
		public Nullable<int> ParentBusinessEventId
		{
			get { return _ParentBusinessEventId; }
			set
			{
				if((_ParentBusinessEventId.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_ParentBusinessEventId.HasValue != value.HasValue))
				{
					// Once BusinessEvent is loaded or assigned, even to null, a different id is
					// refused and the parent must be changed through BusinessEvent.
					if(_BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					this._ParentBusinessEventId = value;
					SendPropertyChanged("ParentBusinessEventId");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PSaleEvent BusinessEvent
		{
			get { return _BusinessEvent.Entity; }
			set
			{
				PSaleEvent previousValue = this._BusinessEvent.Entity;
		        if(((previousValue != value) || (_BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						// Cleared before removal so the line already shows no parent while it
						// leaves the old event's collection.
						this._BusinessEvent.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if((value != null))
					{
						value.BusinessEventLine.Add(this);
						// Written to the field because the id setter would throw now that the
						// reference is assigned; null clears the id below.
						_ParentBusinessEventId = value.RecordID;
					}
					else
					{
						_ParentBusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
    }
}
#pragma warning restore 1591
