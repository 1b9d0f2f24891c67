namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using VALNEVIK.Huxley.API;
 
	/// <summary>PLEASE DO NOT MODIFY THIS CLASS AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. CREATE A SEPARATE PARTIAL CLASS FOR EXTENSION BY THE SAME NAME.</summary>
	/// <typeparam>None</typeparam>
	/// <returns>The object: PFAccountingProperties ...</returns>
	[Serializable, Table(Name = "AccountingProperties")]
	public partial class PFAccountingProperties : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <internal>=============================== members ===============================</internal>
		/// <internal>-------------------------------------------------------------------------------</internal>
		/// <internal> Section: property data members which correspond to the actual properties and are private </internal>
		private int _RecordID;
		/// <summary>
		/// This is the rowversion column. Because it is the version member, LINQ to SQL uses it for
		/// optimistic concurrency and every other column is marked UpdateCheck.Never.
		/// AutoSync.Always reloads it after each insert and update, so callers should not set it.
		/// </summary>
		private Binary _ChangeCtr;
		private DateTime _ConvertDate;
		private int _LastFiscalMonth;
		private int _CurrentFiscalYear;
		private int _NumberPeriods;
		private System.Nullable<DateTime> _LastRolloverDate;
		private System.Nullable<int> _PreviousLastFiscalMonth;
		private System.Nullable<int> _PreviousFiscalYear;
		private System.Nullable<DateTime> _RolloverReversalDate;
		private System.Nullable<Guid> _UID;
		private DateTime _LastModified;
 
		/// <internal> Section: events which can be raised</internal>
		/// <summary> A property is changing.</summary>
		[NonSerialized] private PropertyChangingEventHandler PropertyChangingEvent;
		/// <summary> A property has changed.</summary>
		/// <param>PropertyName::String:: The name of the property that has changed.</param>
		[NonSerialized]
		private PropertyChangedEventHandler PropertyChangedEvent;
 
		/// <internal>=============================== constructor, finalizer and cleanup methods ===============================</internal>
		/// <internal>==============================================================================</internal>
 
		/// <returns>None</returns>
		public PFAccountingProperties()
		{
		}
 
		/// <internal>=============================== properties ===============================</internal>
		/// <internal>-------------------------------------------------------------------------------</internal>
		/// <internal> Section: properties which correspond to the actual relations with data members </internal>
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'RecordID'</summary>
		[Column(Storage = "_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			// The database generates this identity key. It is read back after insert, so it stays
			// 0 on a new object until it is submitted.
			get {return _RecordID;}
			set
			{
				if (_RecordID != value)
				{
					// PropertyChanging is raised before the field is written. A LINQ to SQL
					// DataContext tracking this object uses that notice to snapshot the original
					// values, so moving it after the assignment would lose the old value.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'ChangeCtr'</summary>
		[Column(Storage = "_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get {return _ChangeCtr;}
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'ConvertDate'</summary>
		[Column(Storage = "_ConvertDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime ConvertDate
		{
			get {return _ConvertDate;}
			set
			{
				if (_ConvertDate != value)
				{
					// SQL Server's datetime only holds 1753-01-01 through 9999-12-31, so values
					// outside that range are refused here instead of at save time.
					// DateTime.MinValue (year 1) is out of range, but it is also the field's
					// default, so assigning it to a fresh object makes no change and raises
					// nothing.
					if ((value < SqlDateTime.MinValue.Value) || (value > SqlDateTime.MaxValue.Value))
					{
						// The rejected value goes into the exception's arguments so the message
						// can show it. No state has changed at this point.
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[]{value});
					}
					SendPropertyChanging();
					_ConvertDate = value;
					SendPropertyChanged("ConvertDate");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'LastFiscalMonth'</summary>
		[Column(Storage = "_LastFiscalMonth", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LastFiscalMonth
		{
			get {return _LastFiscalMonth;}
			set
			{
				if (_LastFiscalMonth != value)
				{
					SendPropertyChanging();
					_LastFiscalMonth = value;
					SendPropertyChanged("LastFiscalMonth");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'CurrentFiscalYear'</summary>
		[Column(Storage = "_CurrentFiscalYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CurrentFiscalYear
		{
			get {return _CurrentFiscalYear;}
			set
			{
				if (_CurrentFiscalYear != value)
				{
					SendPropertyChanging();
					_CurrentFiscalYear = value;
					SendPropertyChanged("CurrentFiscalYear");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'NumberPeriods'</summary>
		[Column(Storage = "_NumberPeriods", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NumberPeriods
		{
			get {return _NumberPeriods;}
			set
			{
				if (_NumberPeriods != value)
				{
					SendPropertyChanging();
					_NumberPeriods = value;
					SendPropertyChanged("NumberPeriods");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'LastRolloverDate'</summary>
		[Column(Storage = "_LastRolloverDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<DateTime> LastRolloverDate
		{
			get {return _LastRolloverDate;}
			set
			{
				// The lifted != already treats null against a value as unequal. The extra HasValue
				// and GetValueOrDefault tests give the same result, so a change is detected for
				// null to date, date to null, and date to a different date.
				if ((_LastRolloverDate != value) || (_LastRolloverDate.HasValue != value.HasValue) || ((_LastRolloverDate.HasValue && value.HasValue) && _LastRolloverDate.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					if ((value.HasValue == true))
					{
						// Null is always accepted and maps to a NULL column. Only a present date
						// is range-checked, using the same SqlDateTime bounds as ConvertDate.
						if ((value.Value < SqlDateTime.MinValue.Value) || (value.Value > SqlDateTime.MaxValue.Value))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[]{value});
						}
					}
					SendPropertyChanging();
					_LastRolloverDate = value;
					SendPropertyChanged("LastRolloverDate");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'PreviousLastFiscalMonth'</summary>
		[Column(Storage = "_PreviousLastFiscalMonth", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> PreviousLastFiscalMonth
		{
			get {return _PreviousLastFiscalMonth;}
			set
			{
				// The column is a nullable Int with no range rule here, so any int or null is
				// stored as given.
				if ((_PreviousLastFiscalMonth != value) || (_PreviousLastFiscalMonth.HasValue != value.HasValue))
				{
					SendPropertyChanging();
					_PreviousLastFiscalMonth = value;
					SendPropertyChanged("PreviousLastFiscalMonth");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'PreviousFiscalYear'</summary>
		[Column(Storage = "_PreviousFiscalYear", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> PreviousFiscalYear
		{
			get {return _PreviousFiscalYear;}
			set
			{
				if ((_PreviousFiscalYear != value) || (_PreviousFiscalYear.HasValue != value.HasValue))
				{
					SendPropertyChanging();
					_PreviousFiscalYear = value;
					SendPropertyChanged("PreviousFiscalYear");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'RolloverReversalDate'</summary>
		[Column(Storage = "_RolloverReversalDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<DateTime> RolloverReversalDate
		{
			get {return _RolloverReversalDate;}
			set
			{
				if ((_RolloverReversalDate != value) || (_RolloverReversalDate.HasValue != value.HasValue) || ((_RolloverReversalDate.HasValue && value.HasValue) && _RolloverReversalDate.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					if ((value.HasValue == true))
					{
						// Null clears the reversal date without any check. A present date must fit
						// SQL datetime, or the setter throws before any event is raised.
						if ((value.Value < SqlDateTime.MinValue.Value) || (value.Value > SqlDateTime.MaxValue.Value))
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[]{value});
						}
					}
					SendPropertyChanging();
					_RolloverReversalDate = value;
					SendPropertyChanged("RolloverReversalDate");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'UID'</summary>
		[Column(Storage = "_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<Guid> UID
		{
			get {return _UID;}
			set
			{
				// A Guid has no storage range limit, so only the change test applies before the
				// value is stored.
				if ((_UID != value) || (_UID.HasValue != value.HasValue) || ((_UID.HasValue && value.HasValue) && _UID.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
				}
			}
		}
		/// <summary> PLEASE DO NOT MODIFY THIS FUNCTION AS IT WILL BE OVERWRITTEN IN THE NEXT VERSION OF RELEASE. Property 'LastModified'</summary>
		[Column(Storage = "_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime LastModified
		{
			get {return _LastModified;}
			set
			{
				if (_LastModified != value)
				{
					// The same SqlDateTime bounds apply as for ConvertDate. The throw comes before
					// SendPropertyChanging, so a rejected value leaves the object and its
					// listeners untouched.
					if ((value < SqlDateTime.MinValue.Value) || (value > SqlDateTime.MaxValue.Value))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[]{value});
					}
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
				}
			}
		}
 
		/// <internal>-------------------------------------------------------------------------------</internal>
		/// <internal>=============================== members ===============================</internal>
 
		/// <summary> Event Handler to be executed when the property is Changing.</summary>
		/// <returns>PropertyChanging::PropertyChangingEventHandler:: The end point to execute actions for the callers' property changing action. </returns> 
		public event PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				PropertyChangingEventHandler h2;
				PropertyChangingEventHandler h = PropertyChangingEvent;
				do
				{
					h2 = h;
					PropertyChangingEventHandler h3 = (PropertyChangingEventHandler) System.Delegate.Combine(h2, value);
					// Delegates are immutable, so the handler is added by building a new combined
					// delegate and swapping it in only if the field still holds the one that was
					// read. If another thread changed the field in between, the loop reads the
					// newer value and tries again, so no subscription is lost.
					h = System.Threading.Interlocked.CompareExchange(ref PropertyChangingEvent, h3, h2);
				} while ((object)h != (object)h2);
			}
			remove
			{
				PropertyChangingEventHandler h2;
				PropertyChangingEventHandler h = PropertyChangingEvent;
				do
				{
					h2 = h;
					PropertyChangingEventHandler h3 = (PropertyChangingEventHandler) System.Delegate.Remove(h2, value);
					// This is the same compare-and-swap retry as in add. Removing a handler that
					// was never added leaves the list unchanged, and the loop still ends after one
					// pass.
					h = System.Threading.Interlocked.CompareExchange(ref PropertyChangingEvent, h3, h2);
				} while ((object)h != (object)h2);
			}
		}
		/// <summary> Event Handler to be executed when the property is Changed.</summary>
		/// <returns>PropertyChanged::PropertyChangedEventHandler:: The end point to execute actions for the callers' property Changed action. </returns> 
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler h2;
				PropertyChangedEventHandler h = PropertyChangedEvent;
				do
				{
					h2 = h;
					PropertyChangedEventHandler h3 = (PropertyChangedEventHandler) System.Delegate.Combine(h2, value);
					h = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, h3, h2);
				} while ((object)h != (object)h2);
			}
			remove
			{
				PropertyChangedEventHandler h2;
				PropertyChangedEventHandler h = PropertyChangedEvent;
				do
				{
					h2 = h;
					PropertyChangedEventHandler h3 = (PropertyChangedEventHandler) System.Delegate.Remove(h2, value);
					h = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, h3, h2);
				} while ((object)h != (object)h2);
			}
		}
 
		/// <summary>	A property is Changing, take action on this respond properly.</summary>
		/// <returns>None</returns>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChangingEvent != null))
			{
				// One shared args instance with an empty property name is used for every change,
				// so listeners cannot tell from it which property is about to change.
				PropertyChangingEvent((object)this, emptyChangingEventArgs);
			}
		}
 
		/// <summary>	A property is Changed, take action on this respond properly.</summary>
		/// <param>PropertyName::String:: A property changed action is being sent to the observers.</param>
		/// <returns>None</returns>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Nothing is raised when there are no subscribers.
			if ((PropertyChangedEvent != null))
			{
				// A new args object is created for each change so that it carries the specific
				// property name.
				PropertyChangedEvent((object)this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// Static and read-only in practice, so all instances share this single args object.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
