/*
 * Maps one row of the GroupPayrollCategoryMap table, which links a parent payroll category to a
 * member payroll category, both PPayrollCategory rows. Each link is held twice, as an int key
 * column and as an EntityRef. The association setters copy the referenced RecordID into the key
 * and keep the matching collection on each PPayrollCategory in step. A key setter refuses changes
 * once its reference is loaded or assigned. Every setter raises PropertyChanging before a real
 * change and PropertyChanged after it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="GroupPayrollCategoryMap")]
    [global::System.Serializable]
    public class PGroupPayrollCategoryMap : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared instance with an empty property name serves every PropertyChanging call,
        /// so no args object is allocated per change and the args never name the property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;
        
        private global::System.Data.Linq.Binary _ChangeCtr;
        
        private int _ParentGroupPayrollCategoryId;
        
        private int _MemberPayrollCategoryId;
        
        private global::System.Data.Linq.EntityRef<VALNEVIK.Huxley.Presentation.Entities.PPayrollCategory> _PayrollCategory;
        
        private global::System.Data.Linq.EntityRef<VALNEVIK.Huxley.Presentation.Entities.PPayrollCategory> _MemberPayrollCategory;

        /// <summary>
        /// Both references start empty, so the key properties can be set freely until a parent or
        /// member is loaded or assigned.
        /// </summary>
        public PGroupPayrollCategoryMap()
        {
            this._PayrollCategory = default(global::System.Data.Linq.EntityRef<VALNEVIK.Huxley.Presentation.Entities.PPayrollCategory>);
            this._MemberPayrollCategory = default(global::System.Data.Linq.EntityRef<VALNEVIK.Huxley.Presentation.Entities.PPayrollCategory>);
        }
        
        /// <summary>
        /// The database generates this identity value, and AutoSync.OnInsert copies it back after
        /// an insert; before that a new object holds 0.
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
        /// IsVersion makes this rowversion the concurrency token, so updates are checked against it
        /// rather than the other columns, which use UpdateCheck.Never; AutoSync.Always reloads it
        /// after each insert or update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never, IsDbGenerated=true, IsVersion=true)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentGroupPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int ParentGroupPayrollCategoryId
        {
            get
            {
                return this._ParentGroupPayrollCategoryId;
            }
            set
            {
                if ((this._ParentGroupPayrollCategoryId != value))
                {
                    // After PayrollCategory is loaded or assigned, the key may only change through
                    // that property, which writes this field directly without the check.
                    if (this._PayrollCategory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ParentGroupPayrollCategoryId = value;
                    this.SendPropertyChanged("ParentGroupPayrollCategoryId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int MemberPayrollCategoryId
        {
            get
            {
                return this._MemberPayrollCategoryId;
            }
            set
            {
                if ((this._MemberPayrollCategoryId != value))
                {
                    if (this._MemberPayrollCategory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._MemberPayrollCategoryId = value;
                    this.SendPropertyChanged("MemberPayrollCategoryId");
                }
            }
        }
        
        /// <summary>
        /// Parent side of the link: ParentGroupPayrollCategoryId matches the parent's RecordID, and
        /// this row is listed in that category's GroupPayrollCategoryMap.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_GroupPayrollCategoryMap_PayrollCategory", Storage="_PayrollCategory", ThisKey="ParentGroupPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
        public VALNEVIK.Huxley.Presentation.Entities.PPayrollCategory PayrollCategory
        {
            get
            {
                return this._PayrollCategory.Entity;
            }
            set
            {
                VALNEVIK.Huxley.Presentation.Entities.PPayrollCategory previousValue = this._PayrollCategory.Entity;
                // Runs on a real change, or on a first assignment even of null, since an unloaded
                // reference reports null without having a value.
                if (((previousValue != value) 
                            || (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove, so a callback on the old
                        // category that sets this property to null finds no change and returns.
                        this._PayrollCategory.Entity = null;
                        previousValue.GroupPayrollCategoryMap.Remove(this);
                    }
                    this._PayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        value.GroupPayrollCategoryMap.Add(this);
                        // For example, a category with RecordID 12 sets
                        // ParentGroupPayrollCategoryId to 12.
                        this._ParentGroupPayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        // A null parent resets the key to 0, since the column is a non-nullable
                        // int.
                        this._ParentGroupPayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("PayrollCategory");
                }
            }
        }
        
        /// <summary>
        /// Member side, a second association to the same table: MemberPayrollCategoryId joins
        /// RecordID, and the row is listed in the category's
        /// GroupPayrollCategoryMap_PayrollCategory1. So one map row appears in the parent's first
        /// collection and in the member's second.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_GroupPayrollCategoryMap_PayrollCategory1", Storage="_MemberPayrollCategory", ThisKey="MemberPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
        public VALNEVIK.Huxley.Presentation.Entities.PPayrollCategory MemberPayrollCategory
        {
            get
            {
                return this._MemberPayrollCategory.Entity;
            }
            set
            {
                VALNEVIK.Huxley.Presentation.Entities.PPayrollCategory previousValue = this._MemberPayrollCategory.Entity;
                if (((previousValue != value) 
                            || (this._MemberPayrollCategory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._MemberPayrollCategory.Entity = null;
                        previousValue.GroupPayrollCategoryMap_PayrollCategory1.Remove(this);
                    }
                    this._MemberPayrollCategory.Entity = value;
                    if ((value != null))
                    {
                        value.GroupPayrollCategoryMap_PayrollCategory1.Add(this);
                        this._MemberPayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        this._MemberPayrollCategoryId = default(int);
                    }
                    this.SendPropertyChanged("MemberPayrollCategory");
                }
            }
        }

        /// <summary>
        /// NonSerialized keeps subscribers out of the serialized graph of this Serializable entity.
        /// </summary>
        [field: global::System.NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: global::System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called only when a value actually differs and before the field is written; with no
        /// subscribers it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
