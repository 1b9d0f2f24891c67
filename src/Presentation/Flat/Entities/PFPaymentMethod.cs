/*
 * Maps a PaymentMethod row for LINQ to SQL as the parent side of three one-to-many links. Two of
 * them lead to company settings through different key columns, and one leads to payment details.
 * Scalar setters raise PropertyChanging and PropertyChanged only when the value differs. Each set
 * is built with callbacks that point an added child back at this method, or clear that link when
 * the child is removed. For PFPaymentDetails, the child's PaymentMethod setter then also copies
 * this RecordID into the child's PaymentMethodId.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PaymentMethod")]
	[Serializable]
	public class PFPaymentMethod : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty-name args for every PropertyChanging event, so listeners are not told which
		/// property changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key read back after insert; every child set joins on this value.
		/// </summary>
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// Stored as SmallInt NOT NULL, so values must fit a 16-bit short and cannot be null.
		/// </summary>
		private short _MethodType;
		
		private string _Description;

		private EntitySet<PFCompanySettings> _CompanySettings;

		/// <summary>
		/// A second set of PFCompanySettings, joined on DefaultSupplierPaymentMethodRecordId rather
		/// than the DefaultCustomerPaymentMethodRecordId column used by _CompanySettings.
		/// </summary>
		private EntitySet<PFCompanySettings> _Record;

		private EntitySet<PFPaymentDetails> _PaymentDetails;

    public PFPaymentMethod()
    {
			// Wiring the callbacks here keeps each child's link to this method in step with set
			// membership.
			this._CompanySettings = new EntitySet<PFCompanySettings>(new Action<PFCompanySettings>(this.attach_CompanySettings), new Action<PFCompanySettings>(this.detach_CompanySettings));
			this._Record = new EntitySet<PFCompanySettings>(new Action<PFCompanySettings>(this.attach_Record), new Action<PFCompanySettings>(this.detach_Record));
			this._PaymentDetails = new EntitySet<PFPaymentDetails>(new Action<PFPaymentDetails>(this.attach_PaymentDetails), new Action<PFPaymentDetails>(this.detach_PaymentDetails));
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MethodType", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
	public short MethodType
	{
		get
		{
			return this._MethodType;
		}
		set
		{
			if ((this._MethodType != value))
			{
				this.SendPropertyChanging();
				this._MethodType = value;
				this.SendPropertyChanged("MethodType");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	public string Description
	{
		get
		{
			return this._Description;
		}
		set
		{
			if ((this._Description != value))
			{
				this.SendPropertyChanging();
				this._Description = value;
				this.SendPropertyChanged("Description");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefCustomerPaymentMethod", Storage="_CompanySettings", ThisKey="RecordID", OtherKey="DefaultCustomerPaymentMethodRecordId", DeleteRule="NO ACTION")]
	public EntitySet<PFCompanySettings> CompanySettings
	{
		get
		{
			return this._CompanySettings;
		}
		set
		{
			this._CompanySettings.Assign(value);
		}
	}
	
	/// <summary>
	/// Its callbacks set the child's DefaultSupplierPaymentMethodRecord, while the CompanySettings
	/// callbacks set the child's PaymentMethod, so adding a settings object to the wrong set
	/// changes the wrong link.
	/// </summary>
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanySettings_DefSupplierPaymentMethod", Storage="_Record", ThisKey="RecordID", OtherKey="DefaultSupplierPaymentMethodRecordId", DeleteRule="NO ACTION")]
	public EntitySet<PFCompanySettings> Record
	{
		get
		{
			return this._Record;
		}
		set
		{
			this._Record.Assign(value);
		}
	}
	
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PaymentDetails_PaymentMethod", Storage="_PaymentDetails", ThisKey="RecordID", OtherKey="PaymentMethodId", DeleteRule="NO ACTION")]
	public EntitySet<PFPaymentDetails> PaymentDetails
	{
		get
		{
			return this._PaymentDetails;
		}
		set
		{
			this._PaymentDetails.Assign(value);
		}
	}

	/// <summary>
	/// Backing fields are excluded from serialization, so handlers do not travel with the entity.
	/// </summary>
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
		
	private void attach_CompanySettings(PFCompanySettings entity)
	{
		this.SendPropertyChanging();
		entity.PaymentMethod = this;
	}
	
	private void detach_CompanySettings(PFCompanySettings entity)
	{
		this.SendPropertyChanging();
		entity.PaymentMethod = null;
	}
	
	private void attach_Record(PFCompanySettings entity)
	{
		this.SendPropertyChanging();
		entity.DefaultSupplierPaymentMethodRecord = this;
	}
	
	private void detach_Record(PFCompanySettings entity)
	{
		this.SendPropertyChanging();
		entity.DefaultSupplierPaymentMethodRecord = null;
	}
	
	/// <summary>
	/// Runs on PaymentDetails.Add; the PFPaymentDetails.PaymentMethod setter it calls removes the
	/// child from any previous method's set and copies this RecordID into the child's key.
	/// </summary>
	private void attach_PaymentDetails(PFPaymentDetails entity)
	{
		this.SendPropertyChanging();
		entity.PaymentMethod = this;
	}
	
	/// <summary>
	/// Setting the child's reference to null also resets its PaymentMethodId to 0 in that setter.
	/// </summary>
	private void detach_PaymentDetails(PFPaymentDetails entity)
	{
		this.SendPropertyChanging();
		entity.PaymentMethod = null;
	}
}

}
