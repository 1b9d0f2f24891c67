/*
 * Maps a tax payment line onto LINQ to SQL. PayrollCategoryId and IsLiabilityPaid are columns,
 * PayrollCategory is the reference behind PayrollCategoryId, and PayLiabilityDetails holds detail
 * rows keyed on this line's RecordID. Assigning PayrollCategory copies its RecordID into
 * PayrollCategoryId, after which the id setter throws on any change. The set's callbacks set the
 * EmployeePaymentEventLine of added and removed detail rows to this line or to null.
 */
using VALNEVIK.Huxley.Presentation.Entities;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;


namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable()]
	public partial class PEmployeePaymentEventTaxLine : PEmployeePaymentEventFinancialLine
	{
		
		private int _PayrollCategoryId;
		
		private bool _IsLiabilityPaid;
		
		private EntityRef<PPayrollCategory> _PayrollCategory;
		
		private EntitySet<PPayLiabilityDetails> _PayLiabilityDetails;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		partial void OnIsLiabilityPaidChanging(bool value);
		partial void OnIsLiabilityPaidChanged();
		#endregion		

		public PEmployeePaymentEventTaxLine()
		{
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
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
					// Once PayrollCategory has been assigned or loaded, a different id throws;
					// from then on the id follows the reference only.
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

        /// <summary>
        /// Unlike the superannuation lines, this setter stores the object and copies RecordID into
        /// PayrollCategoryId, but does not add this line to the category's collection.
        /// </summary>
        [Association(Name="FK_EmployeePaymentEventLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PPayrollCategory previousValue = this._PayrollCategory.Entity;
				// Only an actual change runs the body, so assigning null to a reference that was
				// never assigned leaves PayrollCategoryId as it was.
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					// The previous category's collection is not touched either; the new value
					// simply replaces the old one.
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						// Example: a category with RecordID 3 gives PayrollCategoryId 3; changing
						// to null afterwards sets it to 0.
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
				// Assign fills the existing set, so attach_PayLiabilityDetails and
				// detach_PayLiabilityDetails stay wired to it.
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
