/*
 * Maps one row of the ReportablePaymentSummaryField table to an object for LINQ to SQL and keeps
 * it linked to related rows. Scalar setters raise PropertyChanging before and PropertyChanged
 * after each real change, so a listener sees the old values first. The row points to one
 * electronic reporting template through an integer key and an EntityRef that are kept in step. It
 * also owns two EntitySets of child rows, whose attach and detach callbacks set or clear each
 * child's reference back to this object. Conflicting updates are detected through the ChangeCtr
 * row version, since every other column uses UpdateCheck.Never.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ReportablePaymentSummaryField")]
	[Serializable()]
	public class PFReportablePaymentSummaryField : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Every PropertyChanging call passes this one shared instance with an empty property name,
		/// so the event never says which property is about to change and no new args object is
		/// allocated per call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _Type;
		private string _Name;
		private string _GeneratedDescription;
		private int _LineNumber;
		private string _Description;
		private int _ElectronicReportingSpecificationDataTemplateId;
		/// <summary>
		/// Holds the template once it is loaded or assigned; until then
		/// ElectronicReportingSpecificationDataTemplateId alone carries the link.
		/// </summary>
		private EntityRef<PFElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;
		private EntitySet<PFReportablePaymentSummaryFieldPayrollCategoryMap> _ReportablePaymentSummaryFieldPayrollCategoryMap;
		private EntitySet<PFReportableEmployeePaymentSummaryField> _ReportableEmployeePaymentSummaryField;
		/// <summary>
		/// Each child set is built with callbacks that run when an item is added to or removed from
		/// it, so each child's reference back to this row follows the collection.
		/// </summary>
		public PFReportablePaymentSummaryField()
		{
			_ElectronicReportingSpecificationDataTemplate = default(EntityRef<PFElectronicReportingSpecificationDataTemplate>);
			_ReportablePaymentSummaryFieldPayrollCategoryMap = new EntitySet<PFReportablePaymentSummaryFieldPayrollCategoryMap>(new Action<PFReportablePaymentSummaryFieldPayrollCategoryMap>(this.attach_ReportablePaymentSummaryFieldPayrollCategoryMap), new Action<PFReportablePaymentSummaryFieldPayrollCategoryMap>(this.detach_ReportablePaymentSummaryFieldPayrollCategoryMap));
			_ReportableEmployeePaymentSummaryField = new EntitySet<PFReportableEmployeePaymentSummaryField>(new Action<PFReportableEmployeePaymentSummaryField>(this.attach_ReportableEmployeePaymentSummaryField), new Action<PFReportableEmployeePaymentSummaryField>(this.detach_ReportableEmployeePaymentSummaryField));
		}
		/// <summary>
		/// Identity key filled by the database; AutoSync.OnInsert copies the generated value back
		/// after insert, so it keeps its default of 0 on objects not yet saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Equal values return early, so assigning the current value raises no events and
				// does not mark the row changed.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		/// <summary>
		/// Row version set by the database; AutoSync.Always rereads it after every insert and
		/// update so the next update compares against the current value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GeneratedDescription", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string GeneratedDescription
		{
			get
			{
				return this._GeneratedDescription;
			}
			set
			{
				if ((this._GeneratedDescription != value))
				{
					this.SendPropertyChanging();
					this._GeneratedDescription = value;
					this.SendPropertyChanged("GeneratedDescription");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LineNumber
		{
			get
			{
				return this._LineNumber;
			}
			set
			{
				if ((this._LineNumber != value))
				{
					this.SendPropertyChanging();
					this._LineNumber = value;
					this.SendPropertyChanged("LineNumber");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElectronicReportingSpecificationDataTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ElectronicReportingSpecificationDataTemplateId
		{
			get
			{
				return this._ElectronicReportingSpecificationDataTemplateId;
			}
			set
			{
				if ((this._ElectronicReportingSpecificationDataTemplateId != value))
				{
					// Once the template reference has been loaded or assigned, the key can change
					// only through that reference, so a direct change throws. Example: after
					// assigning a template whose RecordID is 7, setting this key to 8 throws,
					// while setting it to 7 passes the equality check and does nothing.
					if (this._ElectronicReportingSpecificationDataTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ElectronicReportingSpecificationDataTemplateId = value;
					this.SendPropertyChanged("ElectronicReportingSpecificationDataTemplateId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportablePaymentSummaryField_ElectronicReportingSpecificationDataTemplate", Storage="_ElectronicReportingSpecificationDataTemplate", ThisKey="ElectronicReportingSpecificationDataTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate
		{
			get
			{
				return this._ElectronicReportingSpecificationDataTemplate.Entity;
			}
			set
			{
				PFElectronicReportingSpecificationDataTemplate previousValue = this._ElectronicReportingSpecificationDataTemplate.Entity;
				// The change is applied when the template really differs, or when nothing has been
				// loaded or assigned yet, so even a first null assignment is recorded.
				if (((previousValue != value) 
							|| (this._ElectronicReportingSpecificationDataTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row is removed from the old
						// template's collection, so if that removal leads back into this setter
						// with null, the setter finds no change and stops.
						this._ElectronicReportingSpecificationDataTemplate.Entity = null;
						previousValue.ReportablePaymentSummaryField.Remove(this);
					}
					// The new template is stored before this row is added to its collection, so a
					// call back into this setter with the same template sees no change and does
					// not loop.
					this._ElectronicReportingSpecificationDataTemplate.Entity = value;
					if ((value != null))
					{
						value.ReportablePaymentSummaryField.Add(this);
						// The key is copied from the template: a template with RecordID 7 leaves
						// this key at 7, and a null template resets it to 0.
						this._ElectronicReportingSpecificationDataTemplateId = value.RecordID;
					}
					else
					{
						this._ElectronicReportingSpecificationDataTemplateId = default(int);
					}
					this.SendPropertyChanged("ElectronicReportingSpecificationDataTemplate");
				}
			}
		}
		
		/// <summary>
		/// Child mapping rows whose ReportablePaymentSummaryFieldId matches this row's RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportablePaymentSummaryFieldPayrollCategoryMap_ReportablePaymentSummaryField", Storage="_ReportablePaymentSummaryFieldPayrollCategoryMap", ThisKey="RecordID", OtherKey="ReportablePaymentSummaryFieldId", DeleteRule="NO ACTION")]
		public EntitySet<PFReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap
		{
			get
			{
				return this._ReportablePaymentSummaryFieldPayrollCategoryMap;
			}
			set
			{
				// Assign loads the given items into the existing EntitySet instead of replacing
				// the set, so the callbacks wired up in the constructor stay in effect.
				this._ReportablePaymentSummaryFieldPayrollCategoryMap.Assign(value);
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportableEmployeePaymentSummaryField_ReportablePaymentSummaryField", Storage="_ReportableEmployeePaymentSummaryField", ThisKey="RecordID", OtherKey="ReportablePaymentSummaryFieldId", DeleteRule="NO ACTION")]
		public EntitySet<PFReportableEmployeePaymentSummaryField> ReportableEmployeePaymentSummaryField
		{
			get
			{
				return this._ReportableEmployeePaymentSummaryField;
			}
			set
			{
				this._ReportableEmployeePaymentSummaryField.Assign(value);
			}
		}
		/// <summary>
		/// Marked NonSerialized so that serializing the entity does not try to carry its
		/// subscribers; a deserialized copy starts with none.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called before any field is written so a listener can still read the old state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, PFReportablePaymentSummaryField.emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_ReportablePaymentSummaryFieldPayrollCategoryMap(PFReportablePaymentSummaryFieldPayrollCategoryMap entity)
		{
			// Pointing the added mapping row at this row makes that row's setter copy this
			// RecordID into its ReportablePaymentSummaryFieldId.
			this.SendPropertyChanging();
			entity.ReportablePaymentSummaryField = this;
		}

		private void detach_ReportablePaymentSummaryFieldPayrollCategoryMap(PFReportablePaymentSummaryFieldPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference also resets the mapping row's
			// ReportablePaymentSummaryFieldId to 0.
			entity.ReportablePaymentSummaryField = null;
		}
		private void attach_ReportableEmployeePaymentSummaryField(PFReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			// Employee rows follow the same pattern: adding one to this set points its
			// ReportablePaymentSummaryField at this row.
			entity.ReportablePaymentSummaryField = this;
		}

		private void detach_ReportableEmployeePaymentSummaryField(PFReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.ReportablePaymentSummaryField = null;
		}
	}
}
