/*
 * Maps one row of the Licence table onto a mutable object that LINQ to SQL can load, track and
 * write back. Each column is held in a private field and exposed through a property whose Column
 * attribute gives the database type. Every setter follows one path: ignore an unchanged value,
 * check the date range where there is one, call the property's Changing hook, raise
 * PropertyChanging, store the value, raise PropertyChanged with the property name, then call the
 * Changed hook. Subscribers to the two events sit in non-serialized fields that compare-and-swap
 * loops update, and only SendPropertyChanging and SendPropertyChanged invoke them.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities {
	
	
	/// <summary>
	/// dbo.Licence class PFLicence wrapping buffer Huxley.AccountsDataLayer.Licence class entity class for Huxley.AccountsDataLayer.LicenceDomain functional unit.
     /// <br/>Purpose: represent an entity Huxley.AccountsDataLayer.LicenceDomain.Licence that corresponds to the table dbo.Licence.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.Table(Name="Licence")]
	public partial class PFLicence : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// One argument object is passed with each PropertyChanging event, and every instance and
		/// property shares it. Its property name is the empty string, so a listener learns only
		/// that something on the entity is about to change, not which column, and no allocation
		/// happens per change.
		/// </summary>
		[global::System.NonSerialized()]
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		/// <summary>
		/// Backing fields start at the CLR defaults: 0 for the ints, null for the strings, the
		/// Binary and the nullable values, and DateTime.MinValue for NextCheckDate, which lies
		/// below the range its setter accepts.
		/// </summary>
		private int _RecordID;
        private global::System.Data.Linq.Binary _ChangeCtr;
        private string _SerialNumber;
        private int _ProductCode;
        private int _ComplianceRegion;
        private int _VersionMajor;
        private int _VersionMinor;
        private int _DataFileId;
        private global::System.DateTime _NextCheckDate;
        private int _MaxConcurrentUsers;
        /// <summary>
        /// The explicit false initializers match the default bool value, so the three bit columns
        /// read false until they are assigned or loaded.
        /// </summary>
        private bool _IsEducation = false;
        private global::System.Nullable<global::System.Guid> _DataFileGuid;
        private string _Loken;
        private bool _UserActivatedReadOnly = false;
        private string _LastResponseId;
        private string _ConfirmationCode;
        private global::System.Nullable<global::System.DateTime> _LastCheckDate;
        private bool _CheckedInOutReadOnly = false;
   
    
       
		/// <summary>
		/// The constructor does nothing, so every field keeps its initializer or CLR default, and
		/// no setter, hook or event runs during construction.
		/// </summary>
		public PFLicence()
		{
		}
		
		/// <summary>
		/// Identity primary key. IsDbGenerated keeps the value out of INSERT statements, and
		/// AutoSync.OnInsert reads the database-assigned number back into _RecordID after the
		/// insert. Because Storage names the field, LINQ to SQL reads and writes _RecordID directly
		/// when loading or syncing, so those paths bypass this setter, its hooks and its events.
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
                    // Assigning the value already held returns here with no hook call and no
                    // event, so repeated assignments of the same value are silent.
                    if ((this._RecordID != value))
                    {
                    // The Changing hook sees the new value while the field still holds the old
                    // one. PropertyChanging fires before the write so a listener can still read
                    // the old state, and PropertyChanged plus the Changed hook run only after the
                    // field is updated.
                    this.OnRecordIDChanging(value);
                this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    this.OnRecordIDChanged();
                }
             }
		}
		
		/// <summary>
		/// Row-version column. The database sets it on each insert and update, and AutoSync.Always
		/// copies the new value back after both. IsVersion makes LINQ to SQL compare it when
		/// updating or deleting, and with UpdateCheck.Never on every other column, this column
		/// alone decides whether a conflicting change is detected.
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
		/// Nullable NVarChar(256) column. The setter accepts null and does not check the string's
		/// length against the column size.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_SerialNumber", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string SerialNumber
        {
            get
            {
                return this._SerialNumber;
            }
             set
            {
                    // The string != operator compares characters ordinally, so a value that
                    // differs only in letter case still counts as a change and fires the events.
                    if ((this._SerialNumber != value))
                    {
                    this.OnSerialNumberChanging(value);
                this.SendPropertyChanging();
                    this._SerialNumber = value;
                    this.SendPropertyChanged("SerialNumber");
                    this.OnSerialNumberChanged();
                }
             }
        }
		
		/// <summary>
		/// Int NOT NULL column held in a non-nullable int, so an entity whose ProductCode was never
		/// set writes 0. The setter accepts any int without a range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ProductCode", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int ProductCode
        {
            get
            {
                return this._ProductCode;
            }
             set
            {
                    if ((this._ProductCode != value))
                    {
                    this.OnProductCodeChanging(value);
                this.SendPropertyChanging();
                    this._ProductCode = value;
                    this.SendPropertyChanged("ProductCode");
                    this.OnProductCodeChanged();
                }
             }
        }
		
		/// <summary>
		/// ComplianceRegion is stored as a plain int; no mapping to named values and no range check
		/// happens here.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_ComplianceRegion", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int ComplianceRegion
        {
            get
            {
                return this._ComplianceRegion;
            }
             set
            {
                    if ((this._ComplianceRegion != value))
                    {
                    this.OnComplianceRegionChanging(value);
                this.SendPropertyChanging();
                    this._ComplianceRegion = value;
                    this.SendPropertyChanged("ComplianceRegion");
                    this.OnComplianceRegionChanged();
                }
             }
        }
		
		/// <summary>
		/// VersionMajor and VersionMinor are independent columns, and neither setter compares one
		/// with the other, so major 3 with minor -1 is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_VersionMajor", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int VersionMajor
        {
            get
            {
                return this._VersionMajor;
            }
             set
            {
                    if ((this._VersionMajor != value))
                    {
                    this.OnVersionMajorChanging(value);
                this.SendPropertyChanging();
                    this._VersionMajor = value;
                    this.SendPropertyChanged("VersionMajor");
                    this.OnVersionMajorChanged();
                }
             }
        }
		
		[global::System.Data.Linq.Mapping.Column(Storage="_VersionMinor", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int VersionMinor
        {
            get
            {
                return this._VersionMinor;
            }
             set
            {
                    if ((this._VersionMinor != value))
                    {
                    this.OnVersionMinorChanging(value);
                this.SendPropertyChanging();
                    this._VersionMinor = value;
                    this.SendPropertyChanged("VersionMinor");
                    this.OnVersionMinorChanged();
                }
             }
        }
		
		/// <summary>
		/// DataFileId is a plain int column with no Association attribute, so setting it neither
		/// loads nor checks any related row.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_DataFileId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int DataFileId
        {
            get
            {
                return this._DataFileId;
            }
             set
            {
                    if ((this._DataFileId != value))
                    {
                    this.OnDataFileIdChanging(value);
                this.SendPropertyChanging();
                    this._DataFileId = value;
                    this.SendPropertyChanged("DataFileId");
                    this.OnDataFileIdChanged();
                }
             }
        }
		
		/// <summary>
		/// DateTime NOT NULL column. Unlike the other value setters, this one rejects values that
		/// the SQL datetime type cannot hold.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_NextCheckDate", DbType="DateTime NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public global::System.DateTime NextCheckDate
        {
            get
            {
                return this._NextCheckDate;
            }
             set
            {
                    if ((this._NextCheckDate != value))
                    {
                    // SqlDateTime spans 1753-01-01 to 9999-12-31 23:59:59.997, so new
                    // DateTime(1700, 1, 1) fails this test while 2000-01-01 passes. The test runs
                    // only on a changed value, so assigning the value already stored never reaches
                    // it.
                    if (((value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                    {
                        // Throwing before the hook, the events and the write leaves the field and
                        // any listeners untouched. The rejected value travels in the exception's
                        // argument array.
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
                    }
                    // The Changing hook receives only dates already inside the SQL range.
                    this.OnNextCheckDateChanging(value);
                this.SendPropertyChanging();
                    this._NextCheckDate = value;
                    this.SendPropertyChanged("NextCheckDate");
                    this.OnNextCheckDateChanged();
                }
             }
        }
		
		/// <summary>
		/// No bounds are enforced, so 0 or a negative number of users is stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_MaxConcurrentUsers", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int MaxConcurrentUsers
        {
            get
            {
                return this._MaxConcurrentUsers;
            }
             set
            {
                    if ((this._MaxConcurrentUsers != value))
                    {
                    this.OnMaxConcurrentUsersChanging(value);
                this.SendPropertyChanging();
                    this._MaxConcurrentUsers = value;
                    this.SendPropertyChanged("MaxConcurrentUsers");
                    this.OnMaxConcurrentUsersChanged();
                }
             }
        }
		
		[global::System.Data.Linq.Mapping.Column(Storage="_IsEducation", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public bool IsEducation
        {
            get
            {
                return this._IsEducation;
            }
             set
            {
                    if ((this._IsEducation != value))
                    {
                    this.OnIsEducationChanging(value);
                this.SendPropertyChanging();
                    this._IsEducation = value;
                    this.SendPropertyChanged("IsEducation");
                    this.OnIsEducationChanged();
                }
             }
        }
		
		/// <summary>
		/// Nullable UniqueIdentifier column mapped to Guid?, where null stands for a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_DataFileGuid", DbType="UniqueIdentifier", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<global::System.Guid> DataFileGuid
		{
			get
			{
				return this._DataFileGuid;
			}
             set
            {
                    // Comparison of Guid? values: two nulls are equal, null against any Guid
                    // differs, and two Guids compare by value, so changing from null to Guid.Empty
                    // still raises the events.
                    if ((this._DataFileGuid != value))
                    {
                    this.OnDataFileGuidChanging(value);
                this.SendPropertyChanging();
                    this._DataFileGuid = value;
                    this.SendPropertyChanged("DataFileGuid");
                    this.OnDataFileGuidChanged();
                }
             }
		}
		
		/// <summary>
		/// NVarChar(4000) column held as a string; as with the other strings, null is accepted and
		/// length is not checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_Loken", DbType="NVarChar(4000)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Loken
        {
            get
            {
                return this._Loken;
            }
             set
            {
                    if ((this._Loken != value))
                    {
                    this.OnLokenChanging(value);
                this.SendPropertyChanging();
                    this._Loken = value;
                    this.SendPropertyChanged("Loken");
                    this.OnLokenChanged();
                }
             }
        }
		
		/// <summary>
		/// Bit NOT NULL column held as a bool. No setter here reads or changes CheckedInOutReadOnly
		/// when this one changes, so the two flags vary independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_UserActivatedReadOnly", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public bool UserActivatedReadOnly
        {
            get
            {
                return this._UserActivatedReadOnly;
            }
             set
            {
                    if ((this._UserActivatedReadOnly != value))
                    {
                    this.OnUserActivatedReadOnlyChanging(value);
                this.SendPropertyChanging();
                    this._UserActivatedReadOnly = value;
                    this.SendPropertyChanged("UserActivatedReadOnly");
                    this.OnUserActivatedReadOnlyChanged();
                }
             }
        }
		
		/// <summary>
		/// LastResponseId and ConfirmationCode are nullable NVarChar(256) columns stored exactly as
		/// assigned, with no trimming or format check.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_LastResponseId", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string LastResponseId
        {
            get
            {
                return this._LastResponseId;
            }
             set
            {
                    if ((this._LastResponseId != value))
                    {
                    this.OnLastResponseIdChanging(value);
                this.SendPropertyChanging();
                    this._LastResponseId = value;
                    this.SendPropertyChanged("LastResponseId");
                    this.OnLastResponseIdChanged();
                }
             }
        }
		
		[global::System.Data.Linq.Mapping.Column(Storage="_ConfirmationCode", DbType="NVarChar(256)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string ConfirmationCode
        {
            get
            {
                return this._ConfirmationCode;
            }
             set
            {
                    if ((this._ConfirmationCode != value))
                    {
                    this.OnConfirmationCodeChanging(value);
                this.SendPropertyChanging();
                    this._ConfirmationCode = value;
                    this.SendPropertyChanged("ConfirmationCode");
                    this.OnConfirmationCodeChanged();
                }
             }
        }
		
		/// <summary>
		/// Nullable DateTime column. Null is always accepted, and a non-null value must fit the
		/// same SQL datetime range as NextCheckDate.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_LastCheckDate", DbType="DateTime", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Nullable<global::System.DateTime> LastCheckDate
		{
			get
			{
				return this._LastCheckDate;
			}
             set
            {
                    if ((this._LastCheckDate != value))
                    {
                    // A null value skips the range test and clears the column. The HasValue guard
                    // is needed because reading value.Value on null would throw.
                    if (value.HasValue)
                    {
                        if (((value.Value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (value.Value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                        {
                            // Because the nullable has a value at this point, boxing it into the
                            // argument array stores the plain DateTime.
                            throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
                        }
                    }
                    this.OnLastCheckDateChanging(value);
                this.SendPropertyChanging();
                    this._LastCheckDate = value;
                    this.SendPropertyChanged("LastCheckDate");
                    this.OnLastCheckDateChanged();
                }
             }
		}
		
		/// <summary>
		/// Bit NOT NULL column with no validation; like the other bools it changes only through
		/// this setter or a load.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_CheckedInOutReadOnly", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public bool CheckedInOutReadOnly
        {
            get
            {
                return this._CheckedInOutReadOnly;
            }
             set
            {
                    if ((this._CheckedInOutReadOnly != value))
                    {
                    this.OnCheckedInOutReadOnlyChanging(value);
                this.SendPropertyChanging();
                    this._CheckedInOutReadOnly = value;
                    this.SendPropertyChanged("CheckedInOutReadOnly");
                    this.OnCheckedInOutReadOnlyChanged();
                }
             }
        }

#region Attachable Items
        /// <summary>
        /// Handlers live in this explicit private field. [NonSerialized] keeps subscribers out of
        /// serialized data, so a deserialized copy starts with the field null and no listeners.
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
			// Lock-free add: read the current delegate, build a combined one, and publish it only
			// if the field still holds what was read. If another thread changed the field in
			// between, CompareExchange fails and the loop retries with the fresh value, so no
			// concurrent subscription is lost.
			add
			{
				global::System.ComponentModel.PropertyChangingEventHandler previousHandler;
				do
				{
					previousHandler = this.PropertyChangingEvent;
					// Delegates are immutable, so Combine returns a new invocation list. When
					// previousHandler is null it returns value itself.
					global::System.ComponentModel.PropertyChangingEventHandler newHandler = (global::System.ComponentModel.PropertyChangingEventHandler) global::System.Delegate.Combine(previousHandler, value);
					if (object.ReferenceEquals(global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangingEvent, newHandler, previousHandler), previousHandler))
					{
						break;
					}
				} while (true);
			}
			// Removal uses the same retry loop. Delegate.Remove returns the list unchanged when
			// value is not subscribed, and returns null when the last handler goes, after which
			// SendPropertyChanging skips raising.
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
        /// Separate backing field for PropertyChanged. It is also non-serialized and is updated
        /// with the same compare-and-swap scheme as PropertyChangingEvent.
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
			// Same retry loop as PropertyChanging, applied to the PropertyChanged list.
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
        /// Each property has a pair of partial hooks called from its setter: Changing receives the
        /// proposed value before the write, and Changed runs after it. Another part of this partial
        /// class may implement them; where none does, the calls do nothing.
        /// </summary>
        partial void OnRecordIDChanging(int value);

        partial void OnRecordIDChanged();
#endregion

#region Property Validation: ChangeCtr
        partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);

        partial void OnChangeCtrChanged();
#endregion

#region Property Validation: SerialNumber
        partial void OnSerialNumberChanging(string value);

        partial void OnSerialNumberChanged();
#endregion

#region Property Validation: ProductCode
        partial void OnProductCodeChanging(int value);

        partial void OnProductCodeChanged();
#endregion

#region Property Validation: ComplianceRegion
        partial void OnComplianceRegionChanging(int value);

        partial void OnComplianceRegionChanged();
#endregion

#region Property Validation: VersionMajor
        partial void OnVersionMajorChanging(int value);

        partial void OnVersionMajorChanged();
#endregion

#region Property Validation: VersionMinor
        partial void OnVersionMinorChanging(int value);

        partial void OnVersionMinorChanged();
#endregion

#region Property Validation: DataFileId
        partial void OnDataFileIdChanging(int value);

        partial void OnDataFileIdChanged();
#endregion

#region Property Validation: NextCheckDate
        partial void OnNextCheckDateChanging(global::System.DateTime value);

        partial void OnNextCheckDateChanged();
#endregion

#region Property Validation: MaxConcurrentUsers
        partial void OnMaxConcurrentUsersChanging(int value);

        partial void OnMaxConcurrentUsersChanged();
#endregion

#region Property Validation: IsEducation
        partial void OnIsEducationChanging(bool value);

        partial void OnIsEducationChanged();
#endregion

#region Property Validation: DataFileGuid
        partial void OnDataFileGuidChanging(global::System.Nullable<global::System.Guid> value);

        partial void OnDataFileGuidChanged();
#endregion

#region Property Validation: Loken
        partial void OnLokenChanging(string value);

        partial void OnLokenChanged();
#endregion

#region Property Validation: UserActivatedReadOnly
        partial void OnUserActivatedReadOnlyChanging(bool value);

        partial void OnUserActivatedReadOnlyChanged();
#endregion

#region Property Validation: LastResponseId
        partial void OnLastResponseIdChanging(string value);

        partial void OnLastResponseIdChanged();
#endregion

#region Property Validation: ConfirmationCode
        partial void OnConfirmationCodeChanging(string value);

        partial void OnConfirmationCodeChanged();
#endregion

#region Property Validation: LastCheckDate
        /// <summary>
        /// The LastCheckDate Changing hook can receive null, meaning the column is being cleared.
        /// </summary>
        partial void OnLastCheckDateChanging(global::System.Nullable<global::System.DateTime> value);

        partial void OnLastCheckDateChanged();
#endregion

#region Property Validation: CheckedInOutReadOnly
        partial void OnCheckedInOutReadOnlyChanging(bool value);

        partial void OnCheckedInOutReadOnlyChanged();
#endregion

        /// <summary>
        /// Each setter calls this just before its field is written. It is virtual, so a subclass
        /// can change how the notice is sent.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChangingEvent != null))
            {
                // Every call passes the one shared args object, so the notice carries no property
                // name.
                this.PropertyChangingEvent(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Each setter calls this after the write, with the property's name, so bindings can
        /// refresh just that property.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChangedEvent != null))
            {
                // Unlike the changing notice, a fresh args object is built on each call because it
                // carries the name.
                this.PropertyChangedEvent(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
