/*
 * Holds the financial fields of a purchase quote line template as a LINQ to SQL mapped entity: two
 * amounts, a date, and optional account, job and tax code links. Each column setter checks a new
 * value against its SQL column limits before raising change events, so a value that does not fit
 * is refused and the old value stays. Each key column is paired with an EntityRef. Setting the
 * object through its association property also writes the key and keeps the related object's
 * PurchaseQuoteLineTemplate collection in step. Setting the key alone is refused once the
 * reference has been loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PPurchaseQuoteFinancialLineTemplate : PPurchaseQuoteLineTemplateBase
	{
		/// <summary>
		/// Key fields behind the Account, Job and TaxCode associations; the association setters
		/// write these fields directly and skip the checks in the key properties.
		/// </summary>
		private Nullable<int> _AccountId;
		private decimal _Amount;
		private decimal _AmountForeign;
		private Nullable<int> _JobId;
		private Nullable<int> _TaxCodeId;
        private Nullable<DateTime> _Date;
		private EntityRef<PAccount> _Account;
		private EntityRef<PJob> _Job;
		private EntityRef<PTaxCode> _TaxCode;
		
		public PPurchaseQuoteFinancialLineTemplate()
		{
			// Each reference starts empty and unassigned, which is the only state in which the
			// AccountId, JobId and TaxCodeId setters accept a new key.
			_Account = default(EntityRef<PAccount>);
			_Job = default(EntityRef<PJob>);
			_TaxCode = default(EntityRef<PTaxCode>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int")]
		public Nullable<int> AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				// Setting the same key returns without events. A different key is refused once
				// Account has been loaded or assigned, because the key would then disagree with
				// the referenced object; change Account instead.
				if ((this._AccountId != value))
				{
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The changing event fires before the field is written, so a change tracker
					// listening to it sees the old value first.
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)")]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
                // The value is converted to SQL Decimal(19,6) only to test that it fits; the
                // converted result is discarded and the caller's value is stored unchanged. Six
                // places after the point leave 13 digits before it, so 10,000,000,000,000 makes
                // the conversion throw. Any exception is wrapped in a HuxleyDataException with the
                // SqlDecimalOverflow code before anything changes.
                if (this._Amount != value)
                {
                    try
                    {
                        SqlDecimal temp = new SqlDecimal(value);
                        SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                    }
                    catch (Exception value1)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SqlDecimalOverflow, value1);
                    }
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6)")]
		public decimal AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
                // Same fit test as Amount: a value needing more than 13 digits before the point is
                // refused, and neither the field nor the events are touched.
                if (this._AmountForeign != value)
                {
                    try
                    {
                        SqlDecimal temp = new SqlDecimal(value);
                        SqlDecimal.ConvertToPrecScale(temp, 19, 6);
                    }
                    catch (Exception value2)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SqlDecimalOverflow, value2);
                    }
                    this.SendPropertyChanging();
                    this._AmountForeign = value;
                    this.SendPropertyChanged("AmountForeign");
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int")]
		public Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				// Same rule as AccountId, tied to the Job reference.
				if ((this._JobId != value))
				{
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeId", DbType="Int")]
		public Nullable<int> TaxCodeId
		{
			get
			{
				return this._TaxCodeId;
			}
			set
			{
				// Same rule as AccountId, tied to the TaxCode reference.
				if ((this._TaxCodeId != value))
				{
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime")]
		public Nullable<System.DateTime> Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					// Null skips the range check. Any other value must lie within SqlDateTime's
					// range, which starts well after DateTime.MinValue, so default(DateTime) is
					// refused with a HuxleyDataException before the field changes.
					if ((value != null))
					{
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(ExceptionCodes.SqlDecimalOverflow, "Invalid Date", new object[] { value });
                        }
					}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				// The block also runs for an unchanged value if the reference was never loaded or
				// assigned. So assigning null to a fresh line marks the reference as assigned and
				// clears AccountId.
				PAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before this line is removed from the old account's
					// collection. Any call back into this setter with null during the removal then
					// finds no change and returns.
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.PurchaseQuoteLineTemplate.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						// The new account's RecordID goes straight into the key field, because the
						// AccountId setter would throw now that the reference is assigned.
						value.PurchaseQuoteLineTemplate.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						// Detaching the account clears the key to null.
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				// Follows the same steps as Account, using PJob's PurchaseQuoteLineTemplate
				// collection and JobId.
				PJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.PurchaseQuoteLineTemplate.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteLineTemplate.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				// Follows the same steps as Account, using PTaxCode's PurchaseQuoteLineTemplate
				// collection and TaxCodeId.
				PTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						previousValue.PurchaseQuoteLineTemplate.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.PurchaseQuoteLineTemplate.Add(this);
						this._TaxCodeId = value.RecordID;
					}
					else
					{
						this._TaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
	}
}
