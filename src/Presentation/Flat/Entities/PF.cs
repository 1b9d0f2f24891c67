/*
 * Two LINQ to SQL entity classes that map database tables to objects. Each class keeps column
 * values in private fields. Property setters raise PropertyChanging before and PropertyChanged
 * after a real change, so a change tracker can snapshot and record edits. Foreign-key id
 * properties refuse direct changes once their related entity reference has been loaded or
 * assigned. The association setters keep both sides in step: they remove this row from the old
 * parent's collection, add it to the new parent's collection, and copy the parent's RecordID into
 * the key field. Child collections are EntitySets whose attach and detach callbacks set each
 * child's back-reference to this row.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	
	/// <summary>
	/// Row that points at up to four payment-summary detail records through nullable keys, and that
	/// owns two child collections linked back by ElectronicReportingSpecificationDataTemplateId.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElectronicReportingSpecificationDataTemplate")]
	public class PFElectronicReportingSpecificationDataTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A PropertyChanging notification carries no property name, so a single shared instance
		/// serves every object and every property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		/// <summary>
		/// Row version value that the database generates, mapped below as the concurrency token.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;

		/// <summary>
		/// A null value means no company details row is linked. The association setter keeps this
		/// key equal to the linked entity's RecordID.
		/// </summary>
		private int? _CompanyDetailsId;

		private int? _CompanyContactDetailsId;

		private int? _ProviderCompanyDetailsId;

		private int? _ProviderContactDetailsId;

		/// <summary>
		/// Holds the related entity once it is loaded or assigned. In its default state,
		/// HasLoadedOrAssignedValue is false.
		/// </summary>
		private EntityRef<PFPaymentSummaryCompanyDetails> _PaymentSummaryCompanyDetails;

		private EntityRef<PFPaymentSummaryCompanyContactDetails> _PaymentSummaryCompanyContactDetails;

		private EntityRef<PFPaymentSummaryProviderDetails> _PaymentSummaryProviderDetails;

		private EntityRef<PFPaymentSummaryProviderContactDetails> _PaymentSummaryProviderContactDetails;

		/// <summary>
		/// Children of this row. The set is created in the constructor with attach and detach
		/// callbacks.
		/// </summary>
		private EntitySet<PFElectronicReportingSpecification> _ElectronicReportingSpecification;

		private EntitySet<PFReportablePaymentSummaryField> _ReportablePaymentSummaryField;
		
		public PFElectronicReportingSpecificationDataTemplate()
		{
			this._PaymentSummaryCompanyDetails = default(EntityRef<PFPaymentSummaryCompanyDetails>);
			this._PaymentSummaryCompanyContactDetails = default(EntityRef<PFPaymentSummaryCompanyContactDetails>);
			this._PaymentSummaryProviderDetails = default(EntityRef<PFPaymentSummaryProviderDetails>);
			this._PaymentSummaryProviderContactDetails = default(EntityRef<PFPaymentSummaryProviderContactDetails>);
			// Passing the callbacks here means each Add or Remove on these sets also sets or
			// clears the child's back-reference.
			this._ElectronicReportingSpecification = new EntitySet<PFElectronicReportingSpecification>(new Action<PFElectronicReportingSpecification>(this.attach_ElectronicReportingSpecification), new Action<PFElectronicReportingSpecification>(this.detach_ElectronicReportingSpecification));
			this._ReportablePaymentSummaryField = new EntitySet<PFReportablePaymentSummaryField>(new Action<PFReportablePaymentSummaryField>(this.attach_ReportablePaymentSummaryField), new Action<PFReportablePaymentSummaryField>(this.detach_ReportablePaymentSummaryField));
		}
		
		/// <summary>
		/// Generated by the database on insert and read back afterwards through AutoSync.OnInsert.
		/// UpdateCheck.Never keeps it out of the concurrency comparison.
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
				// The equality check means assigning the current value raises no events and marks
				// nothing as changed.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes this the column that LINQ to SQL compares for optimistic concurrency.
		/// AutoSync.Always refreshes it after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? CompanyDetailsId
		{
			get
			{
				return this._CompanyDetailsId;
			}
			set
			{
				if ((this._CompanyDetailsId != value))
				{
					// Once the reference is loaded or assigned, the key can only change through
					// PaymentSummaryCompanyDetails. Setting it here would let the key and the
					// reference disagree, so the setter throws before any event fires.
					if (this._PaymentSummaryCompanyDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CompanyDetailsId = value;
					this.SendPropertyChanged("CompanyDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyContactDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? CompanyContactDetailsId
		{
			get
			{
				return this._CompanyContactDetailsId;
			}
			set
			{
				if ((this._CompanyContactDetailsId != value))
				{
					// Same guard, tied to the PaymentSummaryCompanyContactDetails reference.
					if (this._PaymentSummaryCompanyContactDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CompanyContactDetailsId = value;
					this.SendPropertyChanged("CompanyContactDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProviderCompanyDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? ProviderCompanyDetailsId
		{
			get
			{
				return this._ProviderCompanyDetailsId;
			}
			set
			{
				if ((this._ProviderCompanyDetailsId != value))
				{
					// Same guard, tied to the PaymentSummaryProviderDetails reference, even though
					// this key's name differs from that property's name.
					if (this._PaymentSummaryProviderDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProviderCompanyDetailsId = value;
					this.SendPropertyChanged("ProviderCompanyDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProviderContactDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public int? ProviderContactDetailsId
		{
			get
			{
				return this._ProviderContactDetailsId;
			}
			set
			{
				if ((this._ProviderContactDetailsId != value))
				{
					// Same guard, tied to the PaymentSummaryProviderContactDetails reference.
					if (this._PaymentSummaryProviderContactDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProviderContactDetailsId = value;
					this.SendPropertyChanged("ProviderContactDetailsId");
				}
			}
		}
		
		/// <summary>
		/// Navigation to the company details row whose RecordID equals CompanyDetailsId. The setter
		/// also updates that row's collection and the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecificationDataTemplate_PaymentSummaryCompanyDetails", Storage="_PaymentSummaryCompanyDetails", ThisKey="CompanyDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPaymentSummaryCompanyDetails PaymentSummaryCompanyDetails
		{
			get
			{
				return this._PaymentSummaryCompanyDetails.Entity;
			}
			set
			{
				PFPaymentSummaryCompanyDetails previousValue = this._PaymentSummaryCompanyDetails.Entity;
				// The block also runs when the reference was never loaded. Assigning null to a
				// fresh object therefore still marks the reference as assigned and sets the key to
				// null.
				if (((previousValue != value) 
							|| (this._PaymentSummaryCompanyDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old link is cleared before Remove runs. If Remove leads back into this
					// setter with null, previousValue is then null and the reference already
					// counts as assigned, so that inner call does nothing.
					if ((previousValue != null))
					{
						this._PaymentSummaryCompanyDetails.Entity = null;
						previousValue.ElectronicReportingSpecificationDataTemplate.Remove(this);
					}
					this._PaymentSummaryCompanyDetails.Entity = value;
					if ((value != null))
					{
						// The key is written to the field, not the property. The property's guard
						// would throw, because the reference now has an assigned value. For
						// example, a parent with RecordID 7 sets CompanyDetailsId to 7.
						value.ElectronicReportingSpecificationDataTemplate.Add(this);
						this._CompanyDetailsId = value.RecordID;
					}
					else
					{
						// Unlinking sets the key back to null.
						this._CompanyDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentSummaryCompanyDetails");
				}
			}
		}
		
		/// <summary>
		/// Same synchronising pattern as PaymentSummaryCompanyDetails, keyed by
		/// CompanyContactDetailsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecificationDataTemplate_PaymentSummaryCompanyContactDetails", Storage="_PaymentSummaryCompanyContactDetails", ThisKey="CompanyContactDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPaymentSummaryCompanyContactDetails PaymentSummaryCompanyContactDetails
		{
			get
			{
				return this._PaymentSummaryCompanyContactDetails.Entity;
			}
			set
			{
				PFPaymentSummaryCompanyContactDetails previousValue = this._PaymentSummaryCompanyContactDetails.Entity;
				if (((previousValue != value) 
							|| (this._PaymentSummaryCompanyContactDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentSummaryCompanyContactDetails.Entity = null;
						previousValue.ElectronicReportingSpecificationDataTemplate.Remove(this);
					}
					this._PaymentSummaryCompanyContactDetails.Entity = value;
					if ((value != null))
					{
						value.ElectronicReportingSpecificationDataTemplate.Add(this);
						this._CompanyContactDetailsId = value.RecordID;
					}
					else
					{
						this._CompanyContactDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentSummaryCompanyContactDetails");
				}
			}
		}
		
		/// <summary>
		/// Same pattern again, keyed by ProviderCompanyDetailsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecificationDataTemplate_PaymentSummaryProviderDetails", Storage="_PaymentSummaryProviderDetails", ThisKey="ProviderCompanyDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPaymentSummaryProviderDetails PaymentSummaryProviderDetails
		{
			get
			{
				return this._PaymentSummaryProviderDetails.Entity;
			}
			set
			{
				PFPaymentSummaryProviderDetails previousValue = this._PaymentSummaryProviderDetails.Entity;
				if (((previousValue != value) 
							|| (this._PaymentSummaryProviderDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentSummaryProviderDetails.Entity = null;
						previousValue.ElectronicReportingSpecificationDataTemplate.Remove(this);
					}
					this._PaymentSummaryProviderDetails.Entity = value;
					if ((value != null))
					{
						value.ElectronicReportingSpecificationDataTemplate.Add(this);
						this._ProviderCompanyDetailsId = value.RecordID;
					}
					else
					{
						this._ProviderCompanyDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentSummaryProviderDetails");
				}
			}
		}
		
		/// <summary>
		/// Same pattern again, keyed by ProviderContactDetailsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecificationDataTemplate_PaymentSummaryProviderCon" +
			"tactDetails", Storage="_PaymentSummaryProviderContactDetails", ThisKey="ProviderContactDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPaymentSummaryProviderContactDetails PaymentSummaryProviderContactDetails
		{
			get
			{
				return this._PaymentSummaryProviderContactDetails.Entity;
			}
			set
			{
				PFPaymentSummaryProviderContactDetails previousValue = this._PaymentSummaryProviderContactDetails.Entity;
				if (((previousValue != value) 
							|| (this._PaymentSummaryProviderContactDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentSummaryProviderContactDetails.Entity = null;
						previousValue.ElectronicReportingSpecificationDataTemplate.Remove(this);
					}
					this._PaymentSummaryProviderContactDetails.Entity = value;
					if ((value != null))
					{
						value.ElectronicReportingSpecificationDataTemplate.Add(this);
						this._ProviderContactDetailsId = value.RecordID;
					}
					else
					{
						this._ProviderContactDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentSummaryProviderContactDetails");
				}
			}
		}
		
		/// <summary>
		/// Children whose ElectronicReportingSpecificationDataTemplateId equals this RecordID. With
		/// DeleteRule NO ACTION, deleting this row does not cascade to them in the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecification_ElectronicReportingSpecificationDataT" +
			"emplate", Storage="_ElectronicReportingSpecification", ThisKey="RecordID", OtherKey="ElectronicReportingSpecificationDataTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PFElectronicReportingSpecification> ElectronicReportingSpecification
		{
			get
			{
				return this._ElectronicReportingSpecification;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object
				// itself. The constructor's attach and detach callbacks therefore keep running for
				// each child.
				this._ElectronicReportingSpecification.Assign(value);
			}
		}
		
		/// <summary>
		/// Children of the second collection, linked by the same rule on
		/// ReportablePaymentSummaryField rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportablePaymentSummaryField_ElectronicReportingSpecificationDataT" +
			"emplate", Storage="_ReportablePaymentSummaryField", ThisKey="RecordID", OtherKey="ElectronicReportingSpecificationDataTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PFReportablePaymentSummaryField> ReportablePaymentSummaryField
		{
			get
			{
				return this._ReportablePaymentSummaryField;
			}
			set
			{
				this._ReportablePaymentSummaryField.Assign(value);
			}
		}
		
		/// <summary>
		/// The class is Serializable. Marking the event fields NonSerialized keeps subscribers out
		/// of the serialized data.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Setters call this before the field changes, so listeners can capture the old state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built for each call, because each notification names the property
		/// that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a child is added to ElectronicReportingSpecification. It first announces a
		/// change on this row, then points the child back here.
		/// </summary>
		private void attach_ElectronicReportingSpecification(PFElectronicReportingSpecification entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecificationDataTemplate = this;
		}
		
		/// <summary>
		/// Runs when a child is removed. It announces a change on this row and clears the child's
		/// back-reference.
		/// </summary>
		private void detach_ElectronicReportingSpecification(PFElectronicReportingSpecification entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecificationDataTemplate = null;
		}
		
		/// <summary>
		/// Attach callback for ReportablePaymentSummaryField. It has the same two steps as
		/// attach_ElectronicReportingSpecification.
		/// </summary>
		private void attach_ReportablePaymentSummaryField(PFReportablePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecificationDataTemplate = this;
		}
		
		/// <summary>
		/// Detach callback for ReportablePaymentSummaryField. It clears the child's back-reference.
		/// </summary>
		private void detach_ReportablePaymentSummaryField(PFReportablePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecificationDataTemplate = null;
		}
	}
	
	/// <summary>
	/// Allocation row with a type, an amount and an index. It references a PFCard through
	/// EmployeeId and a PFBankingDetails row through BankingDetailsId, and both keys are
	/// non-nullable.
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayAllocation")]
	public class PFEmployeePayAllocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared because PropertyChanging is always raised without a property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		private global::System.Data.Linq.Binary _ChangeCtr;

		private int _AllocationType;

		/// <summary>
		/// Mapped to Decimal(19,6). The setter rejects values that do not fit that precision and
		/// scale.
		/// </summary>
		private decimal _AllocationAmount;

		private int _AllocationIndex;

		private int _EmployeeId;

		private int _BankingDetailsId;

		private EntityRef<PFCard> _Card;

		private EntityRef<PFBankingDetails> _BankingDetails;
		
		/// <summary>
		/// Only the two references are reset, because this class owns no child collections.
		/// </summary>
		public PFEmployeePayAllocation()
		{
			this._Card = default(EntityRef<PFCard>);
			this._BankingDetails = default(EntityRef<PFBankingDetails>);
		}
		
		/// <summary>
		/// Identity key generated on insert and read back through AutoSync.OnInsert.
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
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Row version column that serves as the concurrency token, refreshed after each insert and
		/// update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AllocationType
		{
			get
			{
				return this._AllocationType;
			}
			set
			{
				if ((this._AllocationType != value))
				{
					this.SendPropertyChanging();
					this._AllocationType = value;
					this.SendPropertyChanged("AllocationType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AllocationAmount
		{
			get
			{
				return this._AllocationAmount;
			}
			set
			{
				if ((this._AllocationAmount != value))
				{
					// The check runs before any event fires. If it fails, the field and the
					// listeners are left untouched. The converted result is discarded, so the
					// stored value is the original decimal.
					try
					{
						// Precision 19 with scale 6 leaves 13 digits before the point. A 14-digit
						// whole part, such as 12345678901234.5, cannot be represented in that
						// shape.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure from the check is rethrown as HuxleyDataException with the
						// DecimalPrecisionOrScaleOutOfRange code, and the original exception is
						// kept as the inner one.
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.DecimalPrecisionOrScaleOutOfRange, ex);
					}
					this.SendPropertyChanging();
					this._AllocationAmount = value;
					this.SendPropertyChanged("AllocationAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AllocationIndex
		{
			get
			{
				return this._AllocationIndex;
			}
			set
			{
				if ((this._AllocationIndex != value))
				{
					this.SendPropertyChanging();
					this._AllocationIndex = value;
					this.SendPropertyChanged("AllocationIndex");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeeId
		{
			get
			{
				return this._EmployeeId;
			}
			set
			{
				if ((this._EmployeeId != value))
				{
					// This key is guarded by the Card reference. After a card is loaded or
					// assigned, EmployeeId can only change through the Card property.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeeId = value;
					this.SendPropertyChanged("EmployeeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankingDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BankingDetailsId
		{
			get
			{
				return this._BankingDetailsId;
			}
			set
			{
				if ((this._BankingDetailsId != value))
				{
					// This key is guarded by the BankingDetails reference in the same way.
					if (this._BankingDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BankingDetailsId = value;
					this.SendPropertyChanged("BankingDetailsId");
				}
			}
		}
		
		/// <summary>
		/// Navigation to the PFCard whose RecordID equals EmployeeId. The setter keeps the card's
		/// EmployeePayAllocation collection and the key in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayAllocation_Card", Storage="_Card", ThisKey="EmployeeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The block runs on a different value, or on a never-loaded reference. The first
				// assignment, even of null, therefore marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old card is unlinked first by clearing the reference, then by removing
					// this row from its collection. A re-entrant null assignment then finds
					// nothing to change.
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.EmployeePayAllocation.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.EmployeePayAllocation.Add(this);
						// The field is written directly, because the EmployeeId property would
						// throw now that the reference is assigned.
						this._EmployeeId = value.RecordID;
					}
					else
					{
						// The key is non-nullable, so clearing the card leaves EmployeeId at 0
						// rather than null.
						this._EmployeeId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// Navigation to the PFBankingDetails row whose RecordID equals BankingDetailsId. It
		/// follows the same steps as Card.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayAllocation_BankingDetails", Storage="_BankingDetails", ThisKey="BankingDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBankingDetails BankingDetails
		{
			get
			{
				return this._BankingDetails.Entity;
			}
			set
			{
				PFBankingDetails previousValue = this._BankingDetails.Entity;
				if (((previousValue != value) 
							|| (this._BankingDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BankingDetails.Entity = null;
						previousValue.EmployeePayAllocation.Remove(this);
					}
					this._BankingDetails.Entity = value;
					if ((value != null))
					{
						value.EmployeePayAllocation.Add(this);
						// The field is written directly to get past the BankingDetailsId guard.
						// For example, a parent with RecordID 12 sets BankingDetailsId to 12.
						this._BankingDetailsId = value.RecordID;
					}
					else
					{
						// Clearing the banking details leaves the key at 0, because the column
						// type is non-nullable int.
						this._BankingDetailsId = default(int);
					}
					this.SendPropertyChanged("BankingDetails");
				}
			}
		}

		/// <summary>
		/// Keeps subscribers out of serialization, as in the class above.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each change with the shared, unnamed args object.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after each change, naming the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
