/*
 * Maps rows of the PurchaseOrderLine table for LINQ to SQL, and the Type column decides which
 * subclass each row becomes. Every setter compares the new value with the stored one. Only on a
 * change does it raise PropertyChanging, write the field and raise PropertyChanged, which lets a
 * DataContext track edits. The PurchaseOrder setter keeps the reference, ParentPurchaseOrderId and
 * the order's PurchaseOrderLine collection in step, and raw foreign-key ids are locked once their
 * reference is loaded or assigned.
 */
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// A row with Type 7 loads as PPurchaseOrderItemLine and one with 3 as
    /// PPurchaseOrderSubTotalLine. Code 1, and any code without a mapping, loads as this base class
    /// because of IsDefault.
    /// </summary>
    [global::System.Serializable()]
    [Table(Name="PurchaseOrderLine")]
    [InheritanceMapping(Code="3", Type=typeof(PPurchaseOrderSubTotalLine))]
    [InheritanceMapping(Code="4", Type=typeof(PPurchaseOrderFinancialLine))]
    [InheritanceMapping(Code="6", Type=typeof(PPurchaseOrderFreightLine))]
    [InheritanceMapping(Code="7", Type=typeof(PPurchaseOrderItemLine))]
    [InheritanceMapping(Code="10", Type=typeof(PPurchaseOrderMiscellaneousLine))]
    [InheritanceMapping(Code="11", Type=typeof(PPurchaseOrderProfessionalLine))]
    [InheritanceMapping(Code="2", Type=typeof(PPurchaseOrderHeaderLine))]
    [InheritanceMapping(Code="5", Type=typeof(PPurchaseOrderLine))]
    [InheritanceMapping(Code="1", Type=typeof(PPurchaseOrderLineBase), IsDefault=true)]
    [InheritanceMapping(Code="9", Type=typeof(PPurchaseOrderAdjustmentLine))]
    [InheritanceMapping(Code="8", Type=typeof(PPurchaseOrderRoundingLine))]
    public class PPurchaseOrderLineBase : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name, so every PropertyChanging event reuses
        /// it and never says which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Protected, so subclasses can read and write the key without going through the setter.
        /// </summary>
        protected int _RecordID;
        
        /// <summary>
        /// Row version; see ChangeCtr.
        /// </summary>
        private Binary _ChangeCtr;
        
        /// <summary>
        /// Discriminator value; see Type.
        /// </summary>
        private int _Type;
        
        private string _Description;
        
        private int _ParentPurchaseOrderId;
        
        private System.Nullable<int> _ForeignCurrencyId;
        
        private System.Nullable<int> _ActivityId;
        
        private int _LineNumber;
        
        private EntityRef<PPurchaseOrder> _PurchaseOrder;
        
        private EntityRef<PActivity> _Activity;
        /// <summary>
        /// Default references are neither loaded nor assigned, so ParentPurchaseOrderId and
        /// ActivityId can be written until a reference is set.
        /// </summary>
        public PPurchaseOrderLineBase()
        {
            this._PurchaseOrder = default(EntityRef<PPurchaseOrder>);
            this._Activity = default(EntityRef<PActivity>);
        }
        /// <summary>
        /// Identity key filled in by the database. AutoSync.OnInsert copies the generated value
        /// back after the insert, so a new instance holds 0 until then unless it is set.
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
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                }
            }
        }
        /// <summary>
        /// Rowversion column marked IsVersion and refreshed after every insert and update. With
        /// UpdateCheck.Never on the other columns, this is the value compared to detect concurrent
        /// edits.
        /// </summary>
        [Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
        /// Chooses the subclass on load through the InheritanceMapping list above. Changing it on
        /// an existing object does not change that object's class.
        /// </summary>
        [Column(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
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
        /// <summary>
        /// The column is NOT NULL, so the key holds 0 rather than null when no order is linked.
        /// </summary>
        [Column(Storage="_ParentPurchaseOrderId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int ParentPurchaseOrderId
        {
            get
            {
                return this._ParentPurchaseOrderId;
            }
            set
            {
                if ((this._ParentPurchaseOrderId != value))
                {
                    // Once PurchaseOrder has been loaded or assigned, the key has to change
                    // through it; writing the id directly throws.
                    if (this._PurchaseOrder.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ParentPurchaseOrderId = value;
                    this.SendPropertyChanged("ParentPurchaseOrderId");
                }
            }
        }
        /// <summary>
        /// Plain column without an association here, so no reference locks it.
        /// </summary>
        [Column(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ForeignCurrencyId
        {
            get
            {
                return this._ForeignCurrencyId;
            }
            set
            {
                if ((this._ForeignCurrencyId != value))
                {
                    this.SendPropertyChanging();
                    this._ForeignCurrencyId = value;
                    this.SendPropertyChanged("ForeignCurrencyId");
                }
            }
        }
        [Column(Storage="_ActivityId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ActivityId
        {
            get
            {
                return this._ActivityId;
            }
            set
            {
                if ((this._ActivityId != value))
                {
                    // Writing the raw id throws once Activity has been loaded or assigned.
                    if (this._Activity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ActivityId = value;
                    this.SendPropertyChanged("ActivityId");
                }
            }
        }
        [Column(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int LineNumber
        {
            get
            {
                return this._LineNumber;
            }
            set
            {
                if ((this._LineNumber != value))
                {
                    this.SendPropertyChanging();
                    this._LineNumber = value;
                    this.SendPropertyChanged("LineNumber");
                }
            }
        }
        
        /// <summary>
        /// Links ParentPurchaseOrderId to PPurchaseOrder.RecordID, and the setter updates both
        /// sides.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLine_PurchaseOrder", Storage="_PurchaseOrder", ThisKey="ParentPurchaseOrderId", OtherKey="RecordID", IsForeignKey=true)]
        public PPurchaseOrder PurchaseOrder
        {
            get
            {
                return this._PurchaseOrder.Entity;
            }
            set
            {
                PPurchaseOrder previousValue = this._PurchaseOrder.Entity;
                // The body also runs when the reference is untouched, so assigning null to a new
                // line still marks the reference as assigned.
                if (((previousValue != value) 
                            || (this._PurchaseOrder.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this line is taken out of the old
                        // order's PurchaseOrderLine collection.
                        this._PurchaseOrder.Entity = null;
                        previousValue.PurchaseOrderLine.Remove(this);
                    }
                    this._PurchaseOrder.Entity = value;
                    if ((value != null))
                    {
                        // The order's RecordID goes straight into the field, because the
                        // ParentPurchaseOrderId setter would throw now that the reference is
                        // assigned.
                        value.PurchaseOrderLine.Add(this);
                        this._ParentPurchaseOrderId = value.RecordID;
                    }
                    else
                    {
                        // The column can't hold null, so unlinking the order leaves 0 in
                        // ParentPurchaseOrderId.
                        this._ParentPurchaseOrderId = default(int);
                    }
                    this.SendPropertyChanged("PurchaseOrder");
                }
            }
        }
        
        /// <summary>
        /// Unlike PurchaseOrder, this setter only swaps the referenced entity and raises the
        /// events. It writes no ActivityId and touches no collection on PActivity.
        /// </summary>
        [Association(Name="FK_PurchaseOrderLine_Activity", Storage="_Activity", ThisKey="ActivityId", OtherKey="RecordID", IsForeignKey=true)]
        public PActivity Activity
        {
            get
            {
                return this._Activity.Entity;
            }
            set
            {
                if ((this._Activity.Entity != value))
                {
                    this.SendPropertyChanging();
                    this._Activity.Entity = value;
                    this.SendPropertyChanged("Activity");
                }
            }
        }
        
        /// <summary>
        /// The event field is excluded from serialization, so subscribers aren't carried along and
        /// a deserialized line starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Each setter calls this before writing its field. It does nothing when nobody subscribes,
        /// and it is virtual so subclasses can replace it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Creates new event args carrying the property name on each call, unlike the shared args
        /// used for PropertyChanging.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
