/*
 * Maps the IBoxSuperannuationFund table for LINQ to SQL: five columns plus a one-to-many set of
 * PSuperannuationFund rows whose IBoxSuperannuationFundId matches this row's RecordID. Each column
 * setter does nothing when the value is unchanged; otherwise it raises PropertyChanging, writes
 * the field, then raises PropertyChanged, so a change tracker can capture the prior state. The
 * child set is created once, in the constructor, with attach and detach callbacks that set or
 * clear each child's back-reference. Event subscribers are excluded from serialization.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
  [Serializable, Table(Name="IBoxSuperannuationFund")]
	public partial class PIBoxSuperannuationFund : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		public PIBoxSuperannuationFund()
		{
			// The EntitySet gets its callbacks only here, and the SuperannuationFund setter calls
			// Assign on this field, so the field must never be replaced or left null.
			_SuperannuationFund = new EntitySet<PSuperannuationFund>(attach_SuperannuationFund, detach_SuperannuationFund);
		}

		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private string _Description;
		
		private string _IBoxKey;
		
		private bool _IsActive;
		
		private EntitySet<PSuperannuationFund> _SuperannuationFund;

		/// <summary>
		/// An identity primary key filled in by the database; AutoSync.OnInsert copies the
		/// generated value back onto the object after an insert.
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
                    // Changing is raised before the field is written, so a listener that snapshots
                    // the entity sees the old value.
                    this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// A rowversion column that acts as the concurrency token; because IsVersion is set, the
		/// other columns can use UpdateCheck.Never. AutoSync.Always refreshes it after every insert
		/// and update.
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

		[Column(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[Column(Storage="_IBoxKey", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IBoxKey
		{
			get
			{
				return this._IBoxKey;
			}
			set
			{
				if ((this._IBoxKey != value))
				{
                    this.SendPropertyChanging();
					this._IBoxKey = value;
					this.SendPropertyChanged("IBoxKey");
				}
			}
		}

		[Column(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public bool IsActive
        {
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		/// <summary>
		/// RecordID on this side joins IBoxSuperannuationFundId on the child side; with DeleteRule
		/// NO ACTION the database does not cascade deletes to the children.
		/// </summary>
		[Association(Name="FK_SuperannuationFund_IBoxSuperannuationFund", Storage="_SuperannuationFund", ThisKey="RecordID", OtherKey="IBoxSuperannuationFundId", DeleteRule="NO ACTION")]
		public EntitySet<PSuperannuationFund> SuperannuationFund
		{
			get
			{
				return this._SuperannuationFund;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set itself, so
				// the callbacks wired in the constructor stay attached.
				this._SuperannuationFund.Assign(value);
			}
		}

        #region INotifyPropertyChanging, INotifyPropertyChanged
        /// <summary>
        /// Subscribers are not serialized, so a deserialized copy starts with no handlers.
        /// </summary>
        [NonSerialized]
        private PropertyChangingEventHandler propertyChanging = null;
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged = null;

        /// <summary>
        /// The type's property changing event.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging
        {
            // A lock-free add: combine the current delegate with the new one, then publish the
            // result only if the field still holds what was read. For example, if another thread
            // adds a handler between the read and the CompareExchange, the compare fails,
            // currentHandler takes the newer list, and the loop retries so neither handler is
            // lost.
            add
            {
                PropertyChangingEventHandler oldHandler;
                PropertyChangingEventHandler currentHandler = this.propertyChanging;
                do
                {
                    oldHandler = currentHandler;
                    PropertyChangingEventHandler newHandler = (PropertyChangingEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this.propertyChanging, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
            // Remove uses the same retry loop as add; removing a handler that was never added
            // leaves the list unchanged.
            remove
            {
                PropertyChangingEventHandler oldHandler;
                PropertyChangingEventHandler currentHandler = this.propertyChanging;
                do
                {
                    oldHandler = currentHandler;
                    PropertyChangingEventHandler newHandler = (PropertyChangingEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this.propertyChanging, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }

        /// <summary>
        /// The type's property changed event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler oldHandler;
                PropertyChangedEventHandler currentHandler = this.propertyChanged;
                do
                {
                    oldHandler = currentHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
            remove
            {
                PropertyChangedEventHandler oldHandler;
                PropertyChangedEventHandler currentHandler = this.propertyChanged;
                do
                {
                    oldHandler = currentHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }

        /// <summary>
        /// Sends the property changing event to the clients.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the field is null and nothing is raised.
            if (this.propertyChanging != null)
            {
                // One shared args instance with an empty property name serves every changing
                // notification, so listeners cannot tell which property is about to change.
                this.propertyChanging(this, PIBoxSuperannuationFund.emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raises the <see cref="INotifyPropertyChanged.PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.propertyChanged != null)
            {
                // A new args object is built on each call so that it carries the specific property
                // name.
                this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Empty property changing event args.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
        #endregion

		/// <summary>
		/// Called by the EntitySet when a child is added. Raising Changing first marks this entity
		/// as modified before the child's back-reference is pointed at it.
		/// </summary>
		private void attach_SuperannuationFund(PSuperannuationFund entity)
		{
			this.SendPropertyChanging();
			entity.IBoxSuperannuationFund = this;
		}
		
		private void detach_SuperannuationFund(PSuperannuationFund entity)
		{
			this.SendPropertyChanging();
			// Called when a child is removed from the set; clearing the back-reference detaches it
			// from this parent.
			entity.IBoxSuperannuationFund = null;
		}
	}
}
