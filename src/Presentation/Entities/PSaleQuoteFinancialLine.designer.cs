namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System;

	[Serializable()]
	public class PSaleQuoteFinancialLine : PSaleQuoteLineBase
	{
		private System.Nullable<int> _AccountId;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _AmountForeign;
		
		private System.Nullable<int> _JobId;
		
		private System.Nullable<int> _TaxTransactionId;
		
		private System.Nullable<System.DateTime> _Date;
		
		private EntityRef<PAccount> _Account;
		
		private EntityRef<PJob> _Job;
		
		private EntityRef<PTaxTransaction> _TaxTransaction;

		public PSaleQuoteFinancialLine()
		{
			this._Account = default(EntityRef<PAccount>);
			this._Job = default(EntityRef<PJob>);
			this._TaxTransaction = default(EntityRef<PTaxTransaction>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int")]
		public System.Nullable<int> AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_DECIMAL_IS_NOT_IN_RANGE, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if ((this._AmountForeign != value))
				{
					if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_DECIMAL_IS_NOT_IN_RANGE, ex);
                        }
                    }
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int")]
		public System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTransactionId", DbType="Int")]
		public System.Nullable<int> TaxTransactionId
		{
			get
			{
				return this._TaxTransactionId;
			}
			set
			{
				if ((this._TaxTransactionId != value))
				{
					if (this._TaxTransaction.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxTransactionId = value;
					this.SendPropertyChanged("TaxTransactionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					if (value != null)
                    {
                        if ((value.Value < (DateTime)SqlDateTime.MinValue) || (value.Value > (DateTime)SqlDateTime.MaxValue))
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_DECIMAL_IS_NOT_IN_RANGE, "Invalid Date", value);
                        }
                    }
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.SaleQuoteLine.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLine.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.SaleQuoteLine.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLine.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_TaxTransaction", Storage="_TaxTransaction", ThisKey="TaxTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxTransaction TaxTransaction
		{
			get
			{
				return this._TaxTransaction.Entity;
			}
			set
			{
				PTaxTransaction previousValue = this._TaxTransaction.Entity;
				if (((previousValue != value) 
							|| (this._TaxTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxTransaction.Entity = null;
						previousValue.SaleQuoteLine.Remove(this);
					}
					this._TaxTransaction.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLine.Add(this);
						this._TaxTransactionId = value.RecordID;
					}
					else
					{
						this._TaxTransactionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxTransaction");
				}
			}
		}
	}
}
#pragma warning restore 1591
