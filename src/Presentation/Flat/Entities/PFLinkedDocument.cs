/*
 * Maps one row of the LinkedDocument table onto an object that LINQ to SQL can load and track. The
 * row holds an identity key, a row version, two required Guid columns, an optional Guid and a
 * last-modified time. Setters ignore unchanged values; otherwise they call the property's Changing
 * hook, raise PropertyChanging, store the value, raise PropertyChanged and call the Changed hook.
 * The LastModified setter first rejects dates outside the SQL datetime range, and subscribers sit
 * in non-serialized fields that compare-and-swap loops update.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	
	
	/// <summary>
	/// dbo.LinkedDocument class PFLinkedDocument wrapping buffer Huxley.AccountsDataLayer.LinkedDocument class entity class for Huxley.AccountsDataLayer.LinkedDocumentDomain functional unit.
     /// <br/>Purpose: represent an entity Huxley.AccountsDataLayer.LinkedDocumentDomain.LinkedDocument that corresponds to the table dbo.LinkedDocument.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.Table(Name="LinkedDocument")]
	public partial class PFLinkedDocument : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared args with an empty property name, sent with every PropertyChanging from every
		/// instance.
		/// </summary>
		[global::System.NonSerialized()]
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		private int _RecordID;
        private global::System.Data.Linq.Binary _ChangeCtr;
        /// <summary>
        /// The Guid fields start as Guid.Empty and the DateTime as DateTime.MinValue until set or
        /// loaded; only _UID can hold null.
        /// </summary>
        private System.Guid _BusinessEventLifecycleUID;
        private System.Guid _DocumentID;
        private global::System.Nullable<System.Guid> _UID;
        private System.DateTime _LastModified;
   
    
       
		/// <summary>
		/// Empty constructor; this class has no EntityRef or EntitySet fields that would need
		/// initialising.
		/// </summary>
		public PFLinkedDocument()
		{
		}
		
		/// <summary>
		/// Database-generated identity key, read back into _RecordID after an insert. LINQ to SQL
		/// writes the named storage field directly, so loading a row fires no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_RecordID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
             set
            {
                    // Same-value assignments return without hooks or events.
                    if ((this._RecordID != value))
                    {
                    this.OnRecordIDChanging(value);
                // PropertyChanging fires while the old value is still stored, so a change tracker
                // can capture it before the write.
                this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    this.OnRecordIDChanged();
                }
             }
		}
		
		/// <summary>
		/// Row-version column refreshed after every insert and update. It is the only column that
		/// takes part in conflict detection, because all the others use UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ChangeCtr", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
                    this.OnChangeCtrChanging(value);
                this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    this.OnChangeCtrChanged();
                }
             }
		}
		
		/// <summary>
		/// UniqueIdentifier NOT NULL column held in a non-nullable Guid, so an unset entity writes
		/// Guid.Empty rather than NULL. No Association attribute links it to another entity here.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_BusinessEventLifecycleUID", DbType="UniqueIdentifier NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public System.Guid BusinessEventLifecycleUID
        {
            get
            {
                return this._BusinessEventLifecycleUID;
            }
             set
            {
                    if ((this._BusinessEventLifecycleUID != value))
                    {
                    this.OnBusinessEventLifecycleUIDChanging(value);
                this.SendPropertyChanging();
                    this._BusinessEventLifecycleUID = value;
                    this.SendPropertyChanged("BusinessEventLifecycleUID");
                    this.OnBusinessEventLifecycleUIDChanged();
                }
             }
        }
		
		/// <summary>
		/// DocumentID is also a required Guid with no association and no validation, so any value,
		/// Guid.Empty included, is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_DocumentID", DbType="UniqueIdentifier NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public System.Guid DocumentID
        {
            get
            {
                return this._DocumentID;
            }
             set
            {
                    if ((this._DocumentID != value))
                    {
                    this.OnDocumentIDChanging(value);
                this.SendPropertyChanging();
                    this._DocumentID = value;
                    this.SendPropertyChanged("DocumentID");
                    this.OnDocumentIDChanged();
                }
             }
        }
		
		/// <summary>
		/// Nullable UniqueIdentifier column; null maps to a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
             set
            {
                    // Lifted comparison: null to a Guid, or a Guid to null, counts as a change,
                    // while null to null does not.
                    if ((this._UID != value))
                    {
                    this.OnUIDChanging(value);
                this.SendPropertyChanging();
                    this._UID = value;
                    this.SendPropertyChanged("UID");
                    this.OnUIDChanged();
                }
             }
		}
		
		/// <summary>
		/// Required DateTime column; its setter is the only one in this class that validates input.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public System.DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }
             set
            {
                    if ((this._LastModified != value))
                    {
                    // The bounds are SqlDateTime's, 1753-01-01 through 9999-12-31 23:59:59.997.
                    // DateTime.MinValue fails because it is too early, and DateTime.MaxValue also
                    // fails because it is later than 23:59:59.997 on the last day.
                    if (((value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                    {
                        // The throw comes before any hook, event or write, so a rejected date
                        // leaves the object as it was.
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
                    }
                    this.OnLastModifiedChanging(value);
                this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                    this.OnLastModifiedChanged();
                }
             }
        }

#region Attachable Items
        /// <summary>
        /// Not serialized, so a deserialized copy starts with no PropertyChanging subscribers.
        /// </summary>
        [global::System.NonSerialized()]
                private global::System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvent;

		/// <summary>
		/// The definition of the PropertyChanging event handler.
		/// </summary>
		/// <param name = "sender">The sender of the event</param>
		/// <param name = "e">The event argument, with property <em>PropertyName</em> indicates which property will or has been changed.</param>
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			// Compare-and-swap loop that retries until the combined delegate is stored over
			// exactly the delegate that was read, so two threads subscribing at once both end up
			// in the list.
			add
			{
				global::System.ComponentModel.PropertyChangingEventHandler previousHandler;
				do
				{
					previousHandler = this.PropertyChangingEvent;
					global::System.ComponentModel.PropertyChangingEventHandler newHandler = (global::System.ComponentModel.PropertyChangingEventHandler) global::System.Delegate.Combine(previousHandler, value);
					if (object.ReferenceEquals(global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, newHandler, previousHandler), previousHandler))
					{
						break;
					}
				} while (true);
			}
			// Removal mirrors adding. Removing a handler that is not in the list leaves the list
			// unchanged, and removing the last one leaves null.
			remove
			{
				global::System.ComponentModel.PropertyChangingEventHandler previousHandler;
				do
				{
					previousHandler = this.PropertyChangingEvent;
					global::System.ComponentModel.PropertyChangingEventHandler newHandler = (global::System.ComponentModel.PropertyChangingEventHandler) global::System.Delegate.Remove(previousHandler, value);
					if (object.ReferenceEquals(global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, newHandler, previousHandler), previousHandler))
					{
						break;
					}
				} while (true);
			}
		}
#endregion
#region Attachable Items
        /// <summary>
        /// Backing field for PropertyChanged, kept out of serialization like the changing field.
        /// </summary>
        [global::System.NonSerialized()]
                private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		/// <summary>
		/// The definition of the PropertyChanged event handler.
		/// </summary>
		/// <param name = "sender">The sender of the event</param>
		/// <param name = "e">The event argument, with property <em>PropertyName</em> indicates which property has been changed.</param>
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Same lock-free add as PropertyChanging, for the PropertyChanged list.
			add
			{
				global::System.ComponentModel.PropertyChangedEventHandler previousHandler;
				do
				{
					previousHandler = this.PropertyChangedEvent;
					global::System.ComponentModel.PropertyChangedEventHandler newHandler = (global::System.ComponentModel.PropertyChangedEventHandler) global::System.Delegate.Combine(previousHandler, value);
					if (object.ReferenceEquals(global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newHandler, previousHandler), previousHandler))
					{
						break;
					}
				} while (true);
			}
			remove
			{
				global::System.ComponentModel.PropertyChangedEventHandler previousHandler;
				do
				{
					previousHandler = this.PropertyChangedEvent;
					global::System.ComponentModel.PropertyChangedEventHandler newHandler = (global::System.ComponentModel.PropertyChangedEventHandler) global::System.Delegate.Remove(previousHandler, value);
					if (object.ReferenceEquals(global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newHandler, previousHandler), previousHandler))
					{
						break;
					}
				} while (true);
			}
		}
#endregion

#region Property Validation: RecordID
        /// <summary>
        /// Each property has partial hooks that its setter calls before and after the write.
        /// Without an implementation in another part of the class, the calls have no effect.
        /// </summary>
        partial void OnRecordIDChanging(int value);

        partial void OnRecordIDChanged();
#endregion

#region Property Validation: ChangeCtr
        partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);

        partial void OnChangeCtrChanged();
#endregion

#region Property Validation: BusinessEventLifecycleUID
        partial void OnBusinessEventLifecycleUIDChanging(System.Guid value);

        partial void OnBusinessEventLifecycleUIDChanged();
#endregion

#region Property Validation: DocumentID
        partial void OnDocumentIDChanging(System.Guid value);

        partial void OnDocumentIDChanged();
#endregion

#region Property Validation: UID
        partial void OnUIDChanging(global::System.Nullable<System.Guid> value);

        partial void OnUIDChanged();
#endregion

#region Property Validation: LastModified
        /// <summary>
        /// The LastModified Changing hook runs only after the range test passes, so it never
        /// receives an out-of-range date.
        /// </summary>
        partial void OnLastModifiedChanging(System.DateTime value);

        partial void OnLastModifiedChanged();
#endregion

        /// <summary>
        /// Each setter calls this just before the write. It raises the event only when at least one
        /// handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChangingEvent != null))
            {
                this.PropertyChangingEvent(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Each setter calls this after the write with the property name, building a new args
        /// object on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChangedEvent != null))
            {
                this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
