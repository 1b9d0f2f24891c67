/*
 * Maps a line template to its parent PGeneralAccountingEventTemplate through LINQ to SQL, with a
 * credit flag and a foreign key to the parent. The link is held twice, as the
 * BusinessEventTemplateId key and as an EntityRef. BusinessEventTemplate keeps the key and the
 * parent's BusinessEventLineTemplate set in step with the reference. The key can be set directly
 * only while the reference is neither loaded nor assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    [global::System.Serializable]
    public class PGeneralAccountingEventLineTemplate : PBusinessEventLineTemplate
    {
        private bool _IsCredit;

        private System.Nullable<int> _BusinessEventTemplateId;

        private global::System.Data.Linq.EntityRef<VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventTemplate> _BusinessEventTemplate;

        public PGeneralAccountingEventLineTemplate()
        {
            // Starts empty, so HasLoadedOrAssignedValue stays false until the parent is loaded or
            // assigned.
            this._BusinessEventTemplate = default(global::System.Data.Linq.EntityRef<VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventTemplate>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsCredit", DbType = "Bit")]
        public bool IsCredit
        {
            get
            {
                return this._IsCredit;
            }
            set
            {
                if (this._IsCredit != value)
                {
                    this.SendPropertyChanging();
                    this._IsCredit = value;
                    this.SendPropertyChanged("IsCredit");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BusinessEventTemplateId", DbType = "Int")]
        public System.Nullable<int> BusinessEventTemplateId
        {
            get
            {
                return this._BusinessEventTemplateId;
            }
            set
            {
                if (this._BusinessEventTemplateId != value)
                {
                    // Once the parent is loaded or assigned, the key may only change through
                    // BusinessEventTemplate, which writes the field directly and skips this check.
                    if (this._BusinessEventTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BusinessEventTemplateId = value;
                    this.SendPropertyChanged("BusinessEventTemplateId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="BusinessEventTemplateId", OtherKey="RecordID", IsForeignKey=true)]
        public VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventTemplate BusinessEventTemplate
        {
            get
            {
                return this._BusinessEventTemplate.Entity;
            }
            set
            {
                VALNEVIK.Huxley.Presentation.Entities.PGeneralAccountingEventTemplate previousValue = this._BusinessEventTemplate.Entity;
                // The HasLoadedOrAssignedValue test lets a first assignment run even when both
                // values are null, so the key is still cleared.
                if (((previousValue != value) 
                            || (this._BusinessEventTemplate.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before Remove matters when the parent's detach
                        // callback sets this property to null: the nested call then finds no
                        // change and returns.
                        this._BusinessEventTemplate.Entity = null;
                        previousValue.BusinessEventLineTemplate.Remove(this);
                    }
                    // Stored before Add, so the parent's attach callback assigning this template
                    // back finds the same value and does nothing.
                    this._BusinessEventTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.BusinessEventLineTemplate.Add(this);
                        // For example, a template with RecordID 7 sets BusinessEventTemplateId to
                        // 7, and null sets the key to null.
                        this._BusinessEventTemplateId = value.RecordID;
                    }
                    else
                    {
                        this._BusinessEventTemplateId = default(System.Nullable<int>);
                    }
                    this.SendPropertyChanged("BusinessEventTemplate");
                }
            }
        }
    }
}
