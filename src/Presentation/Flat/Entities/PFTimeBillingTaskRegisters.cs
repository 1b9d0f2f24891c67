/*
 * Maps one TimeBillingTaskRegisters row for LINQ to SQL and keeps both sides of its two
 * associations in step. Each column setter does nothing when the value is unchanged; otherwise it
 * raises PropertyChanging before the write and PropertyChanged after it. Setting Activity moves
 * this row between parents' TimeBillingTaskRegisters collections and copies the parent's RecordID
 * into TimeBillingTaskId. Adding or removing items in TimeBillingTaskRegister sets or clears each
 * child's TimeBillingTaskRegisters reference through the attach and detach callbacks.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TimeBillingTaskRegisters")]
	public class PFTimeBillingTaskRegisters : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// handlers learn only that this entity is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _Year;
		
		private int _TimeBillingTaskId;
		
		private EntityRef<PFActivity> _Activity;
		
		private EntitySet<PFTimeBillingTaskRegister> _TimeBillingTaskRegister;
		
		public PFTimeBillingTaskRegisters()
		{
			this._Activity = default(EntityRef<PFActivity>);
			// The EntitySet calls attach_TimeBillingTaskRegister for each item added and
			// detach_TimeBillingTaskRegister for each item removed.
			this._TimeBillingTaskRegister = new EntitySet<PFTimeBillingTaskRegister>(new Action<PFTimeBillingTaskRegister>(this.attach_TimeBillingTaskRegister), new Action<PFTimeBillingTaskRegister>(this.detach_TimeBillingTaskRegister));
		}
		
		/// <summary>
		/// The database generates this identity key and AutoSync.OnInsert reads it back after
		/// insert, so a new, unsaved object holds 0.
		/// </summary>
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
		/// Every column here is UpdateCheck.Never, so this rowversion value is the concurrency
		/// token; AutoSync.Always refreshes it after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Year", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Year
		{
			get
			{
				return this._Year;
			}
			set
			{
				if ((this._Year != value))
				{
					this.SendPropertyChanging();
					this._Year = value;
					this.SendPropertyChanged("Year");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeBillingTaskId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TimeBillingTaskId
		{
			get
			{
				return this._TimeBillingTaskId;
			}
			set
			{
				if ((this._TimeBillingTaskId != value))
				{
					// Once Activity is loaded or assigned, the key belongs to that reference, so
					// writing the id directly throws and Activity must be set instead.
					if (this._Activity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TimeBillingTaskId = value;
					this.SendPropertyChanged("TimeBillingTaskId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeBillingTaskRegisters_Activity", Storage="_Activity", ThisKey="TimeBillingTaskId", OtherKey="RecordID", IsForeignKey=true)]
		public PFActivity Activity
		{
			get
			{
				return this._Activity.Entity;
			}
			set
			{
				PFActivity previousValue = this._Activity.Entity;
				// The second test lets the first assignment through even when it equals the
				// current value, so the reference is marked assigned and the key is written.
				if (((previousValue != value) 
							|| (this._Activity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Activity.Entity = null;
						previousValue.TimeBillingTaskRegisters.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
						value.TimeBillingTaskRegisters.Add(this);
						// The id is copied at assignment time: a parent with RecordID 42 gives
						// TimeBillingTaskId 42, and assigning null resets it to 0.
						this._TimeBillingTaskId = value.RecordID;
					}
					else
					{
						this._TimeBillingTaskId = default(int);
					}
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeBillingTaskRegister_TimeBillingTaskRegisters", Storage="_TimeBillingTaskRegister", ThisKey="RecordID", OtherKey="TimeBillingTaskRegistersId", DeleteRule="NO ACTION")]
		public EntitySet<PFTimeBillingTaskRegister> TimeBillingTaskRegister
		{
			get
			{
				return this._TimeBillingTaskRegister;
			}
			set
			{
				// Assign replaces the contents, so the attach and detach callbacks run for the
				// items that enter and leave.
				this._TimeBillingTaskRegister.Assign(value);
			}
		}
		
		/// <summary>
		/// Handlers are excluded from serialization, so a deserialized copy starts with no
		/// subscribers.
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
		
		private void attach_TimeBillingTaskRegister(PFTimeBillingTaskRegister entity)
		{
			this.SendPropertyChanging();
			entity.TimeBillingTaskRegisters = this;
		}
		
		private void detach_TimeBillingTaskRegister(PFTimeBillingTaskRegister entity)
		{
			this.SendPropertyChanging();
			entity.TimeBillingTaskRegisters = null;
		}
	}
}
#pragma warning restore 1591
