/*
 * Maps rows of the EtpDetails table to LINQ to SQL entities holding a payment date, two flags, a
 * DeathBenefit integer and a one-character EtpCode. Setters store a new value only when it
 * differs, wrapping the store in PropertyChanging and PropertyChanged notices that a tracking
 * context listens to. PaymentDate also refuses dates outside the SQL Server datetime range by
 * throwing HuxleyDataException. The EmployeePaymentSummary set keeps each child's EtpDetails
 * reference in step with membership through its attach and detach callbacks.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EtpDetails")]
	[global::System.SerializableAttribute()]
	public class PFEtpDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Database-generated row version. Because every other column opts out with
		/// UpdateCheck.Never, it is the only value checked on update and delete, and it is
		/// refreshed after every insert and update.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private System.DateTime _PaymentDate;
		
		private bool _IsTransitional;
		
		private bool _IsFromEarlyIncomeYear;
		
		private int _DeathBenefit;

		private string _EtpCode;

		private EntitySet<PFEmployeePaymentSummary> _EmployeePaymentSummary;
		
		public PFEtpDetails()
		{
			// Wiring the callbacks at construction means a child added before this object joins
			// any context still gets its EtpDetails pointed here.
			this._EmployeePaymentSummary = new EntitySet<PFEmployeePaymentSummary>(new Action<PFEmployeePaymentSummary>(this.attach_EmployeePaymentSummary), new Action<PFEmployeePaymentSummary>(this.detach_EmployeePaymentSummary));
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
				// Identity key read back after insert; equal values raise nothing.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime PaymentDate
		{
			get
			{
				return this._PaymentDate;
			}
			set
			{
				if ((this._PaymentDate != value))
				{
					// Checked before SendPropertyChanging, so a rejected date leaves both the
					// field and the listeners untouched. For example, 1700-06-30 is below
					// SqlDateTime.MinValue (1753-01-01) and throws, while 1753-01-01 itself
					// passes.
					if (((value < (System.DateTime)SqlDateTime.MinValue) || (value > (System.DateTime)SqlDateTime.MaxValue)))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._PaymentDate = value;
					this.SendPropertyChanged("PaymentDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTransitional", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsTransitional
		{
			get
			{
				return this._IsTransitional;
			}
			set
			{
				if ((this._IsTransitional != value))
				{
					this.SendPropertyChanging();
					this._IsTransitional = value;
					this.SendPropertyChanged("IsTransitional");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFromEarlyIncomeYear", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsFromEarlyIncomeYear
		{
			get
			{
				return this._IsFromEarlyIncomeYear;
			}
			set
			{
				if ((this._IsFromEarlyIncomeYear != value))
				{
					this.SendPropertyChanging();
					this._IsFromEarlyIncomeYear = value;
					this.SendPropertyChanged("IsFromEarlyIncomeYear");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeathBenefit", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DeathBenefit
		{
			get
			{
				return this._DeathBenefit;
			}
			set
			{
				if ((this._DeathBenefit != value))
				{
					this.SendPropertyChanging();
					this._DeathBenefit = value;
					this.SendPropertyChanged("DeathBenefit");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EtpCode", DbType="NChar(1)", UpdateCheck=UpdateCheck.Never)]
		public string EtpCode
		{
			get
			{
				return this._EtpCode;
			}
			set
			{
				// Strings compare by value here, so assigning an equal string raises no events.
				if ((this._EtpCode != value))
				{
					this.SendPropertyChanging();
					this._EtpCode = value;
					this.SendPropertyChanged("EtpCode");
				}
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentSummary_EtpDetails", Storage="_EmployeePaymentSummary", ThisKey="RecordID", OtherKey="EtpDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentSummary> EmployeePaymentSummary
		{
			get
			{
				return this._EmployeePaymentSummary;
			}
			set
			{
				// Assign runs detach for children no longer present and attach for new ones, so
				// each child's EtpDetails follows the set.
				this._EmployeePaymentSummary.Assign(value);
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Uses the shared empty-name args, so a changing handler cannot tell which property is
		/// about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args on each call, carrying the name of the property that just changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_EmployeePaymentSummary(PFEmployeePaymentSummary entity)
		{
			this.SendPropertyChanging();
			// Runs when a summary enters the set. Pointing the child's EtpDetails at this object
			// keeps the reference side consistent with the collection.
			entity.EtpDetails = this;
		}
		
		private void detach_EmployeePaymentSummary(PFEmployeePaymentSummary entity)
		{
			this.SendPropertyChanging();
			// Runs on removal and clears the child's EtpDetails.
			entity.EtpDetails = null;
		}
	}
}
