/*
 * LINQ to SQL mapping classes for three kinds of rows: a money-transfer event template with an
 * optional account link, child line templates and actions; a user audit record; and a per-user
 * data row. Each column property compares before assigning, and on a real change raises
 * PropertyChanging, stores the field, then raises PropertyChanged, which is how a DataContext's
 * change tracking and any bound UI learn of edits. Foreign-key properties and their association
 * properties are kept in step: the association setter writes the key, and the key setter refuses a
 * new value once the associated entity is loaded or assigned. Parent collections use EntitySet
 * attach and detach callbacks, so adding or removing a child also sets or clears that child's back
 * reference.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// Template entity that gets RecordID and the change notification methods from
    /// PBaseTransferEventTemplate; it adds an optional account link and two child collections keyed
    /// on RecordID.
    /// </summary>
    [global::System.Serializable]
    public class PTransferMoneyEventTemplate : PBaseTransferEventTemplate
    {
        /// <summary>
        /// Raw foreign-key value, where null means no account is linked; the Account setter keeps
        /// it equal to the linked account's RecordID.
        /// </summary>
        private System.Nullable<int> _AccountId;

        /// <summary>
        /// Holds the associated PAccount; it starts with no loaded or assigned value, which is what
        /// lets AccountId be set directly until Account is touched.
        /// </summary>
        private EntityRef<PAccount> _Account;

        private EntitySet<PTransferMoneyEventLineTemplate> _BusinessEventLineTemplate;

        private EntitySet<PCreateTransferMoneyEventFromTemplateAction> _CreateTransferMoneyEventFromTemplateAction;
        
        public PTransferMoneyEventTemplate()
        {
            this._Account = default(EntityRef<PAccount>);
            // These callbacks run whenever an item is added to or removed from a set, including
            // through Assign, so each child's back reference follows its membership.
            this._BusinessEventLineTemplate = new EntitySet<PTransferMoneyEventLineTemplate>(new System.Action<PTransferMoneyEventLineTemplate>(this.attach_BusinessEventLineTemplate), new System.Action<PTransferMoneyEventLineTemplate>(this.detach_BusinessEventLineTemplate));
            this._CreateTransferMoneyEventFromTemplateAction = new EntitySet<PCreateTransferMoneyEventFromTemplateAction>(new System.Action<PCreateTransferMoneyEventFromTemplateAction>(this.attach_CreateTransferMoneyEventFromTemplateAction), new System.Action<PCreateTransferMoneyEventFromTemplateAction>(this.detach_CreateTransferMoneyEventFromTemplateAction));
        }

        [Column(Storage = "_AccountId", DbType = "Int")]
        public System.Nullable<int> AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                // Equal values are ignored entirely, so no notifications fire and re-setting the
                // current key cannot hit the exception below.
                if ((this._AccountId != value))
                {
                    // Once the Account entity is loaded or assigned, the key may only change
                    // through Account; otherwise the key and the entity could point at different
                    // rows.
                    if (this._Account.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._AccountId = value;
                    this.SendPropertyChanged("AccountId");
                }
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as holding the key: AccountId here matches RecordID on
        /// PAccount.
        /// </summary>
        [Association(Name="FK_BusinessEventTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
        public PAccount Account
        {
            get
            {
                return this._Account.Entity;
            }
            set
            {
                PAccount previousValue = this._Account.Entity;
                // The second condition lets an assignment through while the reference is neither
                // loaded nor assigned, even if it equals the current entity; for example, setting
                // null on a fresh template still marks the reference as assigned and blocks later
                // direct AccountId writes.
                if (((previousValue != value) 
                            || (this._Account.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this template is removed from the old
                        // account's collection, so if that removal calls back into this setter
                        // with null, the check above sees no change and the call ends there.
                        this._Account.Entity = null;
                        previousValue.TransferMoneyEventTemplate.Remove(this);
                    }
                    this._Account.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the new account's collection keeps both sides consistent, and
                        // the key is then copied; for example, an account with RecordID 42 leaves
                        // AccountId at 42.
                        value.TransferMoneyEventTemplate.Add(this);
                        this._AccountId = value.RecordID;
                    }
                    else
                    {
                        // Clearing the entity also resets the key to null, so the row no longer
                        // refers to any account.
                        this._AccountId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Account");
                }
            }
        }
        
        /// <summary>
        /// The set holds the line templates whose BusinessEventTemplateId equals this template's
        /// RecordID.
        /// </summary>
        [Association(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="BusinessEventTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PTransferMoneyEventLineTemplate> BusinessEventLineTemplate
        {
            get
            {
                return this._BusinessEventLineTemplate;
            }
            set
            {
                // Assign replaces the set's contents with the given items; removed and added items
                // pass through the detach and attach callbacks below.
                this._BusinessEventLineTemplate.Assign(value);
            }
        }

        [Association(Name = "FK_Action_BusinessEventTemplate", Storage = "_CreateTransferMoneyEventFromTemplateAction", ThisKey="RecordID", OtherKey="EventTemplateId", DeleteRule="NO ACTION")]
        public EntitySet<PCreateTransferMoneyEventFromTemplateAction> CreateTransferMoneyEventFromTemplateAction
        {
            get
            {
                return this._CreateTransferMoneyEventFromTemplateAction;
            }
            set
            {
                this._CreateTransferMoneyEventFromTemplateAction.Assign(value);
            }
        }

        /// <summary>
        /// Called by the EntitySet when a line template is added; PropertyChanging is raised on
        /// this template before the child's back reference is pointed at it.
        /// </summary>
        private void attach_BusinessEventLineTemplate(PTransferMoneyEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = this;
        }
        
        /// <summary>
        /// Called when a line template leaves the set; nulling its back reference is what unlinks
        /// it from this template.
        /// </summary>
        private void detach_BusinessEventLineTemplate(PTransferMoneyEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.BusinessEventTemplate = null;
        }

        /// <summary>
        /// Same pattern as the line-template callbacks, applied to actions created from this
        /// template.
        /// </summary>
        private void attach_CreateTransferMoneyEventFromTemplateAction (PCreateTransferMoneyEventFromTemplateAction entity)
        {
            this.SendPropertyChanging();
            entity.TransferMoneyEventTemplate = this;
        }
        
        private void detach_CreateTransferMoneyEventFromTemplateAction(PCreateTransferMoneyEventFromTemplateAction entity)
        {
            this.SendPropertyChanging();
            entity.TransferMoneyEventTemplate = null;
        }

    }
    
    /// <summary>
    /// Row of the UserAudit table with an optional link to a PUser; unlike the template class, it
    /// declares its own change notification events and methods.
    /// </summary>
    [global::System.Serializable()]
    [Table(Name="UserAudit")]
    public class PUserAudit : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args instance is passed with every PropertyChanging event, so raising that
        /// event allocates nothing.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        private int _RecordID;

        private System.Data.Linq.Binary _ChangeCtr;

        private System.DateTime _DateOccurred;

        private System.Nullable<int> _UserId;

        private string _UserName;
        
        private int _EventType;

        private System.Guid _SessionId;

        private System.Data.Linq.Binary _RowIntegrity;

        private EntityRef<PUser> _User;

        public PUserAudit()
        {
            this._User = default(EntityRef<PUser>);
        }

        /// <summary>
        /// Identity primary key generated by the database; AutoSync.OnInsert reads the new value
        /// back into this property after an insert.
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
        /// Rowversion column that the database generates and that is refreshed after every insert
        /// and update; as the version column it is what LINQ to SQL compares to detect concurrent
        /// edits, and the other columns are marked UpdateCheck.Never so only this one is checked.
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

        [Column(Storage="_DateOccurred", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.DateTime DateOccurred
        {
            get
            {
                return this._DateOccurred;
            }
            set
            {
                // The range check below only runs on a change, so a new audit whose DateOccurred
                // is still default(DateTime) is not caught here.
                if ((this._DateOccurred != value))
                {
                    // Values outside the SqlDateTime range are rejected before any notification is
                    // raised; default(DateTime) is one such value, since it lies below
                    // SqlDateTime.MinValue.
                    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ParameterDateOutOfRange, "Invalid Date", value);
                    }

                    this.SendPropertyChanging();
                    this._DateOccurred = value;
                    this.SendPropertyChanged("DateOccurred");
                }
            }
        }

        [Column(Storage="_UserId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if ((this._UserId != value))
                {
                    // Same rule as for AccountId: once User is loaded or assigned, the key can
                    // only change through User.
                    if (this._User.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        [Column(Storage="_UserName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

        [Column(Storage="_EventType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int EventType
        {
            get
            {
                return this._EventType;
            }
            set
            {
                if ((this._EventType != value))
                {
                    this.SendPropertyChanging();
                    this._EventType = value;
                    this.SendPropertyChanged("EventType");
                }
            }
        }

        [Column(Storage="_SessionId", DbType="UniqueIdentifier NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public System.Guid SessionId
        {
            get
            {
                return this._SessionId;
            }
            set
            {
                if ((this._SessionId != value))
                {
                    this.SendPropertyChanging();
                    this._SessionId = value;
                    this.SendPropertyChanged("SessionId");
                }
            }
        }

        /// <summary>
        /// Fixed-length 32-byte binary column that must not be null; this class only stores and
        /// reports the value and does no check of its contents.
        /// </summary>
        [Column(Storage="_RowIntegrity", DbType="Binary(32) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary RowIntegrity
        {
            get
            {
                return this._RowIntegrity;
            }
            set
            {
                if ((this._RowIntegrity != value))
                {
                    this.SendPropertyChanging();
                    this._RowIntegrity = value;
                    this.SendPropertyChanged("RowIntegrity");
                }
            }
        }

        [Association(Name="Fk_UserAudit_User", Storage="_User", ThisKey="UserId", OtherKey="RecordID", IsForeignKey=true)]
        public PUser User
        {
            get
            {
                return this._User.Entity;
            }
            set
            {
                PUser previousValue = this._User.Entity;
                // Keeps UserId and the user's UserAudit collection in step, using the same steps
                // as the account link on the transfer template; clearing the user sets UserId back
                // to null.
                if (((previousValue != value) 
                            || (this._User.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._User.Entity = null;
                        previousValue.UserAudit.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        value.UserAudit.Add(this);
                        this._UserId = value.RecordID;
                    }
                    else
                    {
                        this._UserId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("User");
                }
            }
        }
        
        /// <summary>
        /// NonSerialized on the backing fields keeps event subscribers out of the serialized object
        /// graph of this Serializable class.
        /// </summary>
        [field: global::System.NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: global::System.NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so subclasses can change how notifications are raised; it does nothing when no
        /// handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new args object is built for each call because each one carries the name of the
        /// changed property.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Row of the UserData table tied to a PUser through a non-nullable UserId, unlike the nullable
    /// key in PUserAudit.
    /// </summary>
    [global::System.Serializable()]
    [Table(Name="UserData")]
    public class PUserData : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;

        private Binary _ChangeCtr;

        /// <summary>
        /// Non-nullable key: with no user linked it holds 0, not null.
        /// </summary>
        private int _UserId;

        private int _D1;

        private Binary _D2;

        private Binary _D3;

        private EntityRef<PUser> _User;

        public PUserData()
        {
            this._User = default(EntityRef<PUser>);
        }

        [Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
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
        /// Same database-generated rowversion handling as in PUserAudit.
        /// </summary>
        [Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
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

        [Column(Storage = "_UserId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if ((this._UserId != value))
                {
                    // Once User is loaded or assigned, UserId can only change through the User
                    // property.
                    if (this._User.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        /// <summary>
        /// D1, D2 and D3 are stored and reported as given; D1 is a non-null int, while D2 and D3
        /// are non-null variable binary columns of up to 32 bytes.
        /// </summary>
        [Column(Storage = "_D1", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int D1
        {
            get
            {
                return this._D1;
            }
            set
            {
                if ((this._D1 != value))
                {
                    this.SendPropertyChanging();
                    this._D1 = value;
                    this.SendPropertyChanged("D1");
                }
            }
        }

        [Column(Storage = "_D2", DbType = "VarBinary(32) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Binary D2
        {
            get
            {
                return this._D2;
            }
            set
            {
                if ((this._D2 != value))
                {
                    this.SendPropertyChanging();
                    this._D2 = value;
                    this.SendPropertyChanged("D2");
                }
            }
        }

        [Column(Storage = "_D3", DbType = "VarBinary(32) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Binary D3
        {
            get
            {
                return this._D3;
            }
            set
            {
                if ((this._D3 != value))
                {
                    this.SendPropertyChanging();
                    this._D3 = value;
                    this.SendPropertyChanged("D3");
                }
            }
        }

        [Association(Name="FK_UserData_User", Storage="_User", ThisKey="UserId", OtherKey="RecordID", IsForeignKey=true)]
        public PUser User
        {
            get
            {
                return this._User.Entity;
            }
            set
            {
                PUser previousValue = this._User.Entity;
                // Same ordering as the other association setters: clear the old side first, then
                // attach to the new user's UserData collection and copy its RecordID into UserId.
                if (((previousValue != value) 
                            || (this._User.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._User.Entity = null;
                        previousValue.UserData.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        value.UserData.Add(this);
                        this._UserId = value.RecordID;
                    }
                    else
                    {
                        // Because UserId cannot be null, clearing the user resets it to
                        // default(int), which is 0.
                        this._UserId = default(int);
                    }
                    this.SendPropertyChanged("User");
                }
            }
        }

        /// <summary>
        /// As in PUserAudit, the backing fields are kept out of serialization so that handlers are
        /// not carried along with the entity.
        /// </summary>
        [field: global::System.NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: global::System.NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after the field is stored, so handlers read the new value.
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
