/*
 * Maps the OscSingleUserControl table, whose rows carry only an identity key and a rowversion, to
 * a change-tracked object. Each setter skips equal values, raises PropertyChanging, stores the
 * value and raises PropertyChanged, and handlers are kept in private delegate fields updated
 * without locks.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	/// <summary>
	/// Table name used for queries and inserts; Serializable permits binary copies, without the
	/// event handlers.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="OscSingleUserControl")]
	[global::System.SerializableAttribute()]
	public class PFOscSingleUserControl : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;

        public PFOscSingleUserControl() {}


		/// <summary>
		/// The server assigns this identity on insert and AutoSync.OnInsert copies it back, so an
		/// unsubmitted object reads 0.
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
				// An unchanged value raises nothing; a changed one notifies before the write so a
				// tracker can record the original first.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// A rowversion changed by the server on every write and used as the concurrency token;
		/// AutoSync.Always reloads it after inserts and updates, and UpdateCheck.Never leaves the
		/// check to this column alone.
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

		#region NotifyPropertyChanging/Changed support code

        /// <summary>
        /// Shared argument with an empty property name, reused for every Changing event to avoid
        /// allocating one per change.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
        /// <summary>
        /// Not serialized, so a copy made by binary serialization starts with no subscribers.
        /// </summary>
        [global::System.NonSerialized()]
        private global::System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvent;

        [global::System.NonSerialized()]
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				// Compare-and-swap loop: if another thread replaced the list between the read and
				// CompareExchange, the returned list differs from the one read and the combine is
				// retried on it.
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
				// Same loop for removal; an unknown handler leaves the list unchanged.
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
			// Nothing is raised when no one has subscribed.
			if ((this.PropertyChangingEvent != null))
			{
				this.PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				// Changed events carry the property name in freshly created arguments.
				this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
