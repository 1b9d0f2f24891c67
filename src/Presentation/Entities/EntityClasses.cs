/*
 * Maps three database tables to entity classes that LINQ to SQL tracks and keeps in step. The
 * tables are payment summary fields, which are split into subclasses by an integer type column; a
 * per-field collection of payroll category maps; and exempt payroll category maps. Each property
 * setter raises PropertyChanging before it stores a new value and PropertyChanged after, so a
 * DataContext or a bound view can record the change. Each navigation property also updates the
 * matching collection on the related entity and copies that entity's RecordID into the local
 * foreign key field. As a result, both sides of a relationship stay consistent whichever side is
 * edited.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// When rows are read, the Type column picks the class that is created: for example, a row with
	/// Type 3 becomes a PSuperannuationPaymentSummaryField. A value with no matching code falls
	/// back to PStandardPaymentSummaryField, because that mapping has IsDefault set.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ReportablePaymentSummaryField")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", IsDefault=true, Type=typeof(PStandardPaymentSummaryField))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PNameablePaymentSummaryField))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PSuperannuationPaymentSummaryField))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PFringeBenefitPaymentSummaryField))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PExemptFringeBenefitPaymentSummaryField))]
	[Serializable()]
	public class PReportablePaymentSummaryField : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name is reused for every
		/// PropertyChanging event, so no new object is allocated on each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		protected int _RecordID;
		private Binary _ChangeCtr;
		private int _Type;
		private int _ElectronicReportingSpecificationDataTemplateId;
		private string _Name;
		private string _GeneratedDescription;
		private int _LineNumber;
		private EntityRef<PElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;
		private EntitySet<PReportablePaymentSummaryFieldPayrollCategoryMap> _ReportablePaymentSummaryFieldPayrollCategoryMap;

		public PReportablePaymentSummaryField()
		{
			this._ElectronicReportingSpecificationDataTemplate = default(EntityRef<PElectronicReportingSpecificationDataTemplate>);
			// The two callbacks run whenever a map is added to or removed from this set. They set
			// or clear the map's back-reference, so the child's foreign key follows its membership
			// in the set.
			this._ReportablePaymentSummaryFieldPayrollCategoryMap = new EntitySet<PReportablePaymentSummaryFieldPayrollCategoryMap>(new Action<PReportablePaymentSummaryFieldPayrollCategoryMap>(this.attach_ReportablePaymentSummaryFieldPayrollCategoryMap), new Action<PReportablePaymentSummaryFieldPayrollCategoryMap>(this.detach_ReportablePaymentSummaryFieldPayrollCategoryMap));
		}
		
		/// <summary>
		/// The key is assigned by the database. AutoSync.OnInsert reads it back into this field
		/// after SubmitChanges inserts the row, so it stays 0 on new objects until then.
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
				// Events fire only on a real change. PropertyChanging is raised before the
				// assignment so a listening change tracker can capture the old value first.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// As the version column, this rowversion is the value compared for optimistic concurrency.
		/// The other columns use UpdateCheck.Never, so they play no part in that check.
		/// AutoSync.Always reloads the value after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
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
		
		/// <summary>
		/// This is the discriminator read by the inheritance mappings above. Setting it changes the
		/// stored number but not the CLR type of an object that already exists.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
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
					// Once the navigation reference has been loaded or assigned, the raw key
					// cannot be edited and this throws. The key must then be changed through
					// ElectronicReportingSpecificationDataTemplate, which updates both the
					// reference and the key.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportablePaymentSummaryField_ElectronicReportingSpecificationDataTemplate", Storage="_ElectronicReportingSpecificationDataTemplate", ThisKey="ElectronicReportingSpecificationDataTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate
		{
			get
			{
				return this._ElectronicReportingSpecificationDataTemplate.Entity;
			}
			set
			{
				PElectronicReportingSpecificationDataTemplate previousValue = this._ElectronicReportingSpecificationDataTemplate.Entity;
				// The second condition lets an assignment go ahead when the reference was never
				// loaded, even if the value looks unchanged. Assigning null to an unloaded
				// reference, for example, still marks it as assigned and resets the key.
				if (((previousValue != value) 
							|| (this._ElectronicReportingSpecificationDataTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the entity is removed from the old
						// parent's collection. If that removal sets this property back to null,
						// the guard above sees no change and does not run this block again.
						this._ElectronicReportingSpecificationDataTemplate.Entity = null;
						previousValue.ReportablePaymentSummaryField.Remove(this);
					}
					this._ElectronicReportingSpecificationDataTemplate.Entity = value;
					if ((value != null))
					{
						// The entity is added to the new parent's collection only after Entity
						// holds the new value. An attach step that assigns this property again
						// then finds it already equal and does nothing.
						value.ReportablePaymentSummaryField.Add(this);
						// The key field is written directly, which skips the throwing guard in the
						// key's own setter. Assigning a template whose RecordID is 7 sets the key
						// to 7, and assigning null sets it to 0.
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
		/// This is the one-to-many side matched by each map's ReportablePaymentSummaryFieldId. The
		/// shown code does nothing itself when this field is deleted, and the DeleteRule marks the
		/// key as NO ACTION.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportablePaymentSummaryFieldPayrollCategoryMap_ReportablePaymentSum" +
			"maryField", Storage="_ReportablePaymentSummaryFieldPayrollCategoryMap", ThisKey="RecordID", OtherKey="ReportablePaymentSummaryFieldId", DeleteRule="NO ACTION")]
		public EntitySet<PReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap
		{
			get
			{
				return this._ReportablePaymentSummaryFieldPayrollCategoryMap;
			}
			set
			{
				// The setter copies the given items into the existing set instead of replacing the
				// set. This keeps the attach and detach callbacks wired to this object.
				this._ReportablePaymentSummaryFieldPayrollCategoryMap.Assign(value);
			}
		}
		
		/// <summary>
		/// The event backing fields are excluded from serialization, so subscribers are not written
		/// out along with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// All property changes share emptyChangingEventArgs. This method is virtual, so subclasses
		/// reach it through their own callbacks.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the changing event, each call allocates new event args that carry the name of the
		/// changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_ReportablePaymentSummaryFieldPayrollCategoryMap(PReportablePaymentSummaryFieldPayrollCategoryMap entity)
		{
			// Raising the changing event here marks this field as changed when the contents of its
			// collection change.
			this.SendPropertyChanging();
			entity.ReportablePaymentSummaryField = this;
		}

		private void detach_ReportablePaymentSummaryFieldPayrollCategoryMap(PReportablePaymentSummaryFieldPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.ReportablePaymentSummaryField = null;
		}
	}

	/// <summary>
	/// The type has no table attribute of its own. It is stored in the base table and is created
	/// for rows whose Type is 5.
	/// </summary>
	[Serializable()]	
	public class PExemptFringeBenefitPaymentSummaryField : VALNEVIK.Huxley.Presentation.Entities.PReportablePaymentSummaryField
	{
		private EntitySet<PExemptFringeBenefitEmployeePaymentSummaryField> _ExemptFringeBenefitEmployeePaymentSummaryField;
	
		public PExemptFringeBenefitPaymentSummaryField()
		{
			// Only this subclass has a collection of employee-level fields. Its callbacks keep
			// each employee field's back-reference pointing at this object.
			this._ExemptFringeBenefitEmployeePaymentSummaryField = new EntitySet<PExemptFringeBenefitEmployeePaymentSummaryField>(new Action<PExemptFringeBenefitEmployeePaymentSummaryField>(this.attach_ExemptFringeBenefitEmployeePaymentSummaryField), new Action<PExemptFringeBenefitEmployeePaymentSummaryField>(this.detach_ExemptFringeBenefitEmployeePaymentSummaryField));
		}
	
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportableEmployeePaymentSummaryField_ReportablePaymentSummaryField", Storage="_ExemptFringeBenefitEmployeePaymentSummaryField", ThisKey="RecordID", OtherKey="ReportablePaymentSummaryFieldId", DeleteRule="NO ACTION")]
		public EntitySet<PExemptFringeBenefitEmployeePaymentSummaryField> ExemptFringeBenefitEmployeePaymentSummaryField
		{
			get
			{
				return this._ExemptFringeBenefitEmployeePaymentSummaryField;
			}
			set
			{
				this._ExemptFringeBenefitEmployeePaymentSummaryField.Assign(value);
			}
		}
	
		/// <summary>
		/// The parameter is the base employee type, while the set holds
		/// PExemptFringeBenefitEmployeePaymentSummaryField. The Action conversion in the
		/// constructor therefore compiles only while that class derives from
		/// PReportableEmployeePaymentSummaryField.
		/// </summary>
		private void attach_ExemptFringeBenefitEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			// The back-reference is set through the base class's ReportablePaymentSummaryField
			// property, so any employee field type that inherits it can be attached here.
			entity.ReportablePaymentSummaryField = this;
		}
		
		private void detach_ExemptFringeBenefitEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.ReportablePaymentSummaryField = null;
		}
	}
	
	/// <summary>
	/// Each row links two PPayrollCategoryBase rows: a source category and an exempt category. Each
	/// link is kept in a separate category collection, so one category can show up on either side
	/// without the two lists mixing.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ExemptPayrollCategoryMap")]
	[Serializable()]	
	public class PExemptPayrollCategoryMap : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private Binary _ChangeCtr;
		private int _SourcePayrollCategoryId;
		private int _ExemptPayrollCategoryId;
		private int _ExemptPayrollCategoryType;
		private EntityRef<PPayrollCategoryBase> _PayrollCategoryBase;
		private EntityRef<PPayrollCategoryBase> _ExemptPayrollCategory;

		public PExemptPayrollCategoryMap()
		{
			// A default EntityRef starts out neither loaded nor assigned. Until that changes, the
			// key setters accept raw ids.
			this._PayrollCategoryBase = default(EntityRef<PPayrollCategoryBase>);
			this._ExemptPayrollCategory = default(EntityRef<PPayrollCategoryBase>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourcePayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SourcePayrollCategoryId
		{
			get
			{
				return this._SourcePayrollCategoryId;
			}
			set
			{
				if ((this._SourcePayrollCategoryId != value))
				{
					// Once PayrollCategoryBase has been loaded or assigned, this throws. The
					// source key must then be changed through that reference.
					if (this._PayrollCategoryBase.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SourcePayrollCategoryId = value;
					this.SendPropertyChanged("SourcePayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExemptPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ExemptPayrollCategoryId
		{
			get
			{
				return this._ExemptPayrollCategoryId;
			}
			set
			{
				if ((this._ExemptPayrollCategoryId != value))
				{
					// The exempt key has the same guard, tied to ExemptPayrollCategory rather than
					// to the source reference.
					if (this._ExemptPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ExemptPayrollCategoryId = value;
					this.SendPropertyChanged("ExemptPayrollCategoryId");
				}
			}
		}
		
		/// <summary>
		/// This is a plain column with no association or guard, so setting it affects no other
		/// entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExemptPayrollCategoryType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ExemptPayrollCategoryType
		{
			get
			{
				return this._ExemptPayrollCategoryType;
			}
			set
			{
				if ((this._ExemptPayrollCategoryType != value))
				{
					this.SendPropertyChanging();
					this._ExemptPayrollCategoryType = value;
					this.SendPropertyChanged("ExemptPayrollCategoryType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ExemptPayrollCategoryMap_PayrollCategory", Storage="_PayrollCategoryBase", ThisKey="SourcePayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategoryBase PayrollCategoryBase
		{
			get
			{
				return this._PayrollCategoryBase.Entity;
			}
			set
			{
				PPayrollCategoryBase previousValue = this._PayrollCategoryBase.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategoryBase.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategoryBase.Entity = null;
						// The entity is removed from the source category's
						// ExemptPayrollCategoryMap collection. The exempt side uses a different
						// collection, so the two links are tracked separately on the category.
						previousValue.ExemptPayrollCategoryMap.Remove(this);
					}
					this._PayrollCategoryBase.Entity = value;
					if ((value != null))
					{
						value.ExemptPayrollCategoryMap.Add(this);
						// As with the other associations, the source key is copied straight from
						// the category's RecordID, or set to 0 when null is assigned.
						this._SourcePayrollCategoryId = value.RecordID;
					}
					else
					{
						this._SourcePayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategoryBase");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ExemptPayrollCategoryMap_PayrollCategory1", Storage="_ExemptPayrollCategory", ThisKey="ExemptPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategoryBase ExemptPayrollCategory
		{
			get
			{
				return this._ExemptPayrollCategory.Entity;
			}
			set
			{
				PPayrollCategoryBase previousValue = this._ExemptPayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._ExemptPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ExemptPayrollCategory.Entity = null;
						// This side updates ExemptPayrollCategoryMap_ExemptPayrollCategoryId. If
						// the same category is used as both source and exempt, this map appears
						// once in each of its collections.
						previousValue.ExemptPayrollCategoryMap_ExemptPayrollCategoryId.Remove(this);
					}
					this._ExemptPayrollCategory.Entity = value;
					if ((value != null))
					{
						value.ExemptPayrollCategoryMap_ExemptPayrollCategoryId.Add(this);
						// The exempt key follows the assigned category. For example, a category
						// with RecordID 12 sets ExemptPayrollCategoryId to 12 without going
						// through its guarded setter.
						this._ExemptPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._ExemptPayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("ExemptPayrollCategory");
				}
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The shared empty-name args are passed here as well, so one instance serves every
				// PropertyChanging event on this type.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// The name passed in is the property name, such as "ExemptPayrollCategory", which
				// lets listeners tell which value changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
