/*
 * Maps a FormTemplateSettings row holding a theme, a template name, default and editable flags and
 * a configuration string; it has no navigation to other entities. Every setter compares with the
 * stored value, raises PropertyChanging, stores the value, raises PropertyChanged, then forwards
 * to the change-detection service if SetServices has supplied one. The lazy loader and load
 * invoker are kept and cleared with the other services, but no property here reads them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable()]
	[Table("FormTemplateSettings")]
	public class PFFormTemplateSettings : IEFFlatPresentationEntity
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private String _Theme;
		private String _TemplateName;
		private bool _IsDefault;
		private bool _IsEditable;
		private String _Configuration;
		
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
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFFormTemplateSettings()
		{
		}

		public PFFormTemplateSettings(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		[Mapped]
		[Key]
		[Column("RecordID")]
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
		/// Timestamp makes ChangeCtr a row version that EF Core uses as a concurrency token and
		/// treats as generated on add and update, so code normally only reads it.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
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

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				// Raised before the field changes, with the property name left empty, so a
				// listener sees only that some value on this entity is about to change.
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}

			// Each slot is tested on its own, so a partly filled instance gets only the services
			// it is missing.
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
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
			{
				// Does nothing when no service is present, as with an instance built by the
				// parameterless constructor before SetServices runs.
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		/// <summary>
		/// Returns the stored key without raising events; navigation setters such as
		/// PFFormPaymentSettings.BankingDetails read RealId of the linked entity to fill their
		/// foreign-key fields.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		[Mapped]
		[StringLength(255)]
		[Column("Theme")]
		public string Theme
		{
			get { return _Theme; }
			set
			{
				// String != compares contents, so assigning an equal string held in a different
				// instance raises no events.
				if (_Theme != value)
				{
					SendPropertyChanging();
					_Theme = value;
					SendPropertyChanged("Theme");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("TemplateName")]
		public string TemplateName
		{
			get { return _TemplateName; }
			set
			{
				if (_TemplateName != value)
				{
					SendPropertyChanging();
					_TemplateName = value;
					SendPropertyChanged("TemplateName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsDefault")]
		public bool IsDefault
		{
			get { return _IsDefault; }
			set
			{
				if (_IsDefault != value)
				{
					SendPropertyChanging();
					_IsDefault = value;
					SendPropertyChanged("IsDefault");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsEditable")]
		public bool IsEditable
		{
			get { return _IsEditable; }
			set
			{
				if (_IsEditable != value)
				{
					SendPropertyChanging();
					_IsEditable = value;
					SendPropertyChanged("IsEditable");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Unlike Theme and TemplateName, this property declares no StringLength, so no
		/// 255-character limit applies to its column mapping.
		/// </summary>
		[Mapped]
		[Column("Configuration")]
		public string Configuration
		{
			get { return _Configuration; }
			set
			{
				if (_Configuration != value)
				{
					SendPropertyChanging();
					_Configuration = value;
					SendPropertyChanged("Configuration");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	} //class FormTemplateSettings
}
