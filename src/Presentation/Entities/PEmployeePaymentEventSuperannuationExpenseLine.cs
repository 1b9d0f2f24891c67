/*
 * Maps a superannuation expense payment line onto LINQ to SQL with two foreign-key pairs:
 * PayrollCategoryId with the PayrollCategory reference, and the optional ExpenseAccountId with the
 * ExpenseAccount reference. It also holds IsLiabilityPaid and the PayLiabilityDetails rows keyed
 * on this line's RecordID. Each reference setter copies the target's RecordID into its id and
 * moves this line between the old and new target's EmployeePaymentEventSuperannuationExpenseLine
 * collections. Each id setter throws once its reference has been loaded or assigned. A changed
 * value goes through SendPropertyChanging before the field is written and SendPropertyChanged
 * after.
 */
using VALNEVIK.Huxley.Presentation.Entities;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;


namespace VALNEVIK.Huxley.Presentation.Entities
{
	[System.SerializableAttribute()]
	public partial class PEmployeePaymentEventSuperannuationExpenseLine : PEmployeePaymentEventFinancialLine
	{
		
		private int _PayrollCategoryId;
		
		private System.Nullable<int> _ExpenseAccountId;
		
		private bool _IsLiabilityPaid;
		
		private EntityRef<PSuperannuationExpensePayrollCategory> _PayrollCategory;
		
		private EntityRef<PAccount> _ExpenseAccount;
		
		private EntitySet<PPayLiabilityDetails> _PayLiabilityDetails;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		partial void OnExpenseAccountIdChanging(System.Nullable<int> value);
		partial void OnExpenseAccountIdChanged();
		partial void OnIsLiabilityPaidChanging(bool value);
		partial void OnIsLiabilityPaidChanged();
		#endregion		

		public PEmployeePaymentEventSuperannuationExpenseLine()
		{
			this._PayrollCategory = default(EntityRef<PSuperannuationExpensePayrollCategory>);
			this._ExpenseAccount = default(EntityRef<PAccount>);
			// Rows added to or removed from this set go through attach_PayLiabilityDetails and
			// detach_PayLiabilityDetails, which point each row's EmployeePaymentEventLine at this
			// line or at null.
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
					// Once PayrollCategory is loaded or assigned, changing the id here throws;
					// change the category through the reference instead.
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
		
		/// <summary>
		/// The column allows null, and an unset account reads as null.
		/// </summary>
		[Column(Storage="_ExpenseAccountId", DbType="Int")]
		public System.Nullable<int> ExpenseAccountId
		{
			get
			{
				return this._ExpenseAccountId;
			}
			set
			{
				// Lifted != counts null to 12 as a change and null to null as none.
				if ((this._ExpenseAccountId != value))
				{
					// Same rule as PayrollCategoryId: after ExpenseAccount is loaded or assigned,
					// the account changes only through ExpenseAccount.
					if (this._ExpenseAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnExpenseAccountIdChanging(value);
					this.SendPropertyChanging();
					this._ExpenseAccountId = value;
					this.SendPropertyChanged("ExpenseAccountId");
					this.OnExpenseAccountIdChanged();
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
		public PSuperannuationExpensePayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PSuperannuationExpensePayrollCategory previousValue = this._PayrollCategory.Entity;
				// On a reference never loaded or assigned, even assigning null runs the body and
				// sets PayrollCategoryId to 0.
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so a re-entrant assignment of null coming from
						// Remove finds no change and returns.
						this._PayrollCategory.Entity = null;
						previousValue.EmployeePaymentEventSuperannuationExpenseLine.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventSuperannuationExpenseLine.Add(this);
						// Example: a category with RecordID 7 gives PayrollCategoryId 7.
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
		
		[Association(Name="FK_EmployeePaymentEventLine_Account1", Storage="_ExpenseAccount", ThisKey="ExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount ExpenseAccount
		{
			get
			{
				return this._ExpenseAccount.Entity;
			}
			set
			{
				PAccount previousValue = this._ExpenseAccount.Entity;
				// Same tests as PayrollCategory; on an account reference never assigned, assigning
				// null still runs the body and leaves ExpenseAccountId null.
				if (((previousValue != value) 
							|| (this._ExpenseAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ExpenseAccount.Entity = null;
						// The line leaves the old account's
						// EmployeePaymentEventSuperannuationExpenseLine collection here and joins
						// the new account's below, so both sides match the reference.
						previousValue.EmployeePaymentEventSuperannuationExpenseLine.Remove(this);
					}
					this._ExpenseAccount.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventSuperannuationExpenseLine.Add(this);
						// Example: an account with RecordID 12 gives ExpenseAccountId 12.
						this._ExpenseAccountId = value.RecordID;
					}
					else
					{
						// Assigning null sets the id to null.
						this._ExpenseAccountId = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("ExpenseAccount");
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
