using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Common;
using System;
using System.ComponentModel;
//------------------------------------------------------------------------------
//  This code was generated, if you make changes they could be lost         
//
//  LLBLGen Pro 2011.1 (Build Date: 3/21/2012)       
//  Generated on 19/07/2012 11:33:40 a.m.            
//  Code is generated using LLBLGen Pro version: 3.5
//------------------------------------------------------------------------------
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Linq to sql class for entity 'PayRunEmployeeClassification'.	 
	/// </summary>
	[Table (Name = "PayRunEmployeeClassification" )]
	[Serializable]
	public class PFPayRunEmployeeClassification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Class Variables
		
		/// <summary>
		/// Field for the Entity Property RecordID / This always autoincrements as primary key /
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Field for the Entity Property ChangeCtr / A changecounter to force optimistic concurrency. Is not checked for writes /
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		/// <summary>
		/// Field for the foreign key Entity Property EmploymentClassificationId / 
		/// </summary>
		private int _EmploymentClassificationId;
		/// <summary>
		/// Field for the foreign key Entity Property ProcessPayrollEmployeeFilterId / 
		/// </summary>
		private int _ProcessPayrollEmployeeFilterId;
		private EntityRef<PFEmploymentClassification> _EmploymentClassification;
		private EntityRef<PFProcessPayrollEmployeeFilter> _ProcessPayrollEmployeeFilter;
		#endregion

		#region Non ReSharper Generated Code
		#region Instance Constructor
		/// <summary> Initializes a new instance of the <see cref="PFPayRunEmployeeClassification"/> class.
		/// </summary>
		/// <remarks>Required by fetch methods.</remarks>
		public PFPayRunEmployeeClassification()
		{			
			_EmploymentClassification = default(EntityRef<PFEmploymentClassification>);
			_ProcessPayrollEmployeeFilter = default(EntityRef<PFProcessPayrollEmployeeFilter>);
		}
		#endregion

		#endregion

	
		#region Properties and Methods
		
		/// <summary>
		/// The RecordID property of the Entity PayRunEmployeeClassification
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: True
		///  /// Foreign Key: False
		/// Max length: 4
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]		
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set 
			{
				if(_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// The ChangeCtr property of the Entity PayRunEmployeeClassification
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: False
		///  /// Foreign Key: False
		/// Max length: 8
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]		
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set 
			{
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}

		/// <summary>
		/// The EmploymentClassificationId property of the Entity PayRunEmployeeClassification
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: False
		///  /// Foreign Key: True
		/// Max length: 4
		/// </summary>
		[Column(Storage="_EmploymentClassificationId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]		
		public int EmploymentClassificationId
		{
			get
			{
				return _EmploymentClassificationId;
			}
			set 
			{
				if(_EmploymentClassificationId != value)
				{
					// Once the navigation reference has been loaded or assigned, the key may only
					// change through that reference; otherwise the key and the referenced object
					// would disagree, so LINQ to SQL throws here.
					if(_EmploymentClassification.HasLoadedOrAssignedValue)
					{
						// To change the classification after loading it, set
						// EmploymentClassification instead of this id.
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_EmploymentClassificationId = value;
					SendPropertyChanged("EmploymentClassificationId");
				}
			}
		}

		/// <summary>
		/// The ProcessPayrollEmployeeFilterId property of the Entity PayRunEmployeeClassification
		/// ReadOnly value: False
		/// Nullable: False
		///  /// Primary Key: False
		///  /// Foreign Key: True
		/// Max length: 4
		/// </summary>
		[Column(Storage="_ProcessPayrollEmployeeFilterId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]		
		public int ProcessPayrollEmployeeFilterId
		{
			get
			{
				return _ProcessPayrollEmployeeFilterId;
			}
			set 
			{
				if(_ProcessPayrollEmployeeFilterId != value)
				{
					// The same rule as for EmploymentClassificationId applies: after the filter
					// reference is loaded or assigned, change ProcessPayrollEmployeeFilter rather
					// than this id.
					if(_ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_ProcessPayrollEmployeeFilterId = value;
					SendPropertyChanged("ProcessPayrollEmployeeFilterId");
				}
			}
		}

		/// <summary>
		/// Represents the navigator property 'EmploymentClassification' which represents the many-to-one relationship between the PayRunEmployeeClassification and the EmploymentClassification entity.
		/// </summary>
		[Association(Name = "FK_PayRunEmployeeClassification_EmploymentClassification", Storage = "_EmploymentClassification", ThisKey="EmploymentClassificationId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmploymentClassification EmploymentClassification
		{
			get
			{
				return this._EmploymentClassification.Entity;
			}
			set
			{
				PFEmploymentClassification previousValue = this._EmploymentClassification.Entity;
				// A value equal to the current one is still processed while the reference has
				// never been loaded or assigned, so the first assignment of null or of the same
				// object still takes effect.
				if(((previousValue != value) || (this._EmploymentClassification.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						// The reference is cleared before removing from the old parent's
						// collection, so any handler the collection calls back into this setter
						// sees the link already gone and cannot recurse.
						this._EmploymentClassification.Entity = null;
						previousValue.PayRunEmployeeClassification.Remove(this);
					}
					this._EmploymentClassification.Entity = value;
					if((value != null))
					{
						// The parent's child collection is kept in step with this reference, so
						// both sides of the relationship agree without a reload.
						value.PayRunEmployeeClassification.Add(this);
						// The key is copied from the parent at the moment of assignment; for a new
						// parent not yet inserted this is its unsaved RecordID of 0 until LINQ to
						// SQL resolves it at submit.
						_EmploymentClassificationId = value.RecordID;
					}
					else
					{
						// Clearing the reference sets the key to 0, which fails the NOT NULL
						// foreign key on submit unless another parent is assigned first.
						_EmploymentClassificationId = default(int);
					}
					this.SendPropertyChanged("EmploymentClassification");
				}
			}
		}		
		

		/// <summary>
		/// Represents the navigator property 'ProcessPayrollEmployeeFilter' which represents the many-to-one relationship between the PayRunEmployeeClassification and the ProcessPayrollEmployeeFilter entity.
		/// </summary>
		[Association(Name = "FK_PayRunEmployeeClassification_ProcessPayrollEmployeeFilter", Storage = "_ProcessPayrollEmployeeFilter", ThisKey="ProcessPayrollEmployeeFilterId", OtherKey="RecordID", IsForeignKey=true)]
		public PFProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
		{
			get
			{
				return this._ProcessPayrollEmployeeFilter.Entity;
			}
			set
			{
				PFProcessPayrollEmployeeFilter previousValue = this._ProcessPayrollEmployeeFilter.Entity;
				// The guard mirrors EmploymentClassification, so the first assignment takes effect
				// even when it equals the current value.
				if(((previousValue != value) || (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if((previousValue != null))
					{
						// The reference is detached before removing from the old filter's
						// collection, for the same re-entrancy reason as EmploymentClassification.
						this._ProcessPayrollEmployeeFilter.Entity = null;
						previousValue.PayRunEmployeeClassification.Remove(this);
					}
					this._ProcessPayrollEmployeeFilter.Entity = value;
					if((value != null))
					{
						// Adding to the new filter's collection keeps both ends of the association
						// consistent in memory.
						value.PayRunEmployeeClassification.Add(this);
						_ProcessPayrollEmployeeFilterId = value.RecordID;
					}
					else
					{
						// Setting the filter to null leaves key 0, which is not a valid row for
						// the NOT NULL foreign key.
						_ProcessPayrollEmployeeFilterId = default(int);
					}
					this.SendPropertyChanged("ProcessPayrollEmployeeFilter");
				}
			}
		}		

		/// <summary>Event which is invoked when a property value is changing</summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>Event which is invoked when a property value has changed</summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Invokes the PropertyChanging event
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Invokes the PropertyChanged event
		/// </summary>
		/// <param name="propertyName">Name of property which has a changed value</param>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
}
}
