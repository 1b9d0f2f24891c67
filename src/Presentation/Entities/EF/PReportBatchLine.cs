/*
 * Represents one row of the ReportBatchLine table as an Entity Framework entity that raises change
 * notifications and can lazily load its parent batch. Every scalar setter follows the same order:
 * compare with the stored value, raise PropertyChanging, store the value, raise PropertyChanged,
 * then request change detection from the injected service. The ReportBatch setter keeps both sides
 * of the relation in step. It moves this line between the old and new batch's ReportBatchLine
 * collections and copies the batch's id into the BatchId field. Services come from the constructor
 * or SetServices and are dropped by ClearServices, and without them loading and change detection
 * are skipped.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Xml.Serialization;

    [Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("ReportBatchLine")]
    public class PReportBatchLine : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Member Variables
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _BatchId;
        private string _ReportTypeName;
        private PReportBatch _ReportBatch;
        #endregion
        #region Member Variables for Connecting Relations
        /// <summary>
        /// These services are excluded from binary serialization, so a deserialized instance has
        /// none of them until SetServices supplies them again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        #region Static Member Variables
				
		/// <summary>
		/// One shared instance with an empty property name is used for every PropertyChanging
		/// notification, so listeners cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
        #region Construtors
        public PReportBatchLine()
        {
            _ReportBatch = null;
        }

        /// <summary>
        /// Runs the parameterless constructor first. The change-detection service is not set here
        /// and stays null until SetServices fills it.
        /// </summary>
        public PReportBatchLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        #region Public Properties
        
        
        [Mapped]
        [Key]
        
        [Column("RecordID")]
        public int RecordID
        {
            get	{ return _RecordID;	}
            set
            {
                // Assigning the value already held returns without raising events or requesting
                // change detection.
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
        public byte[] ChangeCtr
        {
            get	{ return _ChangeCtr;	}
            set
            {
                // Arrays are compared by reference here, so assigning a different array with
                // identical bytes still counts as a change and raises both events.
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
        
        [Column("BatchId")]
        public int BatchId
        {
            get	{ return _BatchId;	}
            set
            {
                if (_BatchId != value)
                {
                    SendPropertyChanging();
                    _BatchId = value;
                    SendPropertyChanged("BatchId");
                                        ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        
        
        
        
        
        
        
        
        
        [Mapped]
        [StringLength(255)] 
        
        [Column("ReportTypeName")]
        public string ReportTypeName
        {
            get	{ return _ReportTypeName;	}
            set
            {
                if (_ReportTypeName != value)
                {
                    SendPropertyChanging();
                    _ReportTypeName = value;
                    SendPropertyChanged("ReportTypeName");
                                        ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        
        
        [Mapped]
        public PReportBatch ReportBatch
        {
                        get
                        {
                // When no lazy loader is attached, both calls are skipped and the stored field is
                // returned as is. Otherwise the loader is asked for the ReportBatch navigation
                // first, and the load invoker then receives the field's current value.
                _LazyLoader?.Load(this, "ReportBatch");
                                _LoadInvoker?.Invoke(_ReportBatch);
                                return _ReportBatch;
                        }
            set
            {
                                PReportBatch val = _ReportBatch;
                // The comparison is by reference, so assigning the same batch again does nothing.
                if (!ReferenceEquals(val, value))
                {
                    SendPropertyChanging();
                    if (val != null)
                    {
                        // The field is cleared before this line is removed from the old batch's
                        // collection, so a re-entrant call to this setter with null finds no
                        // change and stops.
                        _ReportBatch = null;
                        val.ReportBatchLine.Remove(this);
                    }
                    _ReportBatch = value;
                    if (value != null)
                    {
                        // The field already holds the new batch when this line is added to its
                        // collection, so a re-entrant assignment of the same batch stops at the
                        // reference check.
                        value.ReportBatchLine.Add(this);
                        // The id is written straight to the field, which bypasses the BatchId
                        // setter and its notifications, and takes the batch's RealId at the moment
                        // of assignment.
                        _BatchId = ((IEntityServices)value).RealId;
                    }
					else
					{
						// Detaching from a batch resets the foreign key to 0.
						_BatchId = default(int);
					}
                    SendPropertyChanged("ReportBatch");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }        
        #endregion
        #region IEntityServices explicit Implementation
       
        /// <summary>
        /// Exposes the primary key so that related entities can copy it into their foreign key
        /// fields.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID;}
        }
        #endregion
        #region INotifyEntity Members

                [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
		
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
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
        
        #endregion
        #region IContext, IContextItem explicit Members

        /// <summary>
        /// Each factory is called only when its slot is still null, so services passed to the
        /// constructor are kept, and a second call leaves the first services in place.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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
        /// After this call, getters return stored values without loading and setters no longer
        /// request change detection.
        /// </summary>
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
                _ForceDetectChanges.ForceDetectChanges();
            }
        }


        /// <summary>
        /// Sets the key to 0 without raising events or requesting change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }

        #endregion
    }
}
