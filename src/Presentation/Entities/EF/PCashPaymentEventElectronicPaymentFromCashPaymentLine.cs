/*
 * Extends the electronic payment line with an optional link back to a cash payment event, held
 * both as OriginalEvent and as the nullable key OriginalEventId. The constructor stamps type 57.
 * Setting OriginalEvent moves this line between events' ElectronicRecord collections and copies
 * the event's RealId into the key, or null when the link is cleared.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using System.Data.SqlTypes;


using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PCashPaymentEventElectronicPaymentFromCashPaymentLine : PCashPaymentEventElectronicPaymentLine
    {
        #region Private Fields

        private int? _OriginalEventId;
        private PCashPaymentEvent _OriginalEvent;

        #endregion  
        /// <summary>
        /// Same value, 57, that the constructor writes into _Type.
        /// </summary>
        [NonSerialized]
        public static int PCashPaymentEventElectronicPaymentFromCashPaymentLine_TypeId = 57;
        #region Default Constructor

        public PCashPaymentEventElectronicPaymentFromCashPaymentLine() : base()
        {
              
            _Type = 57;
            _OriginalEvent = null;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so _Type is already 57 and _OriginalEvent is
        /// null when the services are stored.
        /// </summary>
        public PCashPaymentEventElectronicPaymentFromCashPaymentLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Public Properties


        [Mapped]
        [Column("OriginalEventId")]
        public int? OriginalEventId
        {
            get { return _OriginalEventId; }
            set
            {
                // Nullable comparison, so null to 0 or 0 to null counts as a change and raises
                // events.
                if (_OriginalEventId != value)
                {
                    SendPropertyChanging();
                    _OriginalEventId = value;
                    SendPropertyChanged("OriginalEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PCashPaymentEvent OriginalEvent
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "OriginalEvent");
                }
                _LoadInvoker?.Invoke(_OriginalEvent);
                return _OriginalEvent;
            }
            set
            {
                var relatedEntity = _OriginalEvent;
                if (!ReferenceEquals(relatedEntity, value))
                {
                    SendPropertyChanging();
                    // The field is cleared before Remove, so a detach callback that assigns null
                    // back finds nothing to do.
                    if (relatedEntity != null)
                    {
                        _OriginalEvent = null;
                        relatedEntity.ElectronicRecord.Remove(this);
                    }

                    _OriginalEvent = value;

                    if (value != null)
                    {
                        value.ElectronicRecord.Add(this);
                        // The key follows the event's RealId: an event whose RealId is 7 gives
                        // OriginalEventId 7. Clearing the link gives null here, whereas the Card
                        // setters fall back to 0.
                        _OriginalEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _OriginalEventId = null;
                    }
                    SendPropertyChanged("OriginalEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
               
    }
}
