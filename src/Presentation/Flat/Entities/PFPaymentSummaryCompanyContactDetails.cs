/*
 * Maps a PaymentSummaryCompanyContactDetails row for LINQ to SQL and reports edits through the
 * change-notification events. The row holds contact and signatory text plus the AbnWpn and
 * AbnBranch values. Setters compare first, then raise PropertyChanging, store the value and raise
 * PropertyChanged, all only when the value changes. One child set holds the
 * PFElectronicReportingSpecificationDataTemplate rows whose CompanyContactDetailsId equals this
 * RecordID. Its callbacks point each added template at this object or clear that link on removal.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PaymentSummaryCompanyContactDetails")]
	[Serializable]
	public class PFPaymentSummaryCompanyContactDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single args object with an empty property name is reused for every PropertyChanging
		/// event, so no allocation per call and no property name for listeners.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key generated by the database and copied back after insert; templates refer to
		/// it through CompanyContactDetailsId.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// The version column used for optimistic concurrency; AutoSync.Always reloads it after
		/// each insert and update, so it changes on every save.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _Name;
		
		private string _Phone;
		
		private string _Fax;
		
		private string _Email;
		
		private string _AbnWpn;
		
		/// <summary>
		/// Int NOT NULL, so unlike the string columns it can never be null; a new object holds 0
		/// until set.
		/// </summary>
		private int _AbnBranch;
		
		private string _AuthorizedSignatory;

		private EntitySet<PFElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;

    public PFPaymentSummaryCompanyContactDetails()
    {
			this._ElectronicReportingSpecificationDataTemplate = new EntitySet<PFElectronicReportingSpecificationDataTemplate>(new Action<PFElectronicReportingSpecificationDataTemplate>(this.attach_ElectronicReportingSpecificationDataTemplate), new Action<PFElectronicReportingSpecificationDataTemplate>(this.detach_ElectronicReportingSpecificationDataTemplate));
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	public string Name
	{
		get
		{
			return this._Name;
		}
		set
		{
			if ((this._Name != value))
			{
				this.SendPropertyChanging();
				this._Name = value;
				this.SendPropertyChanged("Name");
			}
		}
	}
	
	/// <summary>
	/// Phone, Fax and AbnWpn use NVarChar(50), narrower than the NVarChar(255) used for Name, Email
	/// and AuthorizedSignatory.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
	public string Phone
	{
		get
		{
			return this._Phone;
		}
		set
		{
			if ((this._Phone != value))
			{
				this.SendPropertyChanging();
				this._Phone = value;
				this.SendPropertyChanged("Phone");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
	public string Fax
	{
		get
		{
			return this._Fax;
		}
		set
		{
			if ((this._Fax != value))
			{
				this.SendPropertyChanging();
				this._Fax = value;
				this.SendPropertyChanged("Fax");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	public string Email
	{
		get
		{
			return this._Email;
		}
		set
		{
			if ((this._Email != value))
			{
				this.SendPropertyChanging();
				this._Email = value;
				this.SendPropertyChanged("Email");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AbnWpn", DbType="NVarChar(50)", UpdateCheck=UpdateCheck.Never)]
	public string AbnWpn
	{
		get
		{
			return this._AbnWpn;
		}
		set
		{
			if ((this._AbnWpn != value))
			{
				this.SendPropertyChanging();
				this._AbnWpn = value;
				this.SendPropertyChanged("AbnWpn");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AbnBranch", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
	public int AbnBranch
	{
		get
		{
			return this._AbnBranch;
		}
		set
		{
			if ((this._AbnBranch != value))
			{
				this.SendPropertyChanging();
				this._AbnBranch = value;
				this.SendPropertyChanged("AbnBranch");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuthorizedSignatory", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
	public string AuthorizedSignatory
	{
		get
		{
			return this._AuthorizedSignatory;
		}
		set
		{
			if ((this._AuthorizedSignatory != value))
			{
				this.SendPropertyChanging();
				this._AuthorizedSignatory = value;
				this.SendPropertyChanged("AuthorizedSignatory");
			}
		}
	}
	
	/// <summary>
	/// The two string literals join into one association name; ThisKey RecordID with OtherKey
	/// CompanyContactDetailsId makes this entity the parent side.
	/// </summary>
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecificationDataTemplate_PaymentSummaryCompan" +
			"yContactDetails", Storage="_ElectronicReportingSpecificationDataTemplate", ThisKey="RecordID", OtherKey="CompanyContactDetailsId", DeleteRule="NO ACTION")]
	public EntitySet<PFElectronicReportingSpecificationDataTemplate> ElectronicReportingSpecificationDataTemplate
	{
		get
		{
			return this._ElectronicReportingSpecificationDataTemplate;
		}
		set
		{
			// Assign refills the existing set, so the attach and detach callbacks wired in the
			// constructor keep running for the new contents.
			this._ElectronicReportingSpecificationDataTemplate.Assign(value);
		}
	}

	/// <summary>
	/// Event backing fields are not serialized, so a deserialized copy starts with no subscribers.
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
		
	/// <summary>
	/// Raises PropertyChanging on this object before pointing the added template's
	/// PaymentSummaryCompanyContactDetails at it; the detach method below clears that link to null
	/// instead.
	/// </summary>
	private void attach_ElectronicReportingSpecificationDataTemplate(PFElectronicReportingSpecificationDataTemplate entity)
	{
		this.SendPropertyChanging();
		entity.PaymentSummaryCompanyContactDetails = this;
	}
	
	private void detach_ElectronicReportingSpecificationDataTemplate(PFElectronicReportingSpecificationDataTemplate entity)
	{
		this.SendPropertyChanging();
		entity.PaymentSummaryCompanyContactDetails = null;
	}
}

}
