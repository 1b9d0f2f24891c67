#pragma warning disable 1591

namespace VALNEVIK.Brivodex.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElectronicReportingSpecificationDataTemplate")]
	[global::System.SerializableAttribute()]
	public class PElectronicReportingSpecificationDataTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private global::System.Nullable<int> _CompanyDetailsId;
		
		private global::System.Nullable<int> _CompanyContactDetailsId;
		
		private global::System.Nullable<int> _ProviderCompanyDetailsId;
		
		private global::System.Nullable<int> _ProviderContactDetailsId;
		
		private EntityRef<PPaymentSummaryCompanyContactDetails> _PaymentSummaryCompanyContactDetails;
		
		private EntityRef<PPaymentSummaryCompanyDetails> _PaymentSummaryCompanyDetails;
		
		private EntityRef<PPaymentSummaryProviderContactDetails> _PaymentSummaryProviderContactDetails;
		
		private EntityRef<PPaymentSummaryProviderDetails> _PaymentSummaryProviderDetails;
		
		private EntitySet<PElectronicReportingSpecification> _ElectronicReportingSpecification;
		
		private EntitySet<PReportablePaymentSummaryField> _ReportablePaymentSummaryField;

		public PElectronicReportingSpecificationDataTemplate()
		{
			this._PaymentSummaryCompanyContactDetails = default(EntityRef<PPaymentSummaryCompanyContactDetails>);
			this._PaymentSummaryCompanyDetails = default(EntityRef<PPaymentSummaryCompanyDetails>);
			this._PaymentSummaryProviderContactDetails = default(EntityRef<PPaymentSummaryProviderContactDetails>);
			this._PaymentSummaryProviderDetails = default(EntityRef<PPaymentSummaryProviderDetails>);
			this._ElectronicReportingSpecification = new EntitySet<PElectronicReportingSpecification>(new Action<PElectronicReportingSpecification>(this.attach_ElectronicReportingSpecification), new Action<PElectronicReportingSpecification>(this.detach_ElectronicReportingSpecification));
			this._ReportablePaymentSummaryField = new EntitySet<PReportablePaymentSummaryField>(new Action<PReportablePaymentSummaryField>(this.attach_ReportablePaymentSummaryField), new Action<PReportablePaymentSummaryField>(this.detach_ReportablePaymentSummaryField));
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
		public global::System.Nullable<int> CompanyDetailsId
		{
			get
			{
				return this._CompanyDetailsId;
			}
			set
			{
				if ((this._CompanyDetailsId != value))
				{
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
		public global::System.Nullable<int> CompanyContactDetailsId
		{
			get
			{
				return this._CompanyContactDetailsId;
			}
			set
			{
				if ((this._CompanyContactDetailsId != value))
				{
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
		public global::System.Nullable<int> ProviderCompanyDetailsId
		{
			get
			{
				return this._ProviderCompanyDetailsId;
			}
			set
			{
				if ((this._ProviderCompanyDetailsId != value))
				{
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
		public global::System.Nullable<int> ProviderContactDetailsId
		{
			get
			{
				return this._ProviderContactDetailsId;
			}
			set
			{
				if ((this._ProviderContactDetailsId != value))
				{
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecificationDataTemplate_PaymentSummaryCompanyContactDe" +
							"tails", Storage="_PaymentSummaryCompanyContactDetails", ThisKey="CompanyContactDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PPaymentSummaryCompanyContactDetails PaymentSummaryCompanyContactDetails
		{
			get
			{
				return this._PaymentSummaryCompanyContactDetails.Entity;
			}
			set
			{
				PPaymentSummaryCompanyContactDetails previousValue = this._PaymentSummaryCompanyContactDetails.Entity;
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecificationDataTemplate_PaymentSummaryCompanyDetails", Storage="_PaymentSummaryCompanyDetails", ThisKey="CompanyDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PPaymentSummaryCompanyDetails PaymentSummaryCompanyDetails
		{
			get
			{
				return this._PaymentSummaryCompanyDetails.Entity;
			}
			set
			{
				PPaymentSummaryCompanyDetails previousValue = this._PaymentSummaryCompanyDetails.Entity;
				if (((previousValue != value) 
							|| (this._PaymentSummaryCompanyDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentSummaryCompanyDetails.Entity = null;
						previousValue.ElectronicReportingSpecificationDataTemplate.Remove(this);
					}
					this._PaymentSummaryCompanyDetails.Entity = value;
					if ((value != null))
					{
						value.ElectronicReportingSpecificationDataTemplate.Add(this);
						this._CompanyDetailsId = value.RecordID;
					}
					else
					{
						this._CompanyDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentSummaryCompanyDetails");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecificationDataTemplate_PaymentSummaryProviderContac" +
							"tDetails", Storage="_PaymentSummaryProviderContactDetails", ThisKey="ProviderContactDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PPaymentSummaryProviderContactDetails PaymentSummaryProviderContactDetails
		{
			get
			{
				return this._PaymentSummaryProviderContactDetails.Entity;
			}
			set
			{
				PPaymentSummaryProviderContactDetails previousValue = this._PaymentSummaryProviderContactDetails.Entity;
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecificationDataTemplate_PaymentSummaryProviderDetails" +
							"", Storage="_PaymentSummaryProviderDetails", ThisKey="ProviderCompanyDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PPaymentSummaryProviderDetails PaymentSummaryProviderDetails
		{
			get
			{
				return this._PaymentSummaryProviderDetails.Entity;
			}
			set
			{
				PPaymentSummaryProviderDetails previousValue = this._PaymentSummaryProviderDetails.Entity;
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecification_ElectronicReportingSpecificationDataTem" +
							"plate", Storage="_ElectronicReportingSpecification", ThisKey="RecordID", OtherKey="ElectronicReportingSpecificationDataTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PElectronicReportingSpecification> ElectronicReportingSpecification
		{
			get
			{
				return this._ElectronicReportingSpecification;
			}
			set
			{
				this._ElectronicReportingSpecification.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportablePaymentSummaryField_ElectronicReportingSpecificationDataTempla" +
							"te", Storage="_ReportablePaymentSummaryField", ThisKey="RecordID", OtherKey="ElectronicReportingSpecificationDataTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PReportablePaymentSummaryField> ReportablePaymentSummaryField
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
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_ElectronicReportingSpecification(PElectronicReportingSpecification entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecificationDataTemplate = this;
		}
		
		private void detach_ElectronicReportingSpecification(PElectronicReportingSpecification entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecificationDataTemplate = null;
		}
		
		private void attach_ReportablePaymentSummaryField(PReportablePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecificationDataTemplate = this;
		}
		
		private void detach_ReportablePaymentSummaryField(PReportablePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecificationDataTemplate = null;
		}
	}
}
#pragma warning restore 1591
