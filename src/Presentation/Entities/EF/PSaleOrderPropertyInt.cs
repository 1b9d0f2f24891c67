/*
 * Integer variant of PSaleOrderProperty that adds a ValueInt column with change-notifying setter
 * and uses discriminator 1.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderPropertyInt : PSaleOrderProperty
    {
		private Int32  _ValueInt;
		[Column("ValueInt")]
		[Mapped]
		public Int32  ValueInt
		{
			get {  return _ValueInt; }
			set 
			{
				  if (_ValueInt != value)
				  {
				    SendPropertyChanging();
				    _ValueInt = value;
				    SendPropertyChanged("ValueInt");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}

        #region Constructor

		public PSaleOrderPropertyInt()
		{
	
            // new PSaleOrderPropertyInt() first runs the base constructor, which sets 6, and then
            // this line sets 1, written to the field since the Type setter rejects changes.
            _Type = 1;
		}


		public PSaleOrderPropertyInt(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderPropertyInt_TypeId = 1;
    }
}
