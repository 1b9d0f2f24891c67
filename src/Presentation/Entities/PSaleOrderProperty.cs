/*
 * Maps the SaleOrderProperty table as a typed name and value entry attached to a sale order. The
 * Type column is the discriminator: codes 1 to 5 load as the Int, String, Float, Bool and DateTime
 * subtypes, and an unmatched code falls back to the Int subtype. Each column setter compares
 * first, then raises PropertyChanging, stores the value and raises PropertyChanged. Both events
 * keep their handler lists with lock-free swaps. SaleOrderId can be set directly only until the
 * SaleOrder reference is loaded or assigned.
 */
using System;
using System.Collections.Generic;

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;
using System.Threading;
using VALNEVIK.Huxley.API;


namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SaleOrderProperty")]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PSaleOrderPropertyInt), IsDefault=true)]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PSaleOrderPropertyString))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PSaleOrderPropertyFloat))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PSaleOrderPropertyBool))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PSaleOrderPropertyDateTime))]
	[Serializable]
    public class PSaleOrderProperty : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This field is protected, unlike the others, so subtypes can write it without going
        /// through the setter.
        /// </summary>
        protected int _RecordID;
        private Binary _ChangeCtr;
        private int _Type;
        private int _SaleOrderId;
        private string _Name;
        private System.Nullable<long> _ValueLong;
        private EntityRef<PSaleOrder> _SaleOrder;

        #region Table Columns
        /// <summary>
        /// The database generates this identity key, and AutoSync.OnInsert copies it back after an
        /// insert, so an unsaved property reads 0.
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
        /// This rowversion is the IsVersion column LINQ to SQL uses for optimistic concurrency, and
        /// it is refreshed after every write. Every other column in this class sets
        /// UpdateCheck.Never and takes no part in conflict checks.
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

        /// <summary>
        /// The value chooses the subtype when rows are read. Changing it on an object in memory
        /// never changes that object's CLR type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", IsDiscriminator=true, UpdateCheck=UpdateCheck.Never)]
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
        /// This is a non-nullable int, so an order that has not been set reads as 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleOrderId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int SaleOrderId
        {
            get
            {
                return this._SaleOrderId;
            }
            set
            {
                if ((this._SaleOrderId != value))
                {
                    // Once the reference is loaded or assigned, change the order through
                    // SaleOrder, which rewrites this field itself.
                    if (this._SaleOrder.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SaleOrderId = value;
                    this.SendPropertyChanged("SaleOrderId");
                }
            }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		/// Every subtype shares this column, so each row carries it beside its own typed value
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueLong", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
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
        #endregion

        #region Children
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderProperty_SaleOrder", Storage="_SaleOrder", ThisKey="SaleOrderId", OtherKey="RecordID", IsForeignKey=true)]
        public PSaleOrder SaleOrder
        {
            get
            {
                return this._SaleOrder.Entity;
            }
            set
            {
                PSaleOrder previousValue = this._SaleOrder.Entity;
                // This also runs when nothing is loaded or assigned yet, so even a first SaleOrder
                // = null marks the reference assigned.
                if (((previousValue != value) 
                            || (this._SaleOrder.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared first, so code reacting to the removal reads
                        // SaleOrder as null.
                        this._SaleOrder.Entity = null;
                        previousValue.SaleOrderProperty.Remove(this);
                    }
                    this._SaleOrder.Entity = value;
                    if ((value != null))
                    {
                        value.SaleOrderProperty.Add(this);
                        // The key is written to the field because the SaleOrderId setter would now
                        // throw, so no SaleOrderId notification is raised.
                        this._SaleOrderId = value.RecordID;
                    }
                    else
                    {
                        // The key cannot be null, so clearing the order sets it to 0.
                        this._SaleOrderId = default(int);
                    }
                    this.SendPropertyChanged("SaleOrder");
                }
            }
        }
        #endregion

        

        public PSaleOrderProperty() 
		{
		    this._SaleOrder = default(EntityRef<PSaleOrder>);
		}
		
		
		/// <summary>
		/// These fields are NonSerialized, so handlers are not written out with the entity, and a
		/// deserialised copy starts with no subscribers.
		/// </summary>
		[NonSerialized]
		private PropertyChangingEventHandler ocr = null;

        [NonSerialized]
        private PropertyChangedEventHandler ocs = null;

		/// <summary>
		/// Each pass reads the delegate, combines it with the new handler and publishes the result
		/// only if ocr still holds what was read. If another thread swapped ocr in between, the
		/// loop retries from the newer value.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging
		{
		    add
		    {
		        PropertyChangingEventHandler h = ocr;
        		PropertyChangingEventHandler h2;
        		do
        		{
        		    h2 = h;
        		    PropertyChangingEventHandler h3 = (PropertyChangingEventHandler)System.Delegate.Combine(h2, value);
        		    h = System.Threading.Interlocked.CompareExchange(ref ocr, h3, h2);
        		}
        		while (h != h2);
		    }
		    // Removal uses the same retry loop, and removing a handler that was never added leaves
		    // the list as it was.
		    remove
		    {
		       PropertyChangingEventHandler h = ocr;
        		PropertyChangingEventHandler h2;
        		do
        		{
        		    h2 = h;
        		    PropertyChangingEventHandler h3 = (PropertyChangingEventHandler)System.Delegate.Remove(h2, value);
        		    h = System.Threading.Interlocked.CompareExchange(ref ocr, h3, h2);
        		}
        		while (h != h2);
		    }
		}
        
        /// <summary>
        /// This applies the same compare-and-swap loop to ocs.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler h = ocs;
                PropertyChangedEventHandler h2;
                do
                {
                    h2 = h;
                    PropertyChangedEventHandler h3 = (PropertyChangedEventHandler)System.Delegate.Combine(h2, value);
                    h = System.Threading.Interlocked.CompareExchange(ref ocs, h3, h2);
                }
                while (h != h2);
            }
            remove
            {
                PropertyChangedEventHandler h = ocs;
                PropertyChangedEventHandler h2;
                do
                {
                    h2 = h;
                    PropertyChangedEventHandler h3 = (PropertyChangedEventHandler)System.Delegate.Remove(h2, value);
                    h = System.Threading.Interlocked.CompareExchange(ref ocs, h3, h2);
                }
                while (h != h2);
            }
        }
		
		/// <summary>
		/// SendPropertyChanging reuses this single instance with an empty name, so its listeners
		/// are not told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        protected virtual void SendPropertyChanging()
        {
		    if ((ocr != null))
            {
                ocr(this, PSaleOrderProperty.emptyChangingEventArgs);
            }
		}
        
        /// <summary>
        /// Each call allocates new args carrying the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((ocs != null))
            {
                ocs(this, new PropertyChangedEventArgs(propertyName));
            }
        }
	}
}
