/*
 * Holds one row of the OscBankAccount table as an Entity Framework Core entity, with four text
 * fields and a collection of related PFOscBankStatement rows. Each scalar setter compares the
 * values, raises PropertyChanging, stores the value, raises PropertyChanged and then asks the
 * change-detection service, if one is set, to force detection. The statement collection is a
 * NotifyingHashSet built with attach and detach handlers, which set each statement's
 * OscBankAccount to this account or to null. Services come from the constructor or SetServices,
 * stay until ClearServices, and drive lazy loading of the collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	///<summary>
	/// There are no comments for PFOscBankAccount in the schema.
	///</summary>
	[Serializable]
	[Table("OscBankAccount")]
	[SuppressMessage("ReSharper", "TooManyChainedReferences")]
	[SuppressMessage("ReSharper", "TooManyDeclarations")]
	[SuppressMessage("ReSharper", "LocalVariableHidesMember")]
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	public class PFOscBankAccount : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// The setters do not check string length; the 255 limit exists only as a mapping
		/// attribute.
		/// </summary>
		private int _RecordID;
		private Byte[] _ChangeCtr;
		private string _Bsb;
		private string _AccountNumber;
		private string _AccountName;
		private string _BankCode;
		/// <summary>
		/// Set in the parameterless constructor, so it is not null after construction, though the
		/// collection setter can replace it with any value.
		/// </summary>
		private ICollection<PFOscBankStatement> _OscBankStatement;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#region Constructor

		/// <summary>
		/// There are no comments for PFOscBankAccount constructor in the schema.
		/// </summary>
		public PFOscBankAccount()
		{
			// The set receives this entity and the two handlers below; the service-taking
			// constructor chains here, so the collection exists before services are stored.
			_OscBankStatement = new NotifyingHashSet<PFOscBankStatement>(this, attach_OscBankStatement, detach_OscBankStatement);
		}

		/// <summary>
		/// There are no comments for PFOscBankAccount constructor in the schema.
		/// </summary>
		public PFOscBankAccount(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Services given here are kept by later SetServices calls; _ForceDetectChanges stays
			// null until SetServices supplies it.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Properties

		/// <summary>
		/// There are no comments for RecordID in the schema.
		/// </summary>
		[Mapped, Key, Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for ChangeCtr in the schema.
		/// </summary>
		[Mapped, Timestamp, Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Byte arrays compare by reference, so a new array with identical bytes still
				// raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Bsb in the schema.
		/// </summary>
		[Mapped, StringLength(255), Column("Bsb")]
		public string Bsb
		{
			get { return _Bsb; }
			set
			{
				if (_Bsb != value)
				{
					SendPropertyChanging();
					_Bsb = value;
					SendPropertyChanged("Bsb");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for AccountNumber in the schema.
		/// </summary>
		[Mapped, StringLength(255), Column("AccountNumber")]
		public string AccountNumber
		{
			get { return _AccountNumber; }
			set
			{
				if (_AccountNumber != value)
				{
					SendPropertyChanging();
					_AccountNumber = value;
					SendPropertyChanged("AccountNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for AccountName in the schema.
		/// </summary>
		[Mapped, StringLength(255), Column("AccountName")]
		public string AccountName
		{
			get { return _AccountName; }
			set
			{
				if (_AccountName != value)
				{
					SendPropertyChanging();
					_AccountName = value;
					SendPropertyChanged("AccountName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for BankCode in the schema.
		/// </summary>
		[Mapped, StringLength(255), Column("BankCode")]
		public string BankCode
		{
			get { return _BankCode; }
			set
			{
				if (_BankCode != value)
				{
					SendPropertyChanging();
					_BankCode = value;
					SendPropertyChanged("BankCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for OscBankStatement in the schema.
		/// </summary>
		[Mapped]
		public ICollection<PFOscBankStatement> OscBankStatement
		{
			get
			{
				// When a loader is present, it is asked on every read to load the collection by
				// name.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "OscBankStatement");
				}

				// The invoker, if any, receives the collection after loading.
				_LoadInvoker?.Invoke<PFOscBankStatement>(_OscBankStatement);

				return _OscBankStatement;
			}
			set
			{
				// The new collection is stored as given and no property events are raised; this
				// entity's services are passed on only when the value is a NotifyingHashSet, and
				// any other collection is kept without that call.
				_OscBankStatement = value;
				(value as NotifyingHashSet<PFOscBankStatement>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Related statements can read this account's key through this; after ResetEntityId it
		/// returns 0.
		/// </summary>
		int IEntityServices.RealId => _RecordID;
		#endregion

		#region Events

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared argument with an empty property name is used, so listeners are not told which
		/// property changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion;

		#region Collection Handlers

		/// <summary>
		/// Announces a pending change on this account, then points the statement at this account
		/// through its own OscBankAccount setter.
		/// </summary>
		private void attach_OscBankStatement(PFOscBankStatement entity)
		{
			SendPropertyChanging();
			entity.OscBankAccount = this;
		}

		/// <summary>
		/// Announces a pending change, then clears the statement's OscBankAccount through its
		/// setter.
		/// </summary>
		private void detach_OscBankStatement(PFOscBankStatement entity)
		{
			SendPropertyChanging();
			entity.OscBankAccount = null;
		}
		#endregion

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each factory runs only when its service is missing, so services from the constructor
			// are kept.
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

		void IEntityServices.ClearServices()
		{
			// Afterwards the collection getter skips loading, and ForceDetectChanges does nothing
			// until SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the key directly, with no events or change detection, so RecordID and RealId
			// then read 0.
			_RecordID = default;
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
