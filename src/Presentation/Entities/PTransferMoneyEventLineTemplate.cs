/*
 * Links a template line to its parent transfer-money template through the nullable
 * BusinessEventTemplateId and the BusinessEventTemplate reference. The reference setter removes
 * the line from the old template's BusinessEventLineTemplate collection, adds it to the new one,
 * and copies the new template's RecordID into the key, or sets the key to null.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[Serializable]
	public class PTransferMoneyEventLineTemplate : PBusinessEventLineTemplate
	{
		
		private int? _BusinessEventTemplateId;
		private EntityRef<PTransferMoneyEventTemplate> _BusinessEventTemplate;

		public PTransferMoneyEventLineTemplate()
		{
			this._BusinessEventTemplate = default(EntityRef<PTransferMoneyEventTemplate>);
		}

		[Column(Storage="_BusinessEventTemplateId", DbType="Int")]
		public int? BusinessEventTemplateId
		{
			get
			{
				return this._BusinessEventTemplateId;
			}
			set
			{
				if ((this._BusinessEventTemplateId != value))
				{
					// Once the reference is loaded or assigned, the key can only change by
					// assigning BusinessEventTemplate.
					if (this._BusinessEventTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BusinessEventTemplateId = value;
					this.SendPropertyChanged("BusinessEventTemplateId");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="BusinessEventTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PTransferMoneyEventTemplate BusinessEventTemplate
		{
			get
			{
				return this._BusinessEventTemplate.Entity;
			}
			set
			{
				PTransferMoneyEventTemplate previousValue = this._BusinessEventTemplate.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEventTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The stored entity is cleared before Remove, so a callback from the old
						// template's collection that assigns null here finds null already stored
						// and stops.
						this._BusinessEventTemplate.Entity = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._BusinessEventTemplate.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
						// The key is written to the field directly, bypassing its setter, which
						// would throw now that the reference is assigned.
						this._BusinessEventTemplateId = value.RecordID;
					}
					else
					{
						this._BusinessEventTemplateId = default(int?);
					}
					this.SendPropertyChanged("BusinessEventTemplate");
				}
			}
		}
	}
}
