/*
 * Maps a row of LinkedPayrollCategoryMap onto a LINQ to SQL entity that holds two references to
 * payroll category rows, ParentPayrollCategoryId and LinkedHourlyWagesPayrollCategoryId, both
 * matched against the category's RecordID. Each link exists twice: as an int key property and as
 * an object property backed by an EntityRef. Once an EntityRef holds a loaded or assigned object,
 * the int setter refuses changes, and the link must be changed through the object property. That
 * setter detaches this map from the old category's collection, adds it to the new one's and copies
 * the new RecordID into the key field. Plain columns follow the usual hook-and-event setter
 * pattern.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	
	
	/// <summary>
	/// dbo.LinkedPayrollCategoryMap class PFLinkedPayrollCategoryMap wrapping buffer Huxley.AccountsDataLayer.LinkedPayrollCategoryMap class entity class for Huxley.AccountsDataLayer.LinkedPayrollCategoryMapDomain functional unit.
     /// <br/>Purpose: represent an entity Huxley.AccountsDataLayer.LinkedPayrollCategoryMapDomain.LinkedPayrollCategoryMap that corresponds to the table dbo.LinkedPayrollCategoryMap.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.Table(Name="LinkedPayrollCategoryMap")]
	public partial class PFLinkedPayrollCategoryMap : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty property name is used for every
		/// PropertyChanging raised here, including those from the association setters.
		/// </summary>
		[global::System.NonSerialized()]
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		private int _RecordID;
        private global::System.Data.Linq.Binary _ChangeCtr;
        /// <summary>
        /// Foreign-key ids. Whenever the object properties assign a related category, its RecordID
        /// is copied into the matching id here.
        /// </summary>
        private int _ParentPayrollCategoryId;
        private int _LinkedHourlyWagesPayrollCategoryId;
        /// <summary>
        /// EntityRef wrappers for the two related categories. Each tracks whether a value has been
        /// loaded or assigned, which the id setters check.
        /// </summary>
        private global::System.Data.Linq.EntityRef<PFPayrollCategory> _PayrollCategory;
        private global::System.Data.Linq.EntityRef<PFPayrollCategory> _LinkedHourlyWagesPayrollCategory;
   
    
       
		/// <summary>
		/// Both EntityRefs start empty, with no entity and HasLoadedOrAssignedValue false, so the
		/// id properties can be set freely until an object is assigned or loaded.
		/// </summary>
		public PFLinkedPayrollCategoryMap()
		{
			this._PayrollCategory = default(global::System.Data.Linq.EntityRef<PFPayrollCategory>);
			this._LinkedHourlyWagesPayrollCategory = default(global::System.Data.Linq.EntityRef<PFPayrollCategory>);
		}
		
		/// <summary>
		/// Identity key generated by the database and read back after an insert.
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
                    if ((this._RecordID != value))
                    {
                    this.OnRecordIDChanging(value);
                this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    this.OnRecordIDChanged();
                }
             }
		}
		
		/// <summary>
		/// Row version refreshed after every insert and update and used alone for conflict
		/// detection.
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
        /// Int NOT NULL key matched to a PFPayrollCategory RecordID through the
        /// FK_LinkedPayrollCategoryMap_PayrollCategory association.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(Storage="_ParentPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int ParentPayrollCategoryId
        {
            get
            {
                return this._ParentPayrollCategoryId;
            }
             set
            {
                    if ((this._ParentPayrollCategoryId != value))
                    {
                            // Once the PayrollCategory object is loaded or assigned, changing the
                            // raw id would make it disagree with that object, so the setter throws
                            // ForeignKeyReferenceAlreadyHasValueException; assign PayrollCategory
                            // instead. Setting the same id still succeeds silently, because the
                            // equality test comes first.
                            if (this._PayrollCategory.HasLoadedOrAssignedValue)
                            {
                                throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                            }

                    this.OnParentPayrollCategoryIdChanging(value);
                this.SendPropertyChanging();
                    this._ParentPayrollCategoryId = value;
                    this.SendPropertyChanged("ParentPayrollCategoryId");
                    this.OnParentPayrollCategoryIdChanged();
                }
             }
        }

        /// <summary>
        /// Second key into the same category table, tied to LinkedHourlyWagesPayrollCategory by the
        /// FK_LinkedPayrollCategoryMap_PayrollCategory1 association.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(Storage="_LinkedHourlyWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int LinkedHourlyWagesPayrollCategoryId
        {
            get
            {
                return this._LinkedHourlyWagesPayrollCategoryId;
            }
             set
            {
                    if ((this._LinkedHourlyWagesPayrollCategoryId != value))
                    {
                            // Same guard as the parent id: after LinkedHourlyWagesPayrollCategory
                            // has been loaded or assigned, only that object property can change
                            // this key.
                            if (this._LinkedHourlyWagesPayrollCategory.HasLoadedOrAssignedValue)
                            {
                                throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                            }

                    this.OnLinkedHourlyWagesPayrollCategoryIdChanging(value);
                this.SendPropertyChanging();
                    this._LinkedHourlyWagesPayrollCategoryId = value;
                    this.SendPropertyChanged("LinkedHourlyWagesPayrollCategoryId");
                    this.OnLinkedHourlyWagesPayrollCategoryIdChanged();
                }
             }
        }
		
		/// <summary>
		/// Object side of the parent link. ThisKey ParentPayrollCategoryId is matched to the
		/// category's RecordID, and the category lists this map in its LinkedPayrollCategoryMap
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_LinkedPayrollCategoryMap_PayrollCategory", Storage="_PayrollCategory", ThisKey="ParentPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory PayrollCategory
		{
			get
			{
				// Reading Entity may load the category on first access when deferred loading is in
				// effect.
				return this._PayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._PayrollCategory.Entity;
				// The body runs when the object differs, or when nothing has been loaded or
				// assigned yet. Even assigning null to an untouched reference goes through, marks
				// the reference as assigned and sets the key to 0.
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					// One PropertyChanging is raised for the whole swap; association setters call
					// no Changing or Changed hooks.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before this map is removed from the old category's
						// collection. If that removal sets PayrollCategory to null in turn, the
						// setter finds null already stored and does nothing more.
						this._PayrollCategory.Entity = null;
						previousValue.LinkedPayrollCategoryMap.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						// This map is added to the new category's collection so both sides agree,
						// and then the key is copied; for a category with RecordID 42, the parent
						// id becomes 42.
						value.LinkedPayrollCategoryMap.Add(this);
						// The backing field is written directly because going through
						// ParentPayrollCategoryId would throw, since the reference now has an
						// assigned value.
						this._ParentPayrollCategoryId = value.RecordID;
					}
					else
					{
						// Clearing the object sets the key to 0, which the NOT NULL column
						// receives if no other category is assigned before saving.
						this._ParentPayrollCategoryId = default(int);
					}
					// Only the object property's name is reported; no PropertyChanged for
					// ParentPayrollCategoryId is raised when the key moves this way.
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		
		/// <summary>
		/// Object side of the hourly-wages link, using LinkedHourlyWagesPayrollCategoryId and the
		/// category's LinkedPayrollCategoryMap_PayrollCategory1 collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="FK_LinkedPayrollCategoryMap_PayrollCategory1", Storage="_LinkedHourlyWagesPayrollCategory", ThisKey="LinkedHourlyWagesPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory LinkedHourlyWagesPayrollCategory
		{
			get
			{
				return this._LinkedHourlyWagesPayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._LinkedHourlyWagesPayrollCategory.Entity;
				// Same sequence as PayrollCategory: detach from the old category's second
				// collection, attach to the new one's, then copy the key or set it to 0.
				if (((previousValue != value) 
							|| (this._LinkedHourlyWagesPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LinkedHourlyWagesPayrollCategory.Entity = null;
						previousValue.LinkedPayrollCategoryMap_PayrollCategory1.Remove(this);
					}
					this._LinkedHourlyWagesPayrollCategory.Entity = value;
					if ((value != null))
					{
						value.LinkedPayrollCategoryMap_PayrollCategory1.Add(this);
						// Written to the field directly for the same reason as the parent key,
						// avoiding the guard in the id setter.
						this._LinkedHourlyWagesPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._LinkedHourlyWagesPayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("LinkedHourlyWagesPayrollCategory");
				}
			}
		}

#region Attachable Items
        /// <summary>
        /// Non-serialized PropertyChanging subscribers, updated by the retry loop below.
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
			// Lock-free add: CompareExchange stores the combined delegate only if no other thread
			// has replaced the field since it was read; otherwise the loop retries.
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
			// Lock-free removal with the same retry rule; the field becomes null when the last
			// handler is removed.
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
        /// Non-serialized PropertyChanged subscribers, updated the same way as the changing list.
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
        /// Hooks exist only for the four column properties; the two association setters call none
        /// of them.
        /// </summary>
        partial void OnRecordIDChanging(int value);

        partial void OnRecordIDChanged();
#endregion

#region Property Validation: ChangeCtr
        partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);

        partial void OnChangeCtrChanged();
#endregion

#region Property Validation: ParentPayrollCategoryId
        partial void OnParentPayrollCategoryIdChanging(int value);

        partial void OnParentPayrollCategoryIdChanged();
#endregion

#region Property Validation: LinkedHourlyWagesPayrollCategoryId
        partial void OnLinkedHourlyWagesPayrollCategoryIdChanging(int value);

        partial void OnLinkedHourlyWagesPayrollCategoryIdChanged();
#endregion

        /// <summary>
        /// Raised before a column or association value is written, using the shared args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChangingEvent != null))
            {
                this.PropertyChangingEvent(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Raised after the write, with the changed property's name in a fresh args object.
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
