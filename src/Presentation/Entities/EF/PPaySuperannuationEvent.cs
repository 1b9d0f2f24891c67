/*
 * Defines the entity for a superannuation payment event: three mapped card-name strings plus a
 * collection of event lines. The lines collection is a NotifyingHashSet that receives this event
 * and two private callbacks; the callbacks point each line's PaySuperannuationEvent back at this
 * event or clear it. Every setter and every collection replacement asks the entity services to
 * re-run change detection. The lines getter first lets the injected loader and invoker fill the
 * collection.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;


    [Serializable]
    public class PPaySuperannuationEvent : PBaseTransferEvent {

        /// <summary>
        /// Builds the line set first, so the getter never returns null on a freshly constructed
        /// event; _Type gets the same value as the static PPaySuperannuationEvent_TypeId at the
        /// bottom of the class.
        /// </summary>
        public PPaySuperannuationEvent () {
            _PaySuperannuationEventLine = new NotifyingHashSet<PPaySuperannuationEventLine> ( this, attach_PaySuperannuationEventLine, detach_PaySuperannuationEventLine );
            _Type = 18;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor for the set and type, then stores the loader and
        /// invoker that the PaySuperannuationEventLine getter calls; either may be null, and that
        /// step is then skipped.
        /// </summary>
        public PPaySuperannuationEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker):this() {
            _LazyLoader = lazyLoader;	
            _LoadInvoker = loadInvoker;	
        }
        


        private string _CardFirstName;
        private string _CardLastName;
        private string _CardCompanyName;

        private ICollection<PPaySuperannuationEventLine> _PaySuperannuationEventLine;
        
        [Mapped ]
        [StringLength(255)]
        [Column("CardFirstName")]
        public string CardFirstName
        {
            get { return _CardFirstName; }
            set { 
            
            // String inequality compares by value, so assigning an equal string raises no events
            // and no change detection.
            if (_CardFirstName!=value)
            {
                SendPropertyChanging();
                _CardFirstName = value;

                SendPropertyChanged("CardFirstName");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }
    
        [Mapped ]
        [StringLength(255)]
        [Column("CardLastName")]
        public string CardLastName
        {
            get { return _CardLastName; }
            set { 
            
            if (_CardLastName!=value)
            {
                SendPropertyChanging();
                _CardLastName = value;

                SendPropertyChanged("CardLastName");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }
    
        [Mapped ]
        [StringLength(255)]
        [Column("CardCompanyName")]
        public string CardCompanyName
        {
            get { return _CardCompanyName; }
            set { 
            
            if (_CardCompanyName!=value)
            {
                SendPropertyChanging();
                _CardCompanyName = value;

                SendPropertyChanged("CardCompanyName");
                ((IEntityServices)this).ForceDetectChanges();
            }
            
            }
        }


    
        [Mapped ]
        public ICollection<PPaySuperannuationEventLine> PaySuperannuationEventLine 
        { 
            get 
            { 
				// The navigation name passed to Load must stay identical to the property name,
				// because the loader finds the navigation by that string.
				_LazyLoader?.Load(this, "PaySuperannuationEventLine");
				_LoadInvoker?.Invoke<PPaySuperannuationEventLine>(_PaySuperannuationEventLine);

                return _PaySuperannuationEventLine;
            }
            
			set
			{
                // A replacement set is stored as given; only a NotifyingHashSet has this event
                // injected as its owner, and no PropertyChanging is raised here.
                _PaySuperannuationEventLine = value;
				if (value is NotifyingHashSet<PPaySuperannuationEventLine>)
					((NotifyingHashSet<PPaySuperannuationEventLine>)value).InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
        }
        

        /// <summary>
        /// Sets the line's back-reference; because that setter compares references first, a line
        /// that already points here triggers nothing further.
        /// </summary>
        private void attach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            SendPropertyChanging ( ) ;
            entity.PaySuperannuationEvent = this;
        }

        private void detach_PaySuperannuationEventLine(PPaySuperannuationEventLine entity)
        {
            SendPropertyChanging ( ) ;
            entity.PaySuperannuationEvent = null;
        }


        [NonSerialized ]
		public static int PPaySuperannuationEvent_TypeId = 18;
    }

}
