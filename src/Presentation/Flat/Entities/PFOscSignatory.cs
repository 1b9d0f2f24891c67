/*
 * Maps each row of the OscSignatory table to a change-tracked object with two bounded text columns
 * and two integer columns beside its identity key and rowversion. A setter does nothing when
 * handed the value already stored; otherwise it announces the coming change, stores the value and
 * announces the name of the property that changed. A DataContext relies on that order to snapshot
 * original values before they are overwritten. Handlers for both events live in private delegate
 * fields that are updated with compare-and-swap rather than locks, and neither field is
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Queries and inserts address the table named here; Serializable allows binary copies of an
	/// instance, minus its event subscribers.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="OscSignatory")]
	[global::System.SerializableAttribute()]
	public class PFOscSignatory : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private string _Name;
		
		private string _Identifier;
		
		private int _Status;
		
		private int _AttemptsRemaining;

        public PFOscSignatory() {}


		/// <summary>
		/// Identity assigned by the server; AutoSync.OnInsert reads it back after insert, so before
		/// submission an object still reports the default 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// No events fire when the value is unchanged, which keeps a tracker from marking
				// an untouched row as modified.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// The rowversion the server changes on each insert and update; as the version member it
		/// alone decides concurrency conflicts, hence UpdateCheck.Never on every column, and
		/// AutoSync.Always refreshes it after each write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		/// <summary>
		/// The database column holds at most 255 characters, but the setter does not check length,
		/// so a longer string is accepted here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		/// Same 255-character limit as Name, likewise not enforced by the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Identifier", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Identifier
		{
			get
			{
				return this._Identifier;
			}
			set
			{
				if ((this._Identifier != value))
				{
					this.SendPropertyChanging();
					this._Identifier = value;
					this.SendPropertyChanged("Identifier");
				}
			}
		}
		
		/// <summary>
		/// Any int is accepted; the setter applies no range check, so the allowed values are left
		/// to the code that writes it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		/// <summary>
		/// No lower bound is enforced, so negative values are stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttemptsRemaining", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int AttemptsRemaining
		{
			get
			{
				return this._AttemptsRemaining;
			}
			set
			{
				if ((this._AttemptsRemaining != value))
				{
					this.SendPropertyChanging();
					this._AttemptsRemaining = value;
					this.SendPropertyChanged("AttemptsRemaining");
				}
			}
		}

		#region NotifyPropertyChanging/Changed support code

        /// <summary>
        /// A single shared argument with an empty property name is reused for every Changing event,
        /// so it does not say which property is changing.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
        /// <summary>
        /// Excluded from serialization, so a deserialized copy has no subscribers.
        /// </summary>
        [global::System.NonSerialized()]
        private global::System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvent;

        [global::System.NonSerialized()]
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				// Retry loop: combine the new handler onto the list just read and install it only
				// if no other thread has replaced that list; otherwise CompareExchange hands back
				// the newer list and the combine is redone on it.
				global::System.ComponentModel.PropertyChangingEventHandler h1 = this.PropertyChangingEvent;
				global::System.ComponentModel.PropertyChangingEventHandler h2;
				do
				{
					h2 = h1;
					global::System.ComponentModel.PropertyChangingEventHandler h3 = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Combine(h2, value);
					h1 = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h2);
				}
				while ((object)h1 != (object)h2);
			}
			remove
			{
				global::System.ComponentModel.PropertyChangingEventHandler h1 = this.PropertyChangingEvent;
				global::System.ComponentModel.PropertyChangingEventHandler h2;
				do
				{
					h2 = h1;
					// Removal follows the same loop; removing a handler that was never added
					// returns the list unchanged.
					global::System.ComponentModel.PropertyChangingEventHandler h3 = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Remove(h2, value);
					h1 = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h2);
				}
				while ((object)h1 != (object)h2);
			}
		}
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				global::System.ComponentModel.PropertyChangedEventHandler h1 = this.PropertyChangedEvent;
				global::System.ComponentModel.PropertyChangedEventHandler h2;
				do
				{
					h2 = h1;
					global::System.ComponentModel.PropertyChangedEventHandler h3 = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(h2, value);
					h1 = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h2);
				}
				while ((object)h1 != (object)h2);
			}
			remove
			{
				global::System.ComponentModel.PropertyChangedEventHandler h1 = this.PropertyChangedEvent;
				global::System.ComponentModel.PropertyChangedEventHandler h2;
				do
				{
					h2 = h1;
					global::System.ComponentModel.PropertyChangedEventHandler h3 = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(h2, value);
					h1 = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h2);
				}
				while ((object)h1 != (object)h2);
			}
		}
		
		protected virtual void SendPropertyChanging()
		{
			// Raising is skipped entirely when nobody has subscribed.
			if ((this.PropertyChangingEvent != null))
			{
				this.PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				// Each Changed event gets fresh arguments carrying the property name.
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
