/*
 * Links a purchase event line template to its PPurchaseEventTemplate through a nullable
 * BusinessEventTemplateId column and an EntityRef to the template. Setting the reference moves the
 * line template between templates' BusinessEventLineTemplate collections and copies the key.
 * Setting the key directly is refused once the reference has been loaded or assigned, so the two
 * always agree. Header and financial line templates derive from this class, and its change
 * notifications come from PBusinessEventLineTemplate.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System;

	[Serializable]
	public class PPurchaseEventLineTemplateBase : PBusinessEventLineTemplate
	{
		/// <summary>
		/// Null means the line template is not attached to any template.
		/// </summary>
		private System.Nullable<int> _BusinessEventTemplateId;
		
		private EntityRef<PPurchaseEventTemplate> _BusinessEventTemplate;

		public PPurchaseEventLineTemplateBase()
		{
			this._BusinessEventTemplate = default(EntityRef<PPurchaseEventTemplate>);
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_BusinessEventTemplateId", DbType="Int")]
		public System.Nullable<int> BusinessEventTemplateId
		{
			get
			{
				return this._BusinessEventTemplateId;
			}
			set
			{
				if ((this._BusinessEventTemplateId != value))
				{
					// For example, once BusinessEventTemplate is set to a template whose RecordID
					// is 4, assigning 9 here throws ForeignKeyReferenceAlreadyHasValueException.
					// On a new object that has never been linked, the same assignment simply
					// stores 9.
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
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId="_DatabaseTimeStamp + 1", Justification="Used by LinqToXXX.")]
			[Association(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="BusinessEventTemplateId", OtherKey="RecordID", IsForeignKey=true)]
			public PPurchaseEventTemplate BusinessEventTemplate
		{
			get
			{
				return this._BusinessEventTemplate.Entity;
			}
			set
			{
				PPurchaseEventTemplate previousValue = this._BusinessEventTemplate.Entity;
				// The second test lets a first assignment run even when it does not change the
				// value, so assigning null on a never-loaded reference still marks it assigned and
				// clears the key.
				if (((previousValue != value) 
							|| (this._BusinessEventTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, and the new template is stored
						// before Add, so any call back into this setter from the template's
						// collection sees the value already in place and stops.
						this._BusinessEventTemplate.Entity = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._BusinessEventTemplate.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
						// The key field is written directly, which skips the key setter's
						// exception and raises no separate BusinessEventTemplateId notice.
						this._BusinessEventTemplateId = value.RecordID;
					}
					else
					{
						// Because the key is nullable, detaching sets it to null rather than 0.
						this._BusinessEventTemplateId = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEventTemplate");
				}
			}
		}
	}
}
#pragma warning restore 1591
