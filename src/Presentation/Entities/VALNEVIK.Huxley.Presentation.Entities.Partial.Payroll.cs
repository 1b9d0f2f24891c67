/*
 * These classes extend the LINQ to SQL payment summary entities.
 * PNameableEmployeePaymentSummaryField adds a Description column to its base.
 * PStandardPaymentSummaryField holds an EntitySet of employee fields, and the set's attach and
 * detach callbacks set or clear each child's ReportablePaymentSummaryField back-reference.
 * PNameablePaymentSummaryField inherits that set and adds a Description plus a second set of
 * nameable employee fields wired the same way. PNonPostableComponent adds nothing to its base.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Serializable()]
	public class PNameableEmployeePaymentSummaryField :PReportableEmployeePaymentSummaryField
	{
        private string _Description;

		public PNameableEmployeePaymentSummaryField()
		{
		}

		/// <summary>
		/// The setter does nothing when the new string equals the stored one, including null to
		/// null. Otherwise it raises changing before the store and changed, naming Description,
		/// after it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
	}

    [global::System.Serializable()]
    public class PStandardPaymentSummaryField : PReportablePaymentSummaryField
    {
        private EntitySet<PStandardEmployeePaymentSummaryField> _StandardEmployeePaymentSummaryField;

        public PStandardPaymentSummaryField() :
            base()
		{
			// The EntitySet runs attach when an employee field is added and detach when one is
			// removed, so each child's back-reference follows the collection. The callbacks take
			// the shared base type, which the conversion to Action of the derived type accepts.
			this._StandardEmployeePaymentSummaryField = new EntitySet<PStandardEmployeePaymentSummaryField>(new Action<PStandardEmployeePaymentSummaryField>(this.attach_StandardEmployeePaymentSummaryField), new Action<PStandardEmployeePaymentSummaryField>(this.detach_StandardEmployeePaymentSummaryField));
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_ReportableEmployeePaymentSummaryField_ReportablePaymentSummaryField", Storage = "_StandardEmployeePaymentSummaryField", ThisKey = "RecordID", OtherKey = "ReportablePaymentSummaryFieldId", DeleteRule = "NO ACTION")]
		public EntitySet<PStandardEmployeePaymentSummaryField> StandardEmployeePaymentSummaryField
		{
            get
            {
                return this._StandardEmployeePaymentSummaryField;
            }
            set
            {
                // Assign replaces the set's contents with those of value instead of swapping the
                // EntitySet instance, so the callbacks wired in the constructor stay attached.
                this._StandardEmployeePaymentSummaryField.Assign(value);
            }
        }

        private void attach_StandardEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			// Changing is raised on this parent before the child's reference moves, so tracking
			// records the parent's state before the edit.
			this.SendPropertyChanging();
            entity.ReportablePaymentSummaryField = this;
        }

        private void detach_StandardEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference on removal keeps a detached child from still pointing at
			// this parent.
			entity.ReportablePaymentSummaryField = null;
		}
	}

    [global::System.Serializable()]
    public class PNameablePaymentSummaryField : PStandardPaymentSummaryField
    {
        private string _Description;

        private EntitySet<PNameableEmployeePaymentSummaryField> _NameableEmployeePaymentSummaryField;

        public PNameablePaymentSummaryField() :
            base()
		{
			// The base constructor has already built the standard set; this adds a second set
			// keyed the same way, from RecordID to the child's ReportablePaymentSummaryFieldId.
			this._NameableEmployeePaymentSummaryField = new EntitySet<PNameableEmployeePaymentSummaryField>(new Action<PNameableEmployeePaymentSummaryField>(this.attach_NameableEmployeePaymentSummaryField), new Action<PNameableEmployeePaymentSummaryField>(this.detach_NameableEmployeePaymentSummaryField));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_ReportableEmployeePaymentSummaryField_ReportablePaymentSummaryField", Storage = "_NameableEmployeePaymentSummaryField", ThisKey = "RecordID", OtherKey = "ReportablePaymentSummaryFieldId", DeleteRule = "NO ACTION")]
		public EntitySet<PNameableEmployeePaymentSummaryField> NameableEmployeePaymentSummaryField
		{
            get
            {
                return this._NameableEmployeePaymentSummaryField;
            }
            set
            {
                this._NameableEmployeePaymentSummaryField.Assign(value);
            }
        }

        private void attach_NameableEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			// This follows the same order as the standard set's attach: the parent raises changing
			// first, then the child is pointed here.
			this.SendPropertyChanging();
            entity.ReportablePaymentSummaryField = this;
        }

        private void detach_NameableEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.ReportablePaymentSummaryField = null;
		}
	}

    [global::System.Serializable()]
    public class PNonPostableComponent :PTaxTransactionComponent
    {
        /// <summary>
        /// The empty constructor only runs base initialisation.
        /// </summary>
        public PNonPostableComponent()
		{
		}
    }
}
