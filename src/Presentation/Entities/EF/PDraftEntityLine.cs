/*
 * An Entity Framework Core entity for the DraftEntityLine table. It holds one line's account, job
 * and tax-code references, two amounts, a description, credit and reimbursement flags, a line
 * number and a discriminator Type that the constructor sets to 1. Every mapped setter runs the
 * same sequence: compare with the stored value, raise PropertyChanging, store the value, raise
 * PropertyChanged with the property name, then ask the injected IForceDetectChanges service to run
 * change detection. Navigation getters load the reference through the lazy loader and pass the
 * field to the load invoker before returning it. Navigation setters also rewrite the matching
 * foreign-key field from the target's RealId. Services come from the constructor or from
 * SetServices, and ClearServices drops them; while a service is null, the step that uses it is
 * skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  #pragma warning disable CS1591 

	/// <summary>
	/// Both event fields and the three service fields are NonSerialized, so after deserialization
	/// they are null until SetServices supplies new services.
	/// </summary>
	[Serializable]
	[Table("DraftEntityLine")]
	public class PDraftEntityLine : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region members

		protected int _RecordID;
		/// <summary>
		/// This is a [Timestamp] concurrency column. The setter compares arrays by reference, so
		/// assigning a new array with identical bytes still counts as a change.
		/// </summary>
		private byte[] _ChangeCtr;
		private int? _AccountId;
		private int? _JobId;
		private int? _TaxCodeId;
		private decimal? _Amount;
		private decimal? _AmountForeign;
		private string _Description;
		private bool _IsCredit;
		private bool _IsReimbursed;
		private int _LineNumber;
		/// <summary>
		/// This field is protected so a derived constructor can write the discriminator; the public
		/// Type setter refuses any different value.
		/// </summary>
		protected int _Type ;

		private PAccount _Account;
		private PJob _Job;
		private PTaxCode _TaxCode;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region constructors
		/// <summary>
		/// Both services start null, so navigation getters return the raw fields until SetServices
		/// provides a loader and an invoker.
		/// </summary>
		public PDraftEntityLine()  : this(null,null)
		{
		}

		public PDraftEntityLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
			_Account = null;
			_Job = null;
			_TaxCode = null;
			// The default discriminator is 1, which is also the first entry of
			// PDraftEntityLine_TypeIds.
			_Type = 1;
		}
		#endregion

		#region properties

		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Assigning an equal value does nothing: no events are raised and no change
				// detection runs.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte [] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AccountId")]
		public int? AccountId
		{
			get
			{
				return _AccountId;
			}
			set
			{
				if (_AccountId != value)
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("JobId")]
		public int? JobId
		{
			get
			{
				return _JobId;
			}
			set
			{
				if (_JobId != value)
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("TaxCodeId")]
		public int? TaxCodeId
		{
			get
			{
				return _TaxCodeId;
			}
			set
			{
				if (_TaxCodeId != value)
				{
					SendPropertyChanging();
					_TaxCodeId = value;
					SendPropertyChanged("TaxCodeId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Amount")]
		public decimal? Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				// check the value of the property
				if (_Amount != value)
				{
					// A null amount skips the check. For a non-null amount, only the conversion's
					// success matters and its result is discarded. The stored value is the
					// original decimal.
					if (value != null)
					{
						// test if the value has an appropriate precision and scale
						try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6); }
            catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.Specialized_DataException, e); }
					}

					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AmountForeign")]
		public decimal? AmountForeign
		{
			get
			{
				return _AmountForeign;
			}
			set
			{
				// check the value of the property
				if (_AmountForeign != value)
				{
					// This uses the same precision 19, scale 6 check as Amount, with the same
					// exception wrapping.
					if (value != null)
					{
						// test if the value has an appropriate precision and scale
						try { SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6); }
            catch (Exception e) { throw new HuxleyDataException(ExceptionCodes.Specialized_DataException, e); }
					}

					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// StringLength(1000) is only an annotation; this setter accepts strings of any length.
		/// </summary>
		[Mapped]
		[StringLength(1000)]
		[Column("Description")]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if (_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsCredit")]
		public bool IsCredit
		{
			get
			{
				return _IsCredit;
			}
			set
			{
				if (_IsCredit != value)
				{
					SendPropertyChanging();
					_IsCredit = value;
					SendPropertyChanged("IsCredit");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsReimbursed")]
		public bool IsReimbursed
		{
			get
			{
				return _IsReimbursed;
			}
			set
			{
				if (_IsReimbursed != value)
				{
					SendPropertyChanging();
					_IsReimbursed = value;
					SendPropertyChanged("IsReimbursed");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("LineNumber")]
		public int LineNumber
		{
			get
			{
				return _LineNumber;
			}
			set
			{
				if (_LineNumber != value)
				{
					SendPropertyChanging();
					_LineNumber = value;
					SendPropertyChanged("LineNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Type")]
		public int Type
		{
			get
			{
				return _Type;
			}
			// Assigning the current value is a silent no-op. Assigning any other value throws, so
			// the discriminator cannot change through this property.
			set
			{
				if (_Type != value)
				{
					throw new HuxleyDataException(ExceptionCodes.DataException_DiscriminatorValueModification, "Invalid Discriminator Value", value);
				}
			}
		}

		[Mapped]
		public PAccount Account
		{
			get
			{
				// The lazy loader is asked for "Account" on every read. The invoker then receives
				// the field as it stands after loading, which may still be null.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Account");
				}

				if(_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Account);
				}

				return _Account;
			}
			set
			{
				// Change events are raised under the name "Account" only. AccountId is updated
				// through its field, so no separate AccountId event fires.
				if (_Account != value)
				{
					SendPropertyChanging();
					_Account = value;
					SendPropertyChanged("Account");
					if (value != null)
					{
						// The foreign key is copied from the target's RealId. Clearing the
						// reference sets AccountId back to null.
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = null;
					}

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PJob Job
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Job");
				}

				if(_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Job);
				}

				return _Job;
			}
			set
			{
				// This works like Account: it copies the job's RealId into JobId, or null when the
				// job is cleared.
				if (_Job != value)
				{
					SendPropertyChanging();
					_Job = value;
					SendPropertyChanged("Job");
					if (value != null)
					{
						_JobId = ((IEntityServices)value).RealId;
					}
					else
					{
						_JobId = null;
					}

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PTaxCode TaxCode
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "TaxCode");
				}

				if(_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_TaxCode);
				}

				return _TaxCode;
			}
			set
			{
				// This works like Account: it copies the tax code's RealId into TaxCodeId, or null
				// when the tax code is cleared.
				if (_TaxCode != value)
				{
					SendPropertyChanging();
					_TaxCode = value;
					SendPropertyChanged("TaxCode");
					if (value != null)
					{
						_TaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TaxCodeId = null;
					}

					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		
		/// <summary>
		/// This lists the Type values associated with this entity, including the 1 that the
		/// constructor sets.
		/// </summary>
		[NonSerialized]
		public static System.Collections.Generic.IEnumerable<int> PDraftEntityLine_TypeIds = new System.Collections.Generic.List<int> { 1, 9, 17, 19, 20, 21, 22, 85}; 

		#region privates

		/// <summary>
		/// One shared instance with an empty property name is used for every PropertyChanging
		/// event. Listeners therefore cannot tell which property is about to change;
		/// PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// This returns the stored key. Other entities' navigation setters read RealId to fill
		/// their foreign-key fields.
		/// </summary>
		int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId 
		{
			get
			{
				return _RecordID;
			}
		}
		

		#endregion

		#region IEntityServices

		/// <summary>
		/// Each factory is called only when its field is still null, so services passed to the
		/// constructor or set earlier are kept. Calling this twice does not replace anything.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{	
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			} 

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}

			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}
		
		/// <summary>
		/// After this call, navigation getters skip loading and setters skip forced change
		/// detection until SetServices runs again.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Every mapped setter calls this after PropertyChanged. Without a service it does nothing.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			if(_ForceDetectChanges != null)
			{ 
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// This writes the field directly, bypassing the RecordID setter, so no events are raised
		/// and no change detection runs.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		
		
		#endregion
		#pragma warning restore CS1591
	}
	#pragma warning disable CS9113
}
