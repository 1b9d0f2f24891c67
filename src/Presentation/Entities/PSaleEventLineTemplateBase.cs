/*
 * Adds to PBusinessEventLineTemplate the link from a sale event template line to its parent
 * PSaleEventTemplate, held both as BusinessEventTemplateId and as the BusinessEventTemplate
 * reference. Assigning the reference moves the line from the old template's
 * BusinessEventLineTemplate collection to the new one and copies the template's RecordID into the
 * id. From then on, the id setter throws on any different value.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventLineTemplateBase. </summary>
	[global::System.Serializable()]
	public class PSaleEventLineTemplateBase: PBusinessEventLineTemplate
	{



	    /// <summary>The constructor for entity PSaleEventLineTemplateBase.</summary>
		public PSaleEventLineTemplateBase()
		{	
            // Starts empty, so BusinessEventTemplateId may be set directly until a template is
            // loaded or assigned.
            _BusinessEventTemplate = default(EntityRef<PSaleEventTemplate>);
		}
	
		private Nullable<int> _BusinessEventTemplateId;
		private EntityRef<PSaleEventTemplate> _BusinessEventTemplate;

		[Column(Storage="_BusinessEventTemplateId", DbType="Int")]
		public Nullable<int> BusinessEventTemplateId
		{
			get { return _BusinessEventTemplateId; }
			set
			{
				if((_BusinessEventTemplateId.GetValueOrDefault() != value.GetValueOrDefault()) ||
				   (_BusinessEventTemplateId.HasValue != value.HasValue))
				{
					// A loaded or assigned reference, even null, makes a different id an error.
					if(_BusinessEventTemplate.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					this._BusinessEventTemplateId = value;
					SendPropertyChanged("BusinessEventTemplateId");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="BusinessEventTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PSaleEventTemplate BusinessEventTemplate
		{
			get { return _BusinessEventTemplate.Entity; }
			set
			{
				PSaleEventTemplate previousValue = this._BusinessEventTemplate.Entity;
		        // A first assignment proceeds even when equal to the current value, so the
		        // reference becomes assigned.
		        if(((previousValue != value) || (_BusinessEventTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						// Cleared before removal so the line no longer points at the old template
						// while leaving its collection.
						this._BusinessEventTemplate.Entity = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._BusinessEventTemplate.Entity = value;
					if((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
						// Set on the field because BusinessEventTemplateId would throw now that
						// the reference is assigned.
						_BusinessEventTemplateId = value.RecordID;
					}
					else
					{
						_BusinessEventTemplateId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEventTemplate");
				}
			}
		}
		
    }
}
#pragma warning restore 1591
