/*
 * Entity for the ScheduleAction table that links one PSchedule to one PAction through the required
 * keys ScheduleId and ActionId, plus an identity key and a rowversion. It raises its own property
 * notifications: each setter compares, calls SendPropertyChanging, writes the field and calls
 * SendPropertyChanged with the property name. The Action and Schedule setters keep each key in
 * step with its reference and move this row between the ScheduleAction collections of the old and
 * new parent. Once a reference is loaded or assigned, its key setter throws.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Object representing the PM (presentation model) of the PScheduleAction object
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ScheduleAction")]
	public class PScheduleAction : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _ScheduleId;
		private int _ActionId;
		/// <summary>
		/// Both references start empty in the constructor, so HasLoadedOrAssignedValue stays false
		/// until LINQ to SQL loads them or a setter assigns them.
		/// </summary>
		private EntityRef<PAction> _Action;
		private EntityRef<PSchedule> _Schedule;

		#region INotifyProperty related handlers
		/// <summary>
		/// Excluded from serialization, so subscribers are not carried with a serialized instance,
		/// and a deserialized one notifies nobody until handlers are added.
		/// </summary>
		[NonSerialized()]
		private global::System.ComponentModel.PropertyChangingEventHandler __propertyChangingPropertyChanging;
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				// Compare-and-exchange loop: the combined delegate is stored only if the field
				// still holds the value read; if another thread changed it first, the loop retries
				// with that newer value.
				global::System.ComponentModel.PropertyChangingEventHandler h = this.__propertyChangingPropertyChanging;
				global::System.ComponentModel.PropertyChangingEventHandler h2;
				do
				{
					h2 = h;
					global::System.ComponentModel.PropertyChangingEventHandler h3 = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Combine(h2, value);
					h = global::System.Threading.Interlocked.CompareExchange(ref this.__propertyChangingPropertyChanging, h3, h2);
				}while(h != h2);
			}
			remove
			{
				global::System.ComponentModel.PropertyChangingEventHandler h = this.__propertyChangingPropertyChanging;
				global::System.ComponentModel.PropertyChangingEventHandler h2;
				do
				{
					h2 = h;
					// Delegate.Remove on a handler that was never added returns the list
					// unchanged, so the exchange just stores the same delegate.
					global::System.ComponentModel.PropertyChangingEventHandler h3 = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Remove(h2, value);
					h = global::System.Threading.Interlocked.CompareExchange(ref this.__propertyChangingPropertyChanging, h3, h2);
				}while(h != h2);
			}
		}

		[NonSerialized()]
		private global::System.ComponentModel.PropertyChangedEventHandler __propertyChangedPropertyChanged;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				global::System.ComponentModel.PropertyChangedEventHandler h = this.__propertyChangedPropertyChanged;
				global::System.ComponentModel.PropertyChangedEventHandler h2;
				do
				{
					h2 = h;
					global::System.ComponentModel.PropertyChangedEventHandler h3 = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(h2, value);
					h = global::System.Threading.Interlocked.CompareExchange(ref this.__propertyChangedPropertyChanged, h3, h2);
				}while(h != h2);
			}
			remove
			{
				global::System.ComponentModel.PropertyChangedEventHandler h = this.__propertyChangedPropertyChanged;
				global::System.ComponentModel.PropertyChangedEventHandler h2;
				do
				{
					h2 = h;
					global::System.ComponentModel.PropertyChangedEventHandler h3 = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(h2, value);
					h = global::System.Threading.Interlocked.CompareExchange(ref this.__propertyChangedPropertyChanged, h3, h2);
				}while(h != h2);
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if ((__propertyChangingPropertyChanging != null))
			{
				// Each changing notification reuses the shared empty-name arguments and so does
				// not say which property changes; only SendPropertyChanged passes the name.
				__propertyChangingPropertyChanging(this, emptyChangingEventArgs);
			}
		}
			
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// The local copy keeps the null test and the call on the same delegate.
			global::System.ComponentModel.PropertyChangedEventHandler handler = this.__propertyChangedPropertyChanged;
			if ((handler != null))
			{
				handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		#region Default CTor
		public PScheduleAction()
		{
			this._Action = default(EntityRef<PAction>);
			this._Schedule = default(EntityRef<PSchedule>);
		}
		#endregion

		#region Class Property Declarations

        /// <summary>
        /// Identity key filled in by the database; AutoSync.OnInsert copies the generated value
        /// back after an insert.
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
		/// Rowversion column marked IsVersion, refreshed after each insert and update and used to
		/// detect conflicting updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", IsDbGenerated=true, CanBeNull=false, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScheduleId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ScheduleId
		{
			get
			{
				return this._ScheduleId;
			}
			set
			{
				if ((this._ScheduleId != value))
				{
					// A loaded or assigned Schedule fixes the key; to move this row to another
					// schedule, set Schedule instead, which also updates ScheduleId.
					if (this._Schedule.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ScheduleId = value;
					this.SendPropertyChanged("ScheduleId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActionId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ActionId
		{
			get
			{
				return this._ActionId;
			}
			set
			{
				if ((this._ActionId != value))
				{
					// Same guard for the action key: once Action is loaded or assigned, only the
					// Action setter may change ActionId.
					if (this._Action.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ActionId = value;
					this.SendPropertyChanged("ActionId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ScheduleAction_Action", Storage="_Action", ThisKey="ActionId", OtherKey="RecordID", IsForeignKey=true)]
		public PAction Action
		{
			get
			{
				return this._Action.Entity;
			}
			set
			{
				PAction previousValue = this._Action.Entity;
				// The second test lets the first assignment run even when the value equals the
				// current one, such as null on a new row, so the reference becomes assigned.
				if (((previousValue != value) 
							|| (this._Action.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing this row from the old action's
						// collection means it no longer points at that action while the collection
						// changes.
						this._Action.Entity = null;
						previousValue.ScheduleAction.Remove(this);
					}
					this._Action.Entity = value;
					if ((value != null))
					{
						value.ScheduleAction.Add(this);
						this._ActionId = value.RecordID;
					}
					else
					{
						// ActionId is a non-null int, so detaching the action sets it to 0 rather
						// than null.
						this._ActionId = default(int);
					}
					this.SendPropertyChanged("Action");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ScheduleAction_Schedule", Storage="_Schedule", ThisKey="ScheduleId", OtherKey="RecordID", IsForeignKey=true)]
		public PSchedule Schedule
		{
			get
			{
				return this._Schedule.Entity;
			}
			set
			{
				PSchedule previousValue = this._Schedule.Entity;
				if (((previousValue != value) 
							|| (this._Schedule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Schedule.Entity = null;
						// Moves this row out of the old schedule's collection before it joins the
						// new schedule's collection.
						previousValue.ScheduleAction.Remove(this);
					}
					this._Schedule.Entity = value;
					if ((value != null))
					{
						value.ScheduleAction.Add(this);
						// Written directly to the field, so the ScheduleId setter's exception does
						// not apply, and only a Schedule notification is raised.
						this._ScheduleId = value.RecordID;
					}
					else
					{
						// ScheduleId is a non-null int, so setting Schedule to null leaves
						// ScheduleId at 0.
						this._ScheduleId = default(int);
					}
					this.SendPropertyChanged("Schedule");
				}
			}
		}
		#endregion

    }
}
