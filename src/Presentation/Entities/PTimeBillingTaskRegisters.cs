/*
 * Maps one row of the TimeBillingTaskRegisters table for LINQ to SQL: a yearly header tied to a
 * PActivity through TimeBillingTaskId, owning a set of PTimeBillingTaskRegister month rows.
 * Setters raise PropertyChanging and PropertyChanged only when the value actually changes. The
 * Activity setter keeps the EntityRef, the TimeBillingTaskId key and the activity's
 * TimeBillingTaskRegisters set in step. The child EntitySet calls attach or detach on each add or
 * remove, so every child's parent reference points here or is cleared.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using Huxley.Entities;
	using Huxley.Utilities;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TimeBillingTaskRegisters")]
	[global::System.Serializable()]
	public class PTimeBillingTaskRegisters : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _TimeBillingTaskId;
		
		private int _Year;
		
		private EntityRef<PActivity> _Activity;
		
		private EntitySet<PTimeBillingTaskRegister> _TimeBillingTaskRegister;
        
		public PTimeBillingTaskRegisters()
		{
			this._Activity = default(EntityRef<PActivity>);
			// The set is built with callbacks so that adding or removing an item through it,
			// including through Assign, also updates that item's TimeBillingTaskRegisters
			// reference and key.
			this._TimeBillingTaskRegister = new EntitySet<PTimeBillingTaskRegister>(new Action<PTimeBillingTaskRegister>(this.attach_TimeBillingTaskRegister), new Action<PTimeBillingTaskRegister>(this.detach_TimeBillingTaskRegister));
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
		/// Row version set by the database and read back after every insert and update; with the
		/// other columns at UpdateCheck.Never, it is the only value compared for update conflicts.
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
					// After Activity has been loaded or assigned, the key belongs to the
					// association, so changing it here throws
					// ForeignKeyReferenceAlreadyHasValueException.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeBillingTaskRegisters_Activity", Storage="_Activity", ThisKey="TimeBillingTaskId", OtherKey="RecordID", IsForeignKey=true)]
		public PActivity Activity
		{
			get
			{
				return this._Activity.Entity;
			}
			set
			{
				PActivity previousValue = this._Activity.Entity;
				// Proceeds on a real change, or when the reference was never loaded, so that even
				// assigning null marks it as assigned.
				if (((previousValue != value) 
							|| (this._Activity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulling Entity first means that if the Remove below sets this property
						// back through the activity's side, that call finds no change and stops.
						this._Activity.Entity = null;
                        previousValue.TimeBillingTaskRegisters.Remove(this);
					}
					this._Activity.Entity = value;
					if ((value != null))
					{
                        value.TimeBillingTaskRegisters.Add(this);
						// Copies the activity's RecordID into the key, or 0 when the activity is
						// null.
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
		
		/// <summary>
		/// DeleteRule is NO ACTION, so no cascade to the month rows is declared for deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimeBillingTaskRegister_TimeBillingTaskRegisters", Storage="_TimeBillingTaskRegister", ThisKey="RecordID", OtherKey="TimeBillingTaskRegistersId", DeleteRule="NO ACTION")]
		public EntitySet<PTimeBillingTaskRegister> TimeBillingTaskRegister
		{
			get
			{
				return this._TimeBillingTaskRegister;
			}
			set
			{
				// Assign replaces the set's contents with the given items, and each removed or
				// added item passes through the detach or attach callback.
				this._TimeBillingTaskRegister.Assign(value);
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
		/// Runs when a month row is added to the set: changing is raised on this header, then the
		/// row is pointed here, and that setter also copies this RecordID into the row's key.
		/// </summary>
		private void attach_TimeBillingTaskRegister(PTimeBillingTaskRegister entity)
		{
			this.SendPropertyChanging();
			entity.TimeBillingTaskRegisters = this;
		}
		
		/// <summary>
		/// Runs when a month row is removed: clearing the row's reference also resets its key to 0.
		/// </summary>
		private void detach_TimeBillingTaskRegister(PTimeBillingTaskRegister entity)
		{
			this.SendPropertyChanging();
			entity.TimeBillingTaskRegisters = null;
		}
	}
}
