/*
 * Maps one row of the EmployeePaymentTemplateAllocation table for LINQ to SQL, tying an allocation
 * to one payment template and one banking details row. Column setters follow the same guard, hook
 * and notification sequence as the template entity, with the amount checked against decimal(19,6)
 * before it is stored. The two reference setters keep the foreign key fields and the parents'
 * EmployeePaymentTemplateAllocation collections in step. The template's attach and detach
 * callbacks call back into the EmployeePaymentTemplate setter here, and its guard stops that from
 * looping.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using VALNEVIK.Huxley.Presentation.Flat.Entities;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentTemplateAllocation")]
	[global::System.Serializable()]
	public partial class PFEmployeePaymentTemplateAllocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
    /// <summary>
    /// Shared argument object with no property name, reused for every PropertyChanging raise.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		private System.Data.Linq.Binary _ChangeCtr;

		private int _AllocationType;

		private decimal _AllocationAmount;

		private int _AllocationIndex;

		private int _EmployeePaymentTemplateId;

		private int _BankingDetailsId;

		/// <summary>
		/// Unloaded until LINQ to SQL loads the parent or a setter assigns it;
		/// HasLoadedOrAssignedValue then locks the matching ID property.
		/// </summary>
		private EntityRef<PFEmployeePaymentTemplate> _EmployeePaymentTemplate;

		private EntityRef<PFBankingDetails> _BankingDetails;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(System.Data.Linq.Binary value);
    partial void OnChangeCtrChanged();
    partial void OnAllocationTypeChanging(int value);
    partial void OnAllocationTypeChanged();
    partial void OnAllocationAmountChanging(decimal value);
    partial void OnAllocationAmountChanged();
    partial void OnAllocationIndexChanging(int value);
    partial void OnAllocationIndexChanged();
    partial void OnEmployeePaymentTemplateIdChanging(int value);
    partial void OnEmployeePaymentTemplateIdChanged();
    partial void OnBankingDetailsIdChanging(int value);
    partial void OnBankingDetailsIdChanged();
    #endregion

		/// <summary>
		/// No child collections here, so only the two references are reset before OnCreated runs.
		/// </summary>
		public PFEmployeePaymentTemplateAllocation()
		{
			this._EmployeePaymentTemplate = default(EntityRef<PFEmployeePaymentTemplate>);
			this._BankingDetails = default(EntityRef<PFBankingDetails>);
			OnCreated();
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
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Row version refreshed after every insert and update and used by LINQ to SQL as this
		/// row's concurrency check.
		/// </summary>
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
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AllocationType
		{
			get
			{
				return this._AllocationType;
			}
			set
			{
				if ((this._AllocationType != value))
				{
					this.OnAllocationTypeChanging(value);
					this.SendPropertyChanging();
					this._AllocationType = value;
					this.SendPropertyChanged("AllocationType");
					this.OnAllocationTypeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AllocationAmount
		{
			get
			{
				return this._AllocationAmount;
			}
			set
			{
				if ((this._AllocationAmount != value))
				{
					try
					{
						// Discarded conversion that throws when the amount needs more than 13
						// digits before the point; the failure becomes HuxleyDataException with
						// RoundingRangeExceeded before any hook or event runs.
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(global::System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.RoundingRangeExceeded, ex);
					}
					this.OnAllocationAmountChanging(value);
					this.SendPropertyChanging();
					this._AllocationAmount = value;
					this.SendPropertyChanged("AllocationAmount");
					this.OnAllocationAmountChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AllocationIndex
		{
			get
			{
				return this._AllocationIndex;
			}
			set
			{
				if ((this._AllocationIndex != value))
				{
					this.OnAllocationIndexChanging(value);
					this.SendPropertyChanging();
					this._AllocationIndex = value;
					this.SendPropertyChanged("AllocationIndex");
					this.OnAllocationIndexChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentTemplateId
		{
			get
			{
				return this._EmployeePaymentTemplateId;
			}
			set
			{
				if ((this._EmployeePaymentTemplateId != value))
				{
					// Throws once EmployeePaymentTemplate is loaded or assigned; relink through
					// that reference so the key and the template's collection stay consistent.
					if (this._EmployeePaymentTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEmployeePaymentTemplateIdChanging(value);
					this.SendPropertyChanging();
					this._EmployeePaymentTemplateId = value;
					this.SendPropertyChanged("EmployeePaymentTemplateId");
					this.OnEmployeePaymentTemplateIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankingDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BankingDetailsId
		{
			get
			{
				return this._BankingDetailsId;
			}
			set
			{
				if ((this._BankingDetailsId != value))
				{
					// Same lock for BankingDetailsId after BankingDetails is loaded or assigned.
					if (this._BankingDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBankingDetailsIdChanging(value);
					this.SendPropertyChanging();
					this._BankingDetailsId = value;
					this.SendPropertyChanged("BankingDetailsId");
					this.OnBankingDetailsIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateAllocation_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplate", ThisKey="EmployeePaymentTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmployeePaymentTemplate EmployeePaymentTemplate
		{
			get
			{
				return this._EmployeePaymentTemplate.Entity;
			}
			set
			{
				PFEmployeePaymentTemplate previousValue = this._EmployeePaymentTemplate.Entity;
				// Also runs for an unchanged value when the reference was never set, which marks
				// it as assigned.
				if (((previousValue != value) 
							|| (this._EmployeePaymentTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Removing from the old template's collection fires that template's detach
						// callback, which assigns null here again; since the reference is already
						// null and marked assigned, that nested call fails the guard and does
						// nothing.
						this._EmployeePaymentTemplate.Entity = null;
						previousValue.EmployeePaymentTemplateAllocation.Remove(this);
					}
					this._EmployeePaymentTemplate.Entity = value;
					if ((value != null))
					{
						// Adding to the new template's collection fires its attach callback, which
						// assigns the same template here; the reference already equals it, so that
						// call does nothing. The key copy follows, e.g. RecordID 7 sets
						// EmployeePaymentTemplateId to 7.
						value.EmployeePaymentTemplateAllocation.Add(this);
						this._EmployeePaymentTemplateId = value.RecordID;
					}
					else
					{
						// Detaching sets the non-nullable key to 0.
						this._EmployeePaymentTemplateId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentTemplate");
				}
			}
		}

		/// <summary>
		/// Link to banking details; same relinking steps, updating that row's
		/// EmployeePaymentTemplateAllocation collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateAllocation_BankingDetails", Storage="_BankingDetails", ThisKey="BankingDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBankingDetails BankingDetails
		{
			get
			{
				return this._BankingDetails.Entity;
			}
			set
			{
				PFBankingDetails previousValue = this._BankingDetails.Entity;
				if (((previousValue != value) 
							|| (this._BankingDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BankingDetails.Entity = null;
						previousValue.EmployeePaymentTemplateAllocation.Remove(this);
					}
					this._BankingDetails.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateAllocation.Add(this);
						this._BankingDetailsId = value.RecordID;
					}
					else
					{
						this._BankingDetailsId = default(int);
					}
					this.SendPropertyChanged("BankingDetails");
				}
			}
		}

    /// <summary>
    /// Kept out of serialization so handlers are not written out with the entity.
    /// </summary>
    [field: global::System.NonSerialized()]
    public event PropertyChangingEventHandler PropertyChanging;

    [field: global::System.NonSerialized()]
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
				// New argument object per call, carrying the changed property's name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
