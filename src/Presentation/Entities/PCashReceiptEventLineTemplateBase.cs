/*
 * Maps with LINQ to SQL a business-event line template that belongs to a
 * PCashReceiptEventTemplate, extending PBusinessEventLineTemplate with a nullable key
 * BusinessEventTemplateId and an association matching it to the template's RecordID. Assigning
 * BusinessEventTemplate keeps the key, the reference and the template's BusinessEventLineTemplate
 * collection in step. Setting the key directly is allowed only while no template is loaded or
 * assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// Entity class which represents the entity 'CashReceiptEventLineTemplateBase'.<br/><br/>
    /// 
    /// </summary>
    [Serializable()]
    public class PCashReceiptEventLineTemplateBase : PBusinessEventLineTemplate
    {
        #region Class Member Declarations
        System.Nullable<int> _BusinessEventTemplateId;
        /// <summary>
        /// Deferred reference to the owning template; HasLoadedOrAssignedValue decides whether the
        /// key can still be written.
        /// </summary>
        private EntityRef<PCashReceiptEventTemplate > _BusinessEventTemplate;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PCashReceiptEventLineTemplateBase"/> class.
        /// </summary>
        public PCashReceiptEventLineTemplateBase()
        {
            _BusinessEventTemplate = default(EntityRef<PCashReceiptEventTemplate >);
        }
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventTemplateId", DbType="Int")]
        public System.Nullable<int> BusinessEventTemplateId
        {
            get
            {
                return _BusinessEventTemplateId;
            }
            set
            {
                if ((_BusinessEventTemplateId != value))
                {
				    // With a template held, a differing key throws
				    // ForeignKeyReferenceAlreadyHasValueException, for example 2 to 3 when the
				    // template's RecordID is 2.
				    if (_BusinessEventTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    _BusinessEventTemplateId = value;
                    this.SendPropertyChanged("BusinessEventTemplateId");
                }
            }
        }
		
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="BusinessEventTemplateId", OtherKey="RecordID", IsForeignKey=true)]
        public PCashReceiptEventTemplate BusinessEventTemplate
        {
            get
            {
                return _BusinessEventTemplate.Entity;
            }
            set
            {
                PCashReceiptEventTemplate previousValue = _BusinessEventTemplate.Entity;
				// The first assignment runs even if it matches the current null, marking the
				// reference assigned.
				if (((previousValue != value) 
							|| (_BusinessEventTemplate.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before removal so that any reentrant null assignment finds no
                        // previous template and returns.
                        _BusinessEventTemplate.Entity = null;
                        previousValue.BusinessEventLineTemplate.Remove(this);
                    }
                    _BusinessEventTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.BusinessEventLineTemplate.Add(this);
                        // Moving a line to a template with RecordID 8 removes it from the old
                        // template's collection, adds it to the new one's and sets the key to 8.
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
