/*
 * Maps an electronic reporting specification row onto the ElectronicReportingSpecification table
 * for LINQ to SQL and raises its own property change notifications. Setters skip equal values and
 * validate where needed. They then send a shared changing notification, store the field and send a
 * changed notification that names the property. The reference setter keeps the data template and
 * its integer key in step, and the payment summary session collection points each session back
 * here through attach and detach callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	
	[Table(Name="ElectronicReportingSpecification")]
	[Serializable()]
	public class PElectronicReportingSpecification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every changing notification, so
		/// no new arguments object is built per call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private string _Version;
		
		private System.DateTime _EffectiveDate;
		
		private int _ElectronicReportingSpecificationDataTemplateId;
		
		private EntityRef<PElectronicReportingSpecificationDataTemplate> _ElectronicReportingSpecificationDataTemplate;
		
		private EntitySet<PPaymentSummarySession> _PaymentSummarySession;
		
		public PElectronicReportingSpecification()
		{
			this._ElectronicReportingSpecificationDataTemplate = default(EntityRef<PElectronicReportingSpecificationDataTemplate>);
			this._PaymentSummarySession = new EntitySet<PPaymentSummarySession>(new Action<PPaymentSummarySession>(this.attach_PaymentSummarySession), new Action<PPaymentSummarySession>(this.detach_PaymentSummarySession));
		}
		
		/// <summary>
		/// Database identity key; AutoSync.OnInsert reads the generated value back into this field
		/// after insert.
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
		/// A rowversion column marked IsVersion, which LINQ to SQL compares for optimistic
		/// concurrency on update and delete. AutoSync.Always refreshes it after each insert and
		/// update, while the other columns opt out of conflict checks with UpdateCheck.Never.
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
		
		[Column(Storage="_Version", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_EffectiveDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Rejects values outside SQL Server datetime's range before any notification.
					// default(DateTime) lies below SqlDateTime.MinValue, but the field starts at
					// that default, so assigning it to a new object is skipped by the equality
					// check rather than rejected.
					if(value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.VALIDATION, "Invalid Date",value);
					}
					this.SendPropertyChanging();
					this._EffectiveDate = value;
					this.SendPropertyChanged("EffectiveDate");
				}
			}
		}
		
		[Column(Storage="_ElectronicReportingSpecificationDataTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once the template entity is loaded or assigned, the key can only change
					// through ElectronicReportingSpecificationDataTemplate.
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
		
		[Association(Name="FK_ElectronicReportingSpecification_ElectronicReportingSpecificationDataTemplate", Storage="_ElectronicReportingSpecificationDataTemplate", ThisKey="ElectronicReportingSpecificationDataTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate
		{
			get
			{
				return this._ElectronicReportingSpecificationDataTemplate.Entity;
			}
			set
			{
				PElectronicReportingSpecificationDataTemplate previousValue = this._ElectronicReportingSpecificationDataTemplate.Entity;
				// Runs when the template differs, or when nothing has been loaded or assigned yet.
				if (((previousValue != value) 
							|| (this._ElectronicReportingSpecificationDataTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ElectronicReportingSpecificationDataTemplate.Entity = null;
						// Removes this specification from the old template's
						// ElectronicReportingSpecification collection after clearing the reference
						// here.
						previousValue.ElectronicReportingSpecification.Remove(this);
					}
					this._ElectronicReportingSpecificationDataTemplate.Entity = value;
					if ((value != null))
					{
						value.ElectronicReportingSpecification.Add(this);
						// Written to the field directly, since the id setter would throw now that
						// the reference is assigned. Assigning null leaves the id at 0.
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
		
		/// <summary>
		/// Sessions whose ElectronicReportingSpecificationId equals this RecordID. Assign replaces
		/// the contents and runs the attach and detach callbacks.
		/// </summary>
		[Association(Name="FK_PaymentSummarySession_ElectronicReportingSpecification", Storage="_PaymentSummarySession", ThisKey="RecordID", OtherKey="ElectronicReportingSpecificationId", DeleteRule="NO ACTION")]
		public EntitySet<PPaymentSummarySession> PaymentSummarySession
		{
			get
			{
				return this._PaymentSummarySession;
			}
			set
			{
				this._PaymentSummarySession.Assign(value);
			}
		}
		
		/// <summary>
		/// NonSerialized on the backing fields keeps subscribers out of the serialized object
		/// graph.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so a subclass can change how notifications go out; does nothing when no handler
		/// is attached.
		/// </summary>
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
		/// Callback for sessions added to PaymentSummarySession: points the session's reference
		/// back at this specification.
		/// </summary>
		private void attach_PaymentSummarySession(PPaymentSummarySession entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecification = this;
		}
		
		/// <summary>
		/// Callback for removed sessions: clears the session's reference to this specification.
		/// </summary>
		private void detach_PaymentSummarySession(PPaymentSummarySession entity)
		{
			this.SendPropertyChanging();
			entity.ElectronicReportingSpecification = null;
		}

	}
}
#pragma warning restore 1591
