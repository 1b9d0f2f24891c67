using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;



namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Provides an in-memory, object-orientated view of one or more related rows of data stored in the database.
	/// </summary>
	[Serializable]
	public class PEmployeePayrollDetailsFinancialLine : PEmployeePayrollDetailsLineBase
	{
        #region Fields

        /// <summary>
        /// Testing for specific types
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PEmployeePayrollDetailsFinancialLine_TypeIds = new List<int> {1,2,3,4,7,8,9,10,11,12,13,14,16,17};

        #endregion
        #region Private Fields

        /// <summary>
        /// The job key is nullable, so a financial line may have no job; clearing Job writes null
        /// here rather than 0.
        /// </summary>
        Nullable<int> _JobId;
        PJob _Job;

        #endregion
        #region Constructor

        /// <summary>
        ///	Initializes a new instance of the PEmployeePayrollDetailsFinancialLine class.
        /// </summary>
        public PEmployeePayrollDetailsFinancialLine() : base()
        {
            _Job = null;
			// Derived constructors run after this and replace 16 with their own discriminator, so
			// 16 only remains on instances of this exact class.
			_Type = 16;
        }
		
		/// <summary>
		///	Initializes a new instance of the PEmployeePayrollDetailsFinancialLine class.
		/// </summary>
		/// <param name='lazyLoader'> An instance of ILazyLoader which will be stored by the entity. </param>    
        /// <param name='loadInvoker'> An instance of ILoadInvoker. Provides a method for storing current entity state prior to loading a navigation property.</param>        
        public PEmployeePayrollDetailsFinancialLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        #region Public Properties

        #region JobId

        /// <summary>
        ///	Gets or sets the JobId column value.
        /// </summary>
        [Mapped]
		[Column("JobId")]
        public Nullable<int> JobId
        {
            get { return _JobId; }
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

        #endregion
        #region Job

        /// <summary>
        ///	Gets or sets the JobEntity object related to this entity.
        /// </summary>
		[Mapped]
        public PJob Job
        {
            get
            {
                // The lazy loader runs before the load invoker so the invoker sees whatever value
                // the load filled in.
                _LazyLoader?.Load(this, "Job");
                _LoadInvoker?.Invoke(_Job);
                return _Job;
            }
            set
            {
                var oldValue = _Job;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if(oldValue != null)
                    {
                        // The field is cleared before the old job's collection removal, so
                        // anything reached from that Remove sees this line as detached.
                        _Job = null;
                        // The job's collection is typed by its name for plain lines, yet every
                        // financial line subtype is added to and removed from it.
                        oldValue.EmployeePayrollDetailsLine.Remove(this);
                    }
                    
                    _Job = value;
                    if(value != null)
                    {
                        value.EmployeePayrollDetailsLine.Add(this);
                        // An unsaved job has a RealId of 0, which is stored as a non-null 0 rather
                        // than null.
                        _JobId = ((IEntityServices)value).RealId;
                    } else  {
                        	_JobId = null;
                    }

                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
                
		#endregion
		#endregion
	}
}
