/*
 * Maps the EmployerExpenseCategory table for LINQ to SQL with only a database-generated identity
 * key and a rowversion counter. Each setter raises PropertyChanging, stores the value, then raises
 * PropertyChanged, and only when the new value differs from the stored one. Event subscription
 * uses a lock-free compare-and-swap loop so concurrent adds and removes do not overwrite each
 * other.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;


    /// <summary>
    /// Class EmployerExpenseCategory.
    /// </summary>
    [global::System.Serializable]
	[Table(Name="EmployerExpenseCategory")]
	public class PFEmployerExpenseCategory : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		/// <summary>
		/// Shared by every PropertyChanging notification; its empty name means listeners are not
		/// told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;

        /// <summary>
        /// Initializes a new instance of the <see cref="PFEmployerExpenseCategory" /> class.
        /// </summary>
        public PFEmployerExpenseCategory()
        {
        }

        #region Properties

        /// <summary>
        /// Identity primary key filled in by the database; AutoSync OnInsert copies the generated
        /// number back after insert.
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
		/// IsVersion makes this rowversion the optimistic concurrency token on update and delete,
		/// and AutoSync Always reloads it after every write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
        #endregion

        #region Internal Implementations

		/// <summary>
		/// NonSerialized keeps handlers out of serialized copies, which start with no listeners.
		/// </summary>
		[global::System.NonSerialized]
		private PropertyChangingEventHandler PropertyChangingEvent;
  
		[global::System.NonSerialized]
		private PropertyChangedEventHandler PropertyChangedEvent;

        /// <summary>
        /// Occurs before a value is changed.
        /// </summary>
		public event PropertyChangingEventHandler PropertyChanging
		{
			// Retries until the field still holds the list that was read when the combined list is
			// swapped in, so a concurrent change is never overwritten.
			add
			{
				PropertyChangingEventHandler h1;
				PropertyChangingEventHandler h2 = this.PropertyChangingEvent;
				do
				{
					h1 = h2;
					PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Combine(h1, value)));
					h2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h1);
				}
				while ((h2 != h1));
			}
			// Same loop as add, with Delegate.Remove building the new list.
			remove
			{
				PropertyChangingEventHandler h1;
				PropertyChangingEventHandler h2 = this.PropertyChangingEvent;
				do
				{
					h1 = h2;
					PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Remove(h1, value)));
					h2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h1);
				}
				while ((h2 != h1));
			}
		}
  
        /// <summary>
        /// Occurs after a value has been changed.
        /// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler h1;
				PropertyChangedEventHandler h2 = this.PropertyChangedEvent;
				do
				{
					h1 = h2;
					PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Combine(h1, value)));
					h2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h1);
				}
				while ((h2 != h1));
			}
			remove
			{
				PropertyChangedEventHandler h1;
				PropertyChangedEventHandler h2 = this.PropertyChangedEvent;
				do
				{
					h1 = h2;
					PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Remove(h1, value)));
					h2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h1);
				}
				while ((h2 != h1));
			}
		}
  
		/// <summary>
		/// Sends the property changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Nothing is raised when there are no subscribers.
			if ((this.PropertyChangingEvent != null))
			{
				this.PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Sends the property changed.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Unlike the changing event, each call builds new arguments carrying the property
			// name.
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
