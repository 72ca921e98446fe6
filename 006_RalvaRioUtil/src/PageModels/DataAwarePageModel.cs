using System;
using System.Threading.Tasks;
using RalvaRio.Util.Models.Logging;
using Xamarin.Forms;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.PageModels
{
    /// <summary>
    /// A page model that loads its data when it is shown (InitializeData, with the data it was
    /// resolved with) and takes the data a page above it hands back (ReturnData). IsLoadingData
    /// is on while either runs; a failure is logged with the page init or reverse-init message.
    /// </summary>
    public abstract class DataAwarePageModel : BasePageModel
    {
        protected DataAwarePageModel(string pageTitle = null, bool isLoadingData = false) : base(pageTitle, isLoadingData)
        {
        }

        public virtual Task<bool> InitializeData(object initData) => Task.FromResult(true);

        public virtual Task<bool> ReturnData(object returnedData) => Task.FromResult(true);

        /// <summary>Told when an object this page shows was updated in the cache.</summary>
        protected virtual void CachedObjectUpdated(object cachedObject)
        {
        }

        /// <summary>
        /// DataService's "CacheUpdate" (the server's copy of a cached list or object) reaches
        /// CachedObjectUpdated from Init until the page model is disposed: also while a page above
        /// covers it, since the copy of a reload started on the way back may arrive before the
        /// page appears again.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            MessagingCenter.Unsubscribe<object>(this, "CacheUpdate");
            base.Dispose(disposing);
        }

        public override async void Init(object initData)
        {
            base.Init(initData);
            MessagingCenter.Subscribe<object>(this, "CacheUpdate", CachedObjectUpdated);
            try
            {
                IsLoadingData = true;
                await InitializeData(initData);
                IsInitialized = true;
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(Init)), Logging.ExceptionMessages.PageInitException));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        public override async void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            try
            {
                IsLoadingData = true;
                await ReturnData(returnedData);
            }
            catch (Exception e)
            {
                LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType(), nameof(ReverseInit)), Logging.ExceptionMessages.PageReverseInitException));
            }
            finally
            {
                IsLoadingData = false;
            }
        }
    }
}
