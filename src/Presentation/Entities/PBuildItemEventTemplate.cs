/*
 * Maps a business-event template whose line templates form an EntitySet, joined from this
 * template's RecordID to each line's BusinessEventTemplateId.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable]
	public class PBuildItemEventTemplate : global::VALNEVIK.Huxley.Presentation.Entities.PBusinessEventTemplate
	{
		private EntitySet<global::VALNEVIK.Huxley.Presentation.Entities.PPurchaseEventLineTemplateBase> _BusinessEventLineTemplate;

		public PBuildItemEventTemplate()
		{
			this._BusinessEventLineTemplate = new EntitySet<global::VALNEVIK.Huxley.Presentation.Entities.PPurchaseEventLineTemplateBase>();
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="BusinessEventTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<global::VALNEVIK.Huxley.Presentation.Entities.PPurchaseEventLineTemplateBase> BusinessEventLineTemplate
		{
			get
			{
				return this._BusinessEventLineTemplate;
			}
			set
			{
				// Assign replaces the set's contents with the given sequence; the field itself is
				// never reassigned, so the same EntitySet instance stays attached to this
				// template.
				this._BusinessEventLineTemplate.Assign(value);
			}
		}
	}
}
#pragma warning restore 1591
