/*
 * Maps each row of the OscProperty table to an object that LINQ to SQL can load, track and write
 * back: an integer key and a text value beside the row's identity and rowversion. Every setter
 * takes the same path: compare with the stored value, raise PropertyChanging, write the field,
 * then raise PropertyChanged with the property name. A DataContext learns of edits through those
 * two events, so writing a backing field directly goes unseen by change tracking.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Queries and inserts go to the table named here, not to one named after the class;
	/// Serializable lets instances be binary-serialized without the two event fields below.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="OscProperty")]
	[global::System.SerializableAttribute()]
	public class PFOscProperty : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _PropertyKey;
		
		private string _PropertyValue;

        public PFOscProperty() {}


		/// <summary>
		/// The server fills this identity column on insert and AutoSync.OnInsert copies it back
		/// into _RecordID, so a fresh object reads 0 until it has been submitted.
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
				// An equal value returns at once with no events; a different one raises Changing
				// before the write so a tracker can capture the old state first.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// SQL Server changes a rowversion on every insert and update of the row; IsVersion makes
		/// it the token that updates and deletes are checked against, which is why each column says
		/// UpdateCheck.Never, and AutoSync.Always reloads it after each write.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PropertyKey", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int PropertyKey
		{
			get
			{
				return this._PropertyKey;
			}
			set
			{
				if ((this._PropertyKey != value))
				{
					this.SendPropertyChanging();
					this._PropertyKey = value;
					this.SendPropertyChanged("PropertyKey");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column non-nullable in the mapping; the setter itself still
		/// accepts null and raises its events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PropertyValue", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string PropertyValue
		{
			get
			{
				return this._PropertyValue;
			}
			set
			{
				if ((this._PropertyValue != value))
				{
					this.SendPropertyChanging();
					this._PropertyValue = value;
					this.SendPropertyChanged("PropertyValue");
				}
			}
		}

		#region NotifyPropertyChanging/Changed support code

        /// <summary>
        /// One instance with an empty name serves every Changing event, so nothing is allocated per
        /// change, but listeners cannot tell which property is about to change.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
        [global::System.NonSerialized()]
        private global::System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvent;

        [global::System.NonSerialized()]
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				// Lock-free add: combine onto the list read, then install it only if the field
				// still holds that list; if another thread swapped it meanwhile, CompareExchange
				// returns the newer list and the loop retries on it, so neither handler is lost.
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
			// With no subscribers nothing is raised.
			if ((this.PropertyChangingEvent != null))
			{
				this.PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
