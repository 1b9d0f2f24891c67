namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[Serializable]
	public class PSuperannuationDeductionAfterTaxPayrollCategory : PSuperannuationDeductionPayrollCategory
	{
		
		private int _ContributionBasis;
		
		private EntitySet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine> _EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine;
		
		private EntitySet<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine> _EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine;
		
		private EntitySet<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine> _EmployeePaymentEventSuperannuationDeductionAfterTaxLine;
		
		private EntitySet<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine> _EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine;
		
		public PSuperannuationDeductionAfterTaxPayrollCategory()
		{
			this._EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine = new EntitySet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine>(new Action<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine>(this.attach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine), new Action<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine>(this.detach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine));
			this._EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine = new EntitySet<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine>(new Action<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine>(this.attach_EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine), new Action<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine>(this.detach_EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine));
			this._EmployeePaymentEventSuperannuationDeductionAfterTaxLine = new EntitySet<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>(new Action<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>(this.attach_EmployeePaymentEventSuperannuationDeductionAfterTaxLine), new Action<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>(this.detach_EmployeePaymentEventSuperannuationDeductionAfterTaxLine));
			this._EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine = new EntitySet<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine>(new Action<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine>(this.attach_EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine), new Action<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine>(this.detach_EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContributionBasis", DbType="Int")]
		public int ContributionBasis
		{
			get
			{
				return this._ContributionBasis;
			}
			set
			{
				if ((this._ContributionBasis != value))
				{
					this.SendPropertyChanging();
					this._ContributionBasis = value;
					this.SendPropertyChanged("ContributionBasis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine> EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine
		{
			get
			{
				return this._EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine;
			}
			set
			{
				this._EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine> EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine
		{
			get
			{
				return this._EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine;
			}
			set
			{
				this._EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory", Storage="_EmployeePaymentEventSuperannuationDeductionAfterTaxLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine> EmployeePaymentEventSuperannuationDeductionAfterTaxLine
		{
			get
			{
				return this._EmployeePaymentEventSuperannuationDeductionAfterTaxLine;
			}
			set
			{
				this._EmployeePaymentEventSuperannuationDeductionAfterTaxLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine> EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine
		{
			get
			{
				return this._EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine;
			}
			set
			{
				this._EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine.Assign(value);
			}
		}
		
		private void attach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine(PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationDeductionAfterTaxPayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine(PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationDeductionAfterTaxPayrollCategory = null;
		}
		
		private void attach_EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine(PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationDeductionAfterTaxPayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsSuperannuationDeductionAfterTaxLine(PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationDeductionAfterTaxPayrollCategory = null;
		}
		
		private void attach_EmployeePaymentEventSuperannuationDeductionAfterTaxLine(PEmployeePaymentEventSuperannuationDeductionAfterTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePaymentEventSuperannuationDeductionAfterTaxLine(PEmployeePaymentEventSuperannuationDeductionAfterTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		private void attach_EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine(PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine(PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
	}
}
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[Serializable]
	public class PSuperannuationDeductionBeforeTaxPayrollCategory : PSuperannuationDeductionPayrollCategory
	{
		
		private int _ContributionBasis;
		
		private EntitySet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine> _EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine;
		
		private EntitySet<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine> _EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine;
		
		private EntitySet<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine> _EmployeePaymentEventSuperannuationDeductionBeforeTaxLine;
		
		private EntitySet<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine> _EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine;
		
		public PSuperannuationDeductionBeforeTaxPayrollCategory()
		{
			this._EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine = new EntitySet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine>(new Action<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine>(this.attach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine), new Action<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine>(this.detach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine));
			this._EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine = new EntitySet<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine>(new Action<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine>(this.attach_EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine), new Action<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine>(this.detach_EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine));
			this._EmployeePaymentEventSuperannuationDeductionBeforeTaxLine = new EntitySet<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>(new Action<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>(this.attach_EmployeePaymentEventSuperannuationDeductionBeforeTaxLine), new Action<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>(this.detach_EmployeePaymentEventSuperannuationDeductionBeforeTaxLine));
			this._EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine = new EntitySet<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine>(new Action<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine>(this.attach_EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine), new Action<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine>(this.detach_EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContributionBasis", DbType="Int")]
		public int ContributionBasis
		{
			get
			{
				return this._ContributionBasis;
			}
			set
			{
				if ((this._ContributionBasis != value))
				{
					this.SendPropertyChanging();
					this._ContributionBasis = value;
					this.SendPropertyChanged("ContributionBasis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine> EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine
		{
			get
			{
				return this._EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine;
			}
			set
			{
				this._EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine> EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine
		{
			get
			{
				return this._EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine;
			}
			set
			{
				this._EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory", Storage="_EmployeePaymentEventSuperannuationDeductionBeforeTaxLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine> EmployeePaymentEventSuperannuationDeductionBeforeTaxLine
		{
			get
			{
				return this._EmployeePaymentEventSuperannuationDeductionBeforeTaxLine;
			}
			set
			{
				this._EmployeePaymentEventSuperannuationDeductionBeforeTaxLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine> EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine
		{
			get
			{
				return this._EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine;
			}
			set
			{
				this._EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine.Assign(value);
			}
		}
		
		private void attach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine(PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationDeductionBeforeTaxPayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine(PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationDeductionBeforeTaxPayrollCategory = null;
		}
		
		private void attach_EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine(PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationDeductionBeforeTaxPayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine(PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationDeductionBeforeTaxPayrollCategory = null;
		}
		
		private void attach_EmployeePaymentEventSuperannuationDeductionBeforeTaxLine(PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePaymentEventSuperannuationDeductionBeforeTaxLine(PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		private void attach_EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine(PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine(PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
	}
}
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Represents an Employee's Superannuation fund contribution for Payment Summaries purposes.
	/// </summary>
	[Serializable]
	public class PSuperannuationEmployeePaymentSummaryField : PReportableEmployeePaymentSummaryField
	{
		
		public PSuperannuationEmployeePaymentSummaryField()
		{
		}
	}
}
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[Serializable]
	public class PSuperannuationExpensePayrollCategory : PSuperannuationPayrollCategory
	{
		
		private System.Nullable<int> _ExpenseAccountId;
		
		private int _ContributionBasis;
		
		private EntityRef<PAccount> _ExpenseAccount;
		
		private EntitySet<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine> _EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine;
		
		private EntitySet<PEmployeePayrollDetailsSuperannuationExpenseLine> _EmployeePayrollDetailsSuperannuationExpenseLine;
		
		private EntitySet<PEmployeePaymentEventSuperannuationExpenseLine> _EmployeePaymentEventSuperannuationExpenseLine;
		
		private EntitySet<PEmployeePaymentTemplateSuperannuationExpenseLine> _EmployeePaymentTemplateSuperannuationExpenseLine;
		
		public PSuperannuationExpensePayrollCategory()
		{
			this._ExpenseAccount = default(EntityRef<PAccount>);
			this._EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine = new EntitySet<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine>(new Action<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine>(this.attach_EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine), new Action<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine>(this.detach_EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine));
			this._EmployeePayrollDetailsSuperannuationExpenseLine = new EntitySet<PEmployeePayrollDetailsSuperannuationExpenseLine>(new Action<PEmployeePayrollDetailsSuperannuationExpenseLine>(this.attach_EmployeePayrollDetailsSuperannuationExpenseLine), new Action<PEmployeePayrollDetailsSuperannuationExpenseLine>(this.detach_EmployeePayrollDetailsSuperannuationExpenseLine));
			this._EmployeePaymentEventSuperannuationExpenseLine = new EntitySet<PEmployeePaymentEventSuperannuationExpenseLine>(new Action<PEmployeePaymentEventSuperannuationExpenseLine>(this.attach_EmployeePaymentEventSuperannuationExpenseLine), new Action<PEmployeePaymentEventSuperannuationExpenseLine>(this.detach_EmployeePaymentEventSuperannuationExpenseLine));
			this._EmployeePaymentTemplateSuperannuationExpenseLine = new EntitySet<PEmployeePaymentTemplateSuperannuationExpenseLine>(new Action<PEmployeePaymentTemplateSuperannuationExpenseLine>(this.attach_EmployeePaymentTemplateSuperannuationExpenseLine), new Action<PEmployeePaymentTemplateSuperannuationExpenseLine>(this.detach_EmployeePaymentTemplateSuperannuationExpenseLine));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseAccountId", DbType="Int")]
		public System.Nullable<int> ExpenseAccountId
		{
			get
			{
				return this._ExpenseAccountId;
			}
			set
			{
				if ((this._ExpenseAccountId != value))
				{
					if (this._ExpenseAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ExpenseAccountId = value;
					this.SendPropertyChanged("ExpenseAccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContributionBasis", DbType="Int")]
		public int ContributionBasis
		{
			get
			{
				return this._ContributionBasis;
			}
			set
			{
				if ((this._ContributionBasis != value))
				{
					this.SendPropertyChanging();
					this._ContributionBasis = value;
					this.SendPropertyChanged("ContributionBasis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_Account1", Storage="_ExpenseAccount", ThisKey="ExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount ExpenseAccount
		{
			get
			{
				return this._ExpenseAccount.Entity;
			}
			set
			{
				if (((object)this._ExpenseAccount.Entity != (object)value))
				{
					this.SendPropertyChanging();
					this._ExpenseAccount.Entity = value;
					this.SendPropertyChanged("ExpenseAccount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine> EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine
		{
			get
			{
				return this._EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine;
			}
			set
			{
				this._EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsSuperannuationExpenseLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsSuperannuationExpenseLine> EmployeePayrollDetailsSuperannuationExpenseLine
		{
			get
			{
				return this._EmployeePayrollDetailsSuperannuationExpenseLine;
			}
			set
			{
				this._EmployeePayrollDetailsSuperannuationExpenseLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory", Storage="_EmployeePaymentEventSuperannuationExpenseLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventSuperannuationExpenseLine> EmployeePaymentEventSuperannuationExpenseLine
		{
			get
			{
				return this._EmployeePaymentEventSuperannuationExpenseLine;
			}
			set
			{
				this._EmployeePaymentEventSuperannuationExpenseLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_EmployeePaymentTemplateSuperannuationExpenseLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateSuperannuationExpenseLine> EmployeePaymentTemplateSuperannuationExpenseLine
		{
			get
			{
				return this._EmployeePaymentTemplateSuperannuationExpenseLine;
			}
			set
			{
				this._EmployeePaymentTemplateSuperannuationExpenseLine.Assign(value);
			}
		}
		
		private void attach_EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine(PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationExpensePayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsUserDefinedSuperannuationExpenseLine(PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationExpensePayrollCategory = null;
		}
		
		private void attach_EmployeePayrollDetailsSuperannuationExpenseLine(PEmployeePayrollDetailsSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationExpensePayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsSuperannuationExpenseLine(PEmployeePayrollDetailsSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.SuperannuationExpensePayrollCategory = null;
		}
		
		private void attach_EmployeePaymentEventSuperannuationExpenseLine(PEmployeePaymentEventSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePaymentEventSuperannuationExpenseLine(PEmployeePaymentEventSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		private void attach_EmployeePaymentTemplateSuperannuationExpenseLine(PEmployeePaymentTemplateSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePaymentTemplateSuperannuationExpenseLine(PEmployeePaymentTemplateSuperannuationExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
	}
}
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// <para>In Australia, a Payment Summary is a document given by an employer to an employee describing the total amount of money paid to the employee by the employer during the financial year. </para>
    /// <para>These include bonus payments, allowances, commissions and any other income of a reportable nature.</para>
	/// </summary>
	[Serializable]
	public class PSuperannuationPaymentSummaryField : PReportablePaymentSummaryField
	{
		
		private EntitySet<PSuperannuationEmployeePaymentSummaryField> _SuperannuationEmployeePaymentSummaryField;
		
		public PSuperannuationPaymentSummaryField()
		{
			this._SuperannuationEmployeePaymentSummaryField = new EntitySet<PSuperannuationEmployeePaymentSummaryField>(new Action<PSuperannuationEmployeePaymentSummaryField>(this.attach_SuperannuationEmployeePaymentSummaryField), new Action<PSuperannuationEmployeePaymentSummaryField>(this.detach_SuperannuationEmployeePaymentSummaryField));
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportableEmployeePaymentSummaryField_ReportablePaymentSummaryField", Storage="_SuperannuationEmployeePaymentSummaryField", ThisKey="RecordID", OtherKey="ReportablePaymentSummaryFieldId", DeleteRule="NO ACTION")]
		public EntitySet<PSuperannuationEmployeePaymentSummaryField> SuperannuationEmployeePaymentSummaryField
		{
			get
			{
				return this._SuperannuationEmployeePaymentSummaryField;
			}
			set
			{
				this._SuperannuationEmployeePaymentSummaryField.Assign(value);
			}
		}
		
		private void attach_SuperannuationEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.ReportablePaymentSummaryField = this;
		}
		
		private void detach_SuperannuationEmployeePaymentSummaryField(PReportableEmployeePaymentSummaryField entity)
		{
			this.SendPropertyChanging();
			entity.ReportablePaymentSummaryField = null;
		}
	}
}
