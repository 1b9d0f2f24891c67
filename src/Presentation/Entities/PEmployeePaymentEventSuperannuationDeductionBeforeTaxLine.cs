/*
 * Maps a superannuation deduction-before-tax payment line onto LINQ to SQL. PayrollCategoryId and
 * IsLiabilityPaid are columns, PayrollCategory is the foreign-key reference behind
 * PayrollCategoryId, and PayLiabilityDetails holds detail rows keyed on this line's RecordID. The
 * id and the reference are kept in step: assigning the reference copies its RecordID into the id
 * and moves this line between the categories' line collections. Once the reference holds a value,
 * the id setter throws on any change. Setters do nothing when the value is unchanged.
 */
using VALNEVIK.Huxley.Presentation.Entities;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;


namespace VALNEVIK.Huxley.Presentation.Entities
{
	[System.SerializableAttribute()]
	public partial class PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine : PEmployeePaymentEventFinancialLine
	{
		
		private int _PayrollCategoryId;
		
		private bool _IsLiabilityPaid;
		
		private EntityRef<PSuperannuationDeductionBeforeTaxPayrollCategory> _PayrollCategory;
		
		private EntitySet<PPayLiabilityDetails> _PayLiabilityDetails;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		partial void OnIsLiabilityPaidChanging(bool value);
		partial void OnIsLiabilityPaidChanged();
		#endregion		

		public PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine()
		{
			this._PayrollCategory = default(EntityRef<PSuperannuationDeductionBeforeTaxPayrollCategory>);
			// The set calls attach_PayLiabilityDetails for each row added and
			// detach_PayLiabilityDetails for each row removed, which keeps every row's
			// EmployeePaymentEventLine pointing at the line whose set holds it.
			this._PayLiabilityDetails = new EntitySet<PPayLiabilityDetails>(new Action<PPayLiabilityDetails>(this.attach_PayLiabilityDetails), new Action<PPayLiabilityDetails>(this.detach_PayLiabilityDetails));
			OnCreated();
		}

		[Column(Storage="_PayrollCategoryId", DbType="Int NOT NULL")]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					// After the reference is loaded or assigned, the id may change only through
					// PayrollCategory, so the two can never disagree.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPayrollCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
					this.OnPayrollCategoryIdChanged();
				}
			}
		}

		[Column(Storage="_IsLiabilityPaid", DbType="Bit")]
		public bool IsLiabilityPaid
		{
			get
			{
				return this._IsLiabilityPaid;
			}
			set
			{
				if ((this._IsLiabilityPaid != value))
				{
					this.OnIsLiabilityPaidChanging(value);
					this.SendPropertyChanging();
					this._IsLiabilityPaid = value;
					this.SendPropertyChanged("IsLiabilityPaid");
					this.OnIsLiabilityPaidChanged();
				}
			}
		}

		[Association(Name="FK_EmployeePaymentEventLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PSuperannuationDeductionBeforeTaxPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PSuperannuationDeductionBeforeTaxPayrollCategory previousValue = this._PayrollCategory.Entity;
				// The second test lets a reference that was never loaded or assigned run the body
				// even for null, which then sets PayrollCategoryId to 0.
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so if Remove leads back into this setter with
						// null it finds no change and returns.
						this._PayrollCategory.Entity = null;
						previousValue.EmployeePaymentEventSuperannuationDeductionBeforeTaxLine.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventSuperannuationDeductionBeforeTaxLine.Add(this);
						// Example: a category with RecordID 7 sets PayrollCategoryId to 7;
						// assigning null instead sets it to 0.
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		[Association(Name="FK_PayLiabilityDetails_EmployeeEventLine", Storage="_PayLiabilityDetails", ThisKey="RecordID", OtherKey="EmployeePaymentEventLineId", DeleteRule="NO ACTION")]
		public EntitySet<PPayLiabilityDetails> PayLiabilityDetails
		{
			get
			{
				return this._PayLiabilityDetails;
			}
			set
			{
				// Assign fills the existing set rather than replacing the EntitySet, so the attach
				// and detach callbacks from the constructor stay wired.
				this._PayLiabilityDetails.Assign(value);
			}
		}
		
		private void attach_PayLiabilityDetails(PPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = this;
		}
		
		private void detach_PayLiabilityDetails(PPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = null;
		}
	}
}
