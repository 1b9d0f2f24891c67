using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity <see cref="PFReportBatchLine"/> class, representing the database table <see cref="ReportBatchLine"/>, used by EF model <see cref="PresentationFlatEntitiesEFModel"/>.
	/// </summary>
	[Serializable]
	[Table(@"ReportBatchLine")]
	public class PFReportBatchLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		int _RecordID;
		byte[] _ChangeCtr;
		string _ReportTypeName;
		int _BatchId;
		PFReportBatch _ReportBatch;

		// Lazy Loader Service
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		// Eager Loader Service
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		// Force Detect Changes Service
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Parameterless constructor is required for POCO and DbContext.
		/// </summary>
		public PFReportBatchLine()
		{
			// A new line starts unlinked, with BatchId 0.
			_ReportBatch = null;
		}

		/// <summary>
		/// Constructor supporting lazy loading and eager loading.
		/// </summary>
		public PFReportBatchLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Implements property <see cref="RecordID"/> column <b>RecordID</b> of type <b>Int32</b>.
		/// </summary>
		[Mapped]
		[Key]
		[Column(@"RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(@"RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="ChangeCtr"/> column <b>ChangeCtr</b> of type <b>Byte[]</b>.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column(@"ChangeCtr")]
		public byte[] ChangeCtr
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
					SendPropertyChanged(@"ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="ReportTypeName"/> column <b>ReportTypeName</b> of type <b>String</b>.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column(@"ReportTypeName")]
		public string ReportTypeName
		{
			get
			{
				return _ReportTypeName;
			}
			set
			{
				if (_ReportTypeName != value)
				{
					SendPropertyChanging();
					_ReportTypeName = value;
					SendPropertyChanged(@"ReportTypeName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="BatchId"/> column <b>BatchId</b> of type <b>Int32</b>.
		/// </summary>
		[Mapped]
		[Column(@"BatchId")]
		public int BatchId
		{
			get
			{
				return _BatchId;
			}
			set
			{
				// Setting BatchId alone does not change or reload the ReportBatch navigation.
				if (_BatchId != value)
				{
					SendPropertyChanging();
					_BatchId = value;
					SendPropertyChanged(@"BatchId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Property <see cref="ReportBatch"/> represented by EF navigation <b>Reportbatch_Reportbatchline</b> which is a (1:m) relation towards <see cref="PFReportBatch"/> model class.<br/>
		/// Opposite navigation <see cref="PFReportBatch.ReportBatchLine"/> exists.<br/>
		/// Loading pattern: <b>Lazy</b>.
		/// </summary>
		[Mapped]
		public PFReportBatch ReportBatch
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, @"ReportBatch");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_ReportBatch);
				return _ReportBatch;
			}
			set
			{
				// Linking order matters. The old parent is detached first, then the new one is
				// attached, and only then is BatchId copied.
				PFReportBatch oldValue = _ReportBatch;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// The field is cleared before Remove, so the detach callback's
						// "ReportBatch = null" finds the value already null and does not re-enter.
						_ReportBatch = null;
						oldValue.ReportBatchLine.Remove(this);
					}
					// The field is stored before Add, so the attach callback's "ReportBatch =
					// this" sees no change and stops.
					_ReportBatch = value;
					if (value != null)
					{
						value.ReportBatchLine.Add(this);
						// BatchId is copied once, when the link is made. A parent not yet saved
						// has RecordID 0, so BatchId is 0 until it is reassigned.
						_BatchId = ((IEntityServices)value).RealId;
					}
					else
					{
						// BatchId is a non-nullable int, so an unlinked line carries 0, not null.
						_BatchId = 0;
					}
					SendPropertyChanged(@"ReportBatch");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#region IEntityServices Implementation

		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#region PropertyChanging aspect

		[NonSerialized]
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		/// <summary>
		/// Event implementing <see cref="INotifyPropertyChanging"/>.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Event handler for implementing <see cref="INotifyPropertyChanging"/>.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		#endregion PropertyChanging aspect
		#region PropertyChanged incl. ForceDetectChanges aspect

		/// <summary>
		/// Event implementing <see cref="INotifyPropertyChanged"/>.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Event handler for implementing <see cref="INotifyPropertyChanged"/>.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion PropertyChanging incl. ForceDetectChanges aspect

		#region SetServices aspect
		
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Lazy Loader
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();

			// Eager Loader
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();

			// Force Detect Changes
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so no change events fire.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		#endregion SetServices aspect

		#endregion IEntityServices Implementation

	}
}
