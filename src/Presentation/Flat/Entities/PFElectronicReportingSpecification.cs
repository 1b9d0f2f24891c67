/*
 * Maps a row of the ElectronicReportingSpecification table and links it up to one data template
 * through a foreign key and down to the payment summary sessions that reference it. Column setters
 * raise the same change events, and EffectiveDate is also range-checked against SQL datetime. Once
 * the template reference is loaded or assigned, the key can change only through that reference,
 * which also moves this object between the templates' collections. The session set calls back into
 * this class, so adding or removing a session rewrites that session's back-reference.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElectronicReportingSpecification")]
	[global::System.SerializableAttribute()]
	public class PFElectronicReportingSpecification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared across all instances; PropertyChanging never names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private string _Version;
		
		private System.DateTime _EffectiveDate;
		
		private int _ElectronicReportingSpecificationDataTemplateId;
		
		private EntityRef<PFElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;
		
		private EntitySet<PFPaymentSummarySession> _PaymentSummarySession;
		
		/// <summary>
		/// The template reference starts unloaded. The session set gets the attach and detach
		/// callbacks below, which run whenever a session is added to or removed from it.
		/// </summary>
		public PFElectronicReportingSpecification()
		{
			this._ElectronicReportingSpecificationDataTemplate = default(EntityRef<PFElectronicReportingSpecificationDataTemplate>);
			this._PaymentSummarySession = new EntitySet<PFPaymentSummarySession>(new Action<PFPaymentSummarySession>(this.attach_PaymentSummarySession), new Action<PFPaymentSummarySession>(this.detach_PaymentSummarySession));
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
		
		/// <summary>
		/// This is the row version used for concurrency checks, since every other column has
		/// UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Version", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Version
		{
			get
			{
				return this._Version;
			}
			set
			{
				if ((this._Version != value))
				{
					this.SendPropertyChanging();
					this._Version = value;
					this.SendPropertyChanged("Version");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EffectiveDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime EffectiveDate
		{
			get
			{
				return this._EffectiveDate;
			}
			set
			{
				if ((this._EffectiveDate != value))
				{
					// DateTime.MinValue lies below SqlDateTime.MinValue and is rejected with
					// InvalidDate. The check sits inside the change test, though, so assigning
					// DateTime.MinValue to a new object, whose field already holds it, passes
					// silently.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._EffectiveDate = value;
					this.SendPropertyChanged("EffectiveDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ElectronicReportingSpecificationDataTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ElectronicReportingSpecificationDataTemplateId
		{
			get
			{
				return this._ElectronicReportingSpecificationDataTemplateId;
			}
			set
			{
				if ((this._ElectronicReportingSpecificationDataTemplateId != value))
				{
					// Writing the key directly would let key and reference disagree, so once the
					// reference is loaded or assigned this throws, and the change must go through
					// ElectronicReportingSpecificationDataTemplate.
					if (this._ElectronicReportingSpecificationDataTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ElectronicReportingSpecificationDataTemplateId = value;
					this.SendPropertyChanged("ElectronicReportingSpecificationDataTemplateId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ElectronicReportingSpecification_ElectronicReportingSpecificationD" +
			"ataTemplate", Storage="_ElectronicReportingSpecificationDataTemplate", ThisKey="ElectronicReportingSpecificationDataTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate
		{
			get
			{
				return this._ElectronicReportingSpecificationDataTemplate.Entity;
			}
			set
			{
				PFElectronicReportingSpecificationDataTemplate previousValue = this._ElectronicReportingSpecificationDataTemplate.Entity;
				// The setter proceeds for a different template or for any assignment while nothing
				// is loaded, so even a first null marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._ElectronicReportingSpecificationDataTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. Any call back into this setter
						// with null during removal then finds null already stored and stops at the
						// guard above.
						this._ElectronicReportingSpecificationDataTemplate.Entity = null;
						previousValue.ElectronicReportingSpecification.Remove(this);
					}
					this._ElectronicReportingSpecificationDataTemplate.Entity = value;
					if ((value != null))
					{
						value.ElectronicReportingSpecification.Add(this);
						// The key is copied from the new template's RecordID straight into the
						// field, bypassing the key setter that would now throw; with null the key
						// falls back to 0.
						this._ElectronicReportingSpecificationDataTemplateId = value.RecordID;
					}
					else
					{
						this._ElectronicReportingSpecificationDataTemplateId = default(int);
					}
					this.SendPropertyChanged("ElectronicReportingSpecificationDataTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PaymentSummarySession_ElectronicReportingSpecification", Storage="_PaymentSummarySession", ThisKey="RecordID", OtherKey="ElectronicReportingSpecificationId", DeleteRule="NO ACTION")]
		public EntitySet<PFPaymentSummarySession> PaymentSummarySession
		{
			get
			{
				return this._PaymentSummarySession;
			}
			set
			{
				// Assign replaces the set's contents instead of swapping in a new set, so the
				// callbacks wired in the constructor stay in place.
				this._PaymentSummarySession.Assign(value);
			}
		}
		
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
		/// Raises this object's changing event, then points the added session back at this
		/// specification, so both sides of the relation stay in step.
		/// </summary>
		private void attach_PaymentSummarySession(PFPaymentSummarySession entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecification = this;
		}
		
		/// <summary>
		/// The reverse of attach: the removed session's reference to this specification is set to
		/// null.
		/// </summary>
		private void detach_PaymentSummarySession(PFPaymentSummarySession entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecification = null;
		}
    }
}
