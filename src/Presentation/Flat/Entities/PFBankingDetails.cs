/*
 * Maps one row of the BankingDetails table, holding bank and account text, to an object that LINQ
 * to SQL can load, track and save. Scalar setters raise PropertyChanging before and
 * PropertyChanged after a real change, so the DataContext tracks edits. The row is the parent in
 * five one-to-many links: account bank details, three kinds of employee payment allocation and
 * supplier payment details, each joined from RecordID to the child's BankingDetailsId. Each child
 * set gets attach and detach callbacks that set or clear the child's BankingDetails, keeping set
 * membership and the child's reference in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Serializable]
	[Table(Name="BankingDetails")]
	public class PFBankingDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty name serves every changing notification from every
		/// instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private string _BankNumber;
		
		private string _AccountNumber;
		
		private string _AccountName;
		
		private string _Detail1;
		
		private string _Detail2;
		
		private string _Detail3;
		
		private string _ABAAccountNumber;
		
		private EntitySet<PFAccountBankDetail> _AccountBankDetail;
		
		private EntitySet<PFEmployeePayAllocation> _EmployeePayAllocation;
		
		private EntitySet<PFEmployeePaymentEventAllocation> _EmployeePaymentEventAllocation;
		
		private EntitySet<PFEmployeePaymentTemplateAllocation> _EmployeePaymentTemplateAllocation;
		
		private EntitySet<PFSupplierPaymentDetails> _SupplierPaymentDetails;

		public PFBankingDetails()
		{
			// The sets are created here, each with its callback pair, because the getters return
			// these fields directly and never create one.
			this._AccountBankDetail = new EntitySet<PFAccountBankDetail>(new Action<PFAccountBankDetail>(this.attach_AccountBankDetail), new Action<PFAccountBankDetail>(this.detach_AccountBankDetail));
			this._EmployeePayAllocation = new EntitySet<PFEmployeePayAllocation>(new Action<PFEmployeePayAllocation>(this.attach_EmployeePayAllocation), new Action<PFEmployeePayAllocation>(this.detach_EmployeePayAllocation));
			this._EmployeePaymentEventAllocation = new EntitySet<PFEmployeePaymentEventAllocation>(new Action<PFEmployeePaymentEventAllocation>(this.attach_EmployeePaymentEventAllocation), new Action<PFEmployeePaymentEventAllocation>(this.detach_EmployeePaymentEventAllocation));
			this._EmployeePaymentTemplateAllocation = new EntitySet<PFEmployeePaymentTemplateAllocation>(new Action<PFEmployeePaymentTemplateAllocation>(this.attach_EmployeePaymentTemplateAllocation), new Action<PFEmployeePaymentTemplateAllocation>(this.detach_EmployeePaymentTemplateAllocation));
			this._SupplierPaymentDetails = new EntitySet<PFSupplierPaymentDetails>(new Action<PFSupplierPaymentDetails>(this.attach_SupplierPaymentDetails), new Action<PFSupplierPaymentDetails>(this.detach_SupplierPaymentDetails));
		}
		
		/// <summary>
		/// Identity primary key: the database assigns it and AutoSync.OnInsert reads it back after
		/// insert, so an unsaved object reports 0 and all five child links join on it.
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		/// rowversion column marked IsVersion; with UpdateCheck.Never on all other columns, it
		/// alone detects a conflicting write, and AutoSync.Always refreshes it after each insert
		/// and update.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_BankNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BankNumber
		{
			get
			{
				return this._BankNumber;
			}
			set
			{
				// Skipping equal values means re-assigning the current text raises no events and
				// leaves the row unmodified; every scalar setter here works the same way.
				if ((this._BankNumber != value))
				{
					this.SendPropertyChanging();
					this._BankNumber = value;
					this.SendPropertyChanged("BankNumber");
				}
			}
		}
		
		[Column(Storage="_AccountNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string AccountNumber
		{
			get
			{
				return this._AccountNumber;
			}
			set
			{
				if ((this._AccountNumber != value))
				{
					this.SendPropertyChanging();
					this._AccountNumber = value;
					this.SendPropertyChanged("AccountNumber");
				}
			}
		}
		
		[Column(Storage="_AccountName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string AccountName
		{
			get
			{
				return this._AccountName;
			}
			set
			{
				if ((this._AccountName != value))
				{
					this.SendPropertyChanging();
					this._AccountName = value;
					this.SendPropertyChanged("AccountName");
				}
			}
		}
		
		[Column(Storage="_Detail1", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Detail1
		{
			get
			{
				return this._Detail1;
			}
			set
			{
				if ((this._Detail1 != value))
				{
					this.SendPropertyChanging();
					this._Detail1 = value;
					this.SendPropertyChanged("Detail1");
				}
			}
		}
		
		[Column(Storage="_Detail2", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Detail2
		{
			get
			{
				return this._Detail2;
			}
			set
			{
				if ((this._Detail2 != value))
				{
					this.SendPropertyChanging();
					this._Detail2 = value;
					this.SendPropertyChanged("Detail2");
				}
			}
		}
		
		[Column(Storage="_Detail3", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Detail3
		{
			get
			{
				return this._Detail3;
			}
			set
			{
				if ((this._Detail3 != value))
				{
					this.SendPropertyChanging();
					this._Detail3 = value;
					this.SendPropertyChanged("Detail3");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other text columns, which hold 255 characters, this one holds at most 9 in
		/// the database.
		/// </summary>
		[Column(Storage="_ABAAccountNumber", DbType="NVarChar(9)", UpdateCheck=UpdateCheck.Never)]
		public string ABAAccountNumber
		{
			get
			{
				return this._ABAAccountNumber;
			}
			set
			{
				if ((this._ABAAccountNumber != value))
				{
					this.SendPropertyChanging();
					this._ABAAccountNumber = value;
					this.SendPropertyChanged("ABAAccountNumber");
				}
			}
		}
		
		/// <summary>
		/// Under NO ACTION the database refuses to delete a BankingDetails row while any account
		/// bank detail still references it; the four associations below follow the same pattern for
		/// their own child tables.
		/// </summary>
		[Association(Name="FK_AccountBankDetail_BankingDetails", Storage="_AccountBankDetail", ThisKey="RecordID", OtherKey="BankingDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PFAccountBankDetail> AccountBankDetail
		{
			get
			{
				return this._AccountBankDetail;
			}
			set
			{
				// Assign changes the contents of the existing set instead of replacing the field,
				// so the constructor's callbacks keep running for later changes.
				this._AccountBankDetail.Assign(value);
			}
		}
		
		[Association(Name="FK_EmployeePayAllocation_BankingDetails", Storage="_EmployeePayAllocation", ThisKey="RecordID", OtherKey="BankingDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayAllocation> EmployeePayAllocation
		{
			get
			{
				return this._EmployeePayAllocation;
			}
			set
			{
				this._EmployeePayAllocation.Assign(value);
			}
		}
		
		[Association(Name="FK_EmployeePaymentEventAllocation_BankingDetails", Storage="_EmployeePaymentEventAllocation", ThisKey="RecordID", OtherKey="BankingDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentEventAllocation> EmployeePaymentEventAllocation
		{
			get
			{
				return this._EmployeePaymentEventAllocation;
			}
			set
			{
				this._EmployeePaymentEventAllocation.Assign(value);
			}
		}
		
		[Association(Name="FK_EmployeePaymentTemplateAllocation_BankingDetails", Storage="_EmployeePaymentTemplateAllocation", ThisKey="RecordID", OtherKey="BankingDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateAllocation;
			}
			set
			{
				this._EmployeePaymentTemplateAllocation.Assign(value);
			}
		}
		
		[Association(Name="FK_SupplierPaymentDetails_BankingDetails", Storage="_SupplierPaymentDetails", ThisKey="RecordID", OtherKey="BankingDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PFSupplierPaymentDetails> SupplierPaymentDetails
		{
			get
			{
				return this._SupplierPaymentDetails;
			}
			set
			{
				this._SupplierPaymentDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Handlers are left out of serialization, so a deserialized copy starts with no
		/// subscribers on either event.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every attach and detach callback calls this first, so adding a child to any of the five
		/// sets or removing one marks this row as changing, not only the child.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is made per call because it carries the name of the property that
		/// changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Points the new child's BankingDetails at this row, so the child side agrees with the
		/// collection it joined.
		/// </summary>
		private void attach_AccountBankDetail(PFAccountBankDetail entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}
		
		/// <summary>
		/// Clears the child's reference when it leaves the set; the remaining pairs below do the
		/// same for their own child types.
		/// </summary>
		private void detach_AccountBankDetail(PFAccountBankDetail entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}
		
		private void attach_EmployeePayAllocation(PFEmployeePayAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}
		
		private void detach_EmployeePayAllocation(PFEmployeePayAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}
		
		private void attach_EmployeePaymentEventAllocation(PFEmployeePaymentEventAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}
		
		private void detach_EmployeePaymentEventAllocation(PFEmployeePaymentEventAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}
		
		private void attach_EmployeePaymentTemplateAllocation(PFEmployeePaymentTemplateAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}
		
		private void detach_EmployeePaymentTemplateAllocation(PFEmployeePaymentTemplateAllocation entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}
		
		private void attach_SupplierPaymentDetails(PFSupplierPaymentDetails entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = this;
		}
		
		private void detach_SupplierPaymentDetails(PFSupplierPaymentDetails entity)
		{
			this.SendPropertyChanging();
			entity.BankingDetails = null;
		}
	}
}
#pragma warning restore 1591
