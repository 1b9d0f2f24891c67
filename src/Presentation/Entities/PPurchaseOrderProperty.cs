/*
 * Maps the PurchaseOrderProperty table to a class hierarchy in which the integer Type column picks
 * the subclass LINQ to SQL builds for each row. Code 1, and any code not listed, gives
 * PPurchaseOrderPropertyInt; code 2 gives String, 3 Float, 4 Bool and 5 DateTime. The base class
 * holds the shared columns, the link to its PPurchaseOrder and the change-notification events.
 * Each subclass adds one typed value column. Every setter compares against the current value and,
 * only on a difference, sends the changing notification, stores the value and sends the changed
 * notification.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [System.Data.Linq.Mapping.TableAttribute(Name="PurchaseOrderProperty")]
    [System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PPurchaseOrderPropertyInt), IsDefault=true)]
    [System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PPurchaseOrderPropertyBool))]
    [System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PPurchaseOrderPropertyDateTime))]
    [System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PPurchaseOrderPropertyString))]
    [System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PPurchaseOrderPropertyFloat))]
    [Serializable()]
    public class PPurchaseOrderProperty : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        
        /// <summary>
        /// One instance is built once from String.Empty and reused by SendPropertyChanging for
        /// every notification, so there is no allocation per change. It does not identify which
        /// property is changing.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The handler lists are excluded from serialization, so a deserialized copy starts with no
        /// subscribers.
        /// </summary>
        [NonSerialized()]
        private System.ComponentModel.PropertyChangingEventHandler PropertyChangingEvent;

        [NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
		protected int _RecordID;
		
		
		/// <summary>
		/// Row version bytes written by the database. They are compared on update to detect a
		/// concurrent edit of the same row.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
        
		private int _Type;
        
		private int _PurchaseOrderId;
        
		private string _Name;
        
		private System.Nullable<long> _ValueLong;
        
		
		private System.Data.Linq.EntityRef<PPurchaseOrder> _PurchaseOrder;

		public PPurchaseOrderProperty()
		{
            this._PurchaseOrder = default(System.Data.Linq.EntityRef<PPurchaseOrder>);
		}
		
        
        /// <summary>
        /// Identity key assigned by the database. AutoSync.OnInsert copies the generated value back
        /// after insert, and UpdateCheck.Never leaves it out of conflict checks.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=System.Data.Linq.Mapping.UpdateCheck.Never)]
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
        /// The rowversion column is marked IsVersion, so LINQ to SQL uses it for optimistic
        /// concurrency. AutoSync.Always reloads it after every insert and update. The other
        /// columns' UpdateCheck.Never leaves this version as the conflict check.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=System.Data.Linq.Mapping.UpdateCheck.Never)]
        public System.Data.Linq.Binary ChangeCtr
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
        /// The discriminator's value selects the subclass through the InheritanceMapping codes.
        /// Changing it on a loaded object changes only the stored code, not the object's runtime
        /// type.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=System.Data.Linq.Mapping.UpdateCheck.Never, IsDiscriminator=true)]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }
		
        /// <summary>
        /// Non-nullable key to PPurchaseOrder.RecordID. It reads 0 before any purchase order is set
        /// and after the reference is set to null.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseOrderId", DbType="Int NOT NULL", UpdateCheck=System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int PurchaseOrderId
        {
            get
            {
                return this._PurchaseOrderId;
            }
            set
            {
                if ((this._PurchaseOrderId != value))
                {
                    // Once PurchaseOrder has been loaded or assigned, a direct key change throws
                    // so that the key and reference cannot disagree; set PurchaseOrder instead.
                    if (this._PurchaseOrder.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PurchaseOrderId = value;
                    this.SendPropertyChanged("PurchaseOrderId");
                }
            }
        }
		
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // String != compares contents, so assigning an equal string, or null over null,
                // raises nothing.
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }
		
        /// <summary>
        /// Declared on the base class, so every subclass carries it alongside its own typed value
        /// column.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueLong", DbType="BigInt", UpdateCheck=System.Data.Linq.Mapping.UpdateCheck.Never)]
        public System.Nullable<long> ValueLong
        {
            get
            {
                return this._ValueLong;
            }
            set
            {
                if ((this._ValueLong != value))
                {
                    this.SendPropertyChanging();
                    this._ValueLong = value;
                    this.SendPropertyChanged("ValueLong");
                }
            }
        }
		
        [System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderProperty_PurchaseOrder", Storage="_PurchaseOrder", ThisKey="PurchaseOrderId", OtherKey="RecordID", IsForeignKey=true)]
        public PPurchaseOrder PurchaseOrder
        {
            get
            {
                return this._PurchaseOrder.Entity;
            }
            set
            {
                PPurchaseOrder previousValue = this._PurchaseOrder.Entity;
                // Also runs when the reference was never loaded or assigned, so a first assignment
                // of null marks it assigned and sets the key to 0.
                if (((previousValue != value) 
                            || (this._PurchaseOrder.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this property leaves the old order's
                        // collection, so a call back into this setter with null finds nothing to
                        // change.
                        this._PurchaseOrder.Entity = null;
                        previousValue.PurchaseOrderProperty.Remove(this);
                    }
                    // The reference is set before this property joins the new order's collection,
                    // so a call back with the same order is a no-op.
                    this._PurchaseOrder.Entity = value;
                    if ((value != null))
                    {
                        value.PurchaseOrderProperty.Add(this);
                        // The key field is written directly, since the PurchaseOrderId setter
                        // would throw now that the reference counts as assigned.
                        this._PurchaseOrderId = value.RecordID;
                    }
                    else
                    {
                        // A null order sets the NOT NULL int key to 0 through default(int).
                        this._PurchaseOrderId = default(int);
                    }
                    this.SendPropertyChanged("PurchaseOrder");
                }
            }
        }

		/// <summary>
		/// Explicit accessors update the handler list with a compare-and-swap loop instead of a
		/// lock.
		/// </summary>
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				System.ComponentModel.PropertyChangingEventHandler h = this.PropertyChangingEvent;
				System.ComponentModel.PropertyChangingEventHandler h2;
				do
				{
					h2 = h;
					System.ComponentModel.PropertyChangingEventHandler h3 = ((System.ComponentModel.PropertyChangingEventHandler)(System.Delegate.Combine(h2, value)));
					// CompareExchange stores h3 only if the field still holds h2 and returns what
					// it found. If another thread changed the list in between, h differs from h2,
					// and the loop retries on the newer list so that change is not overwritten.
					h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h2);
				}
				while ((h != h2));
			}
			remove
			{
				System.ComponentModel.PropertyChangingEventHandler h = this.PropertyChangingEvent;
				System.ComponentModel.PropertyChangingEventHandler h2;
				do
				{
					h2 = h;
					// Same loop using Delegate.Remove. Removing a handler that was never added
					// leaves the list as it was.
					System.ComponentModel.PropertyChangingEventHandler h3 = ((System.ComponentModel.PropertyChangingEventHandler)(System.Delegate.Remove(h2, value)));
					h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, h3, h2);
				}
				while ((h != h2));
			}
		}

		/// <summary>
		/// PropertyChanged uses the same compare-and-swap accessors as PropertyChanging.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler h = this.PropertyChangedEvent;
				System.ComponentModel.PropertyChangedEventHandler h2;
				do
				{
					h2 = h;
					System.ComponentModel.PropertyChangedEventHandler h3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(h2, value)));
					h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h2);
				}
				while ((h != h2));
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler h = this.PropertyChangedEvent;
				System.ComponentModel.PropertyChangedEventHandler h2;
				do
				{
					h2 = h;
					System.ComponentModel.PropertyChangedEventHandler h3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(h2, value)));
					h = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, h3, h2);
				}
				while ((h != h2));
			}
		}
		
		/// <summary>
		/// Virtual, so an override changes how every setter in the hierarchy raises its changing
		/// notification. Nothing is raised when no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
            if ((this.PropertyChangingEvent != null))
            {
                this.PropertyChangingEvent(this, emptyChangingEventArgs);
            }
		}
		
		/// <summary>
		/// Unlike the changing notification, this allocates new arguments carrying the name each
		/// setter passes, such as "Name".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
            if ((this.PropertyChangedEvent != null))
            {
                this.PropertyChangedEvent(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
		}
	}

    /// <summary>
    /// Row type for Type code 4; adds a Bit value that starts as false.
    /// </summary>
    [Serializable()]
    public class PPurchaseOrderPropertyBool : PPurchaseOrderProperty
    {
    	
		private bool _ValueBool;

		public PPurchaseOrderPropertyBool()
		{
		}
		
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueBool", DbType="Bit")]
        public bool ValueBool
        {
            get
            {
                return this._ValueBool;
            }
            set
            {
                if ((this._ValueBool != value))
                {
                    this.SendPropertyChanging();
                    this._ValueBool = value;
                    this.SendPropertyChanged("ValueBool");
                }
            }
        }
	}

    /// <summary>
    /// Row type for Type code 5, holding a DateTime value.
    /// </summary>
    [Serializable()]
    public class PPurchaseOrderPropertyDateTime : PPurchaseOrderProperty
    {
    	
		private System.DateTime _ValueDateTime;

		public PPurchaseOrderPropertyDateTime()
		{
		}
		
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueDateTime", DbType="DateTime")]
        public System.DateTime ValueDateTime
        {
            get
            {
                return this._ValueDateTime;
            }
            set
            {
                // Equality is tested first, so assigning default(DateTime) to a fresh object is a
                // no-op and skips the range test, even though year 1 is below
                // SqlDateTime.MinValue.
                if ((this._ValueDateTime != value))
                {
                    // Check MinDate for VALNEVIK.Huxley.API.HuxleyDataException violations
                    if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        // A date outside the SqlDateTime range is rejected before any
                        // notification, leaving the field unchanged. An example is
                        // DateTime.MinValue over a stored date. The exception carries the message
                        // and the offending value.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUXLEY_DATA_INCOMPATIBLE_COLUMN, "Invalid Date", value);
                    }
                    
                    this.SendPropertyChanging();
                    this._ValueDateTime = value;
                    this.SendPropertyChanged("ValueDateTime");
                }
            }
        }
	}

    /// <summary>
    /// Row type for Type code 3; the double value maps to the SQL Float column.
    /// </summary>
    [Serializable()]
    public class PPurchaseOrderPropertyFloat : PPurchaseOrderProperty
    {
    	
		private double _ValueFloat;

		public PPurchaseOrderPropertyFloat()
		{
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueFloat", DbType="Float")]
        public double ValueFloat
        {
            get
            {
                return this._ValueFloat;
            }
            set
            {
                // NaN compares unequal to itself, so assigning NaN while NaN is stored still sends
                // both notifications.
                if ((this._ValueFloat != value))
                {
                    this.SendPropertyChanging();
                    this._ValueFloat = value;
                    this.SendPropertyChanged("ValueFloat");
                }
            }
        }
	}

    /// <summary>
    /// Row type for Type code 1, which is also the default mapping for unlisted codes.
    /// </summary>
    [Serializable()]
    public class PPurchaseOrderPropertyInt : PPurchaseOrderProperty
    {
    	
		private int _ValueInt;

		public PPurchaseOrderPropertyInt()
		{
		}
		
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueInt", DbType="Int")]
        public int ValueInt
        {
            get
            {
                return this._ValueInt;
            }
            set
            {
                if ((this._ValueInt != value))
                {
                    this.SendPropertyChanging();
                    this._ValueInt = value;
                    this.SendPropertyChanged("ValueInt");
                }
            }
        }
	}
	
    /// <summary>
    /// Row type for Type code 2, holding an NVarChar(255) string value.
    /// </summary>
    [Serializable()]
    public class PPurchaseOrderPropertyString : PPurchaseOrderProperty
    {
    	
		private string _ValueString;

		public PPurchaseOrderPropertyString()
		{
		}
		
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueString", DbType="NVarChar(255)")]
        public string ValueString
        {
            get
            {
                return this._ValueString;
            }
            set
            {
                if ((this._ValueString != value))
                {
                    this.SendPropertyChanging();
                    this._ValueString = value;
                    this.SendPropertyChanged("ValueString");
                }
            }
        }
	}
}
