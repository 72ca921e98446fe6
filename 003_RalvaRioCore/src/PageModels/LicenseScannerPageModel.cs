 /*
  * Page model for a license scanning page that is started with a customer and an opportunity and
  * ends by handing a scan result back or onward. InitializeData either copies those values from
  * InitArgs or schedules a pop back to the previous page. GetEnhancedSubscription fills
  * EnhancedSubscription from the permissions endpoint, and logs any failure without telling the
  * user. GotScanResult decides where a finished scan goes: back to the caller, or to an enhanced
  * result popup that replaces this page. Restart only broadcasts a message, and Dispose releases
  * the endpoint, customer and opportunity.
  */
 using System;
 using System.Linq;

 using System.Threading.Tasks;

 using FreshMvvm;

 using Xamarin.Forms;

 using RalvaRio.Util;
 using RalvaRio.Util.Helpers;
 using RalvaRio.Util.Models;
 using RalvaRio.Util.Models.Logging;
 using RalvaRio.Util.PageModels;
 using RalvaRio.Util.ServiceInterfaces;

 using RalvaRio.Core.Models;
 using RalvaRio.Core.PageComponents;
 using RalvaRio.Core.Rules;

 namespace RalvaRio.Core.PageModels
 {
     public class LicenseScannerPageModel : DataAwarePageModel
     {
         #region Internal Classes

         /// <summary>
         /// Carries the customer and opportunity that InitializeData copies onto the page model as
         /// they are; neither is checked for null there.
         /// </summary>
         public class InitArgs
         {
             public ALNOVIACustomer Customer { get; set; } = null;
             public Opportunity Opportunity { get; set; } = null;
         }

         #endregion


         #region Private Members

         private readonly IAppService appService = null;

         /// <summary>
         /// Created in the constructor for the "LicenseScanProductPermissions" resource, read by
         /// GetEnhancedSubscription and disposed and set to null in Dispose.
         /// </summary>
         private IEndpointService<LicenseScanProducts> licenseScanEndpoint = null;

         #endregion


         #region Public Properties

         /// <summary>
         /// Stays null unless GetEnhancedSubscription finds the product with Id 1849 and a "UserID"
         /// credential; the private setter leaves that method as the only writer.
         /// </summary>
         public string EnhancedSubscription { get; private set; } = null;

         public ALNOVIACustomer Customer { get; set; } = null;

         public Opportunity Opportunity { get; set; } = null;

         private ExtendedCommand restartCommand = null;
         public ExtendedCommand RestartCommand
         {
             get => restartCommand;
             set { restartCommand = value; RaisePropertyChanged(() => RestartCommand); }
         }
         #endregion


         #region Ctor

         public LicenseScannerPageModel(IAppService appService) : base()
         {
             PageTitle = "License Scanner";
             this.appService = appService;
             licenseScanEndpoint = ClientService.AppEndpoint<LicenseScanProducts>("LicenseScanProductPermissions");
             RestartCommand = new ExtendedCommand(Restart);
         }

         #endregion


         #region Public Methods

         public override async Task<bool> InitializeData(object initData)
         {
             // The type check runs first, so VerifyInit is not awaited at all when initData is not
             // an InitArgs.
             if (initData is InitArgs initArgs && await appService.VerifyInit(true))
             {
                 Customer = initArgs.Customer;
                 Opportunity = initArgs.Opportunity;
                 return true;
             }

             // If we got here, we were unable to initialize the page, so jump back to the previous page.
             ThreadHelper.InvokeOnMainThread(async () =>
             {
                 // The pop is handed to ThreadHelper with the argument 250 instead of being
                 // awaited here, so InitializeData returns false before the page leaves.
                 await NavigationService.PopPage();
             }, 250);
             return false;
         }

         public override void Dispose(bool disposing)
         {
             // The IsDisposed check keeps a second call from disposing Customer and Opportunity
             // again, and nulling each reference drops it from the page model.
             if (!IsDisposed && disposing)
             {
                 // Dispose of any disposable resources
                 licenseScanEndpoint?.Dispose();  licenseScanEndpoint = null;
                 Customer?.Dispose(); Customer = null;
                 Opportunity?.Dispose(); Opportunity = null;
                 RestartCommand = null;
             }
             // The base class is called on every path, even when disposing is false or the page
             // was already disposed.
             base.Dispose(disposing);
         }

         public async Task GetEnhancedSubscription()
         {
             try
             {
                 // Only bother checking if the user has the enhanced scanning product.
                 if (UserRules.HasProduct("Mob_Enh_LicScan"))
                 {
                     // IsLoadingData is set only when the product check passes, but the finally
                     // block resets it to false either way.
                     IsLoadingData = true;

                     var scanProductsResponse = await licenseScanEndpoint.GetAsync();
                     // A null response, a failed one or a null Result throws into the catch below
                     // and is logged. A missing product or key is not an error and just leaves
                     // EnhancedSubscription unchanged.
                     if (scanProductsResponse?.Success == true && scanProductsResponse.Result != null)
                     {
                         //Check if this is the old enhanced product
                         var scanProduct = scanProductsResponse.Result.ScanProducts?.FirstOrDefault(p => p.Id == 1849);
                         if(scanProduct != null)
                         {
                             //If this is the old enhanced product, look for the new subscription key format, which is UserID now.
                             string subscriptionKey = "UserID";
                             // ContainsKey guards the indexer, which throws on a missing key; when
                             // Credentials is null the comparison is false.
                             if (scanProduct.Credentials?.ContainsKey(subscriptionKey) == true)
                                 EnhancedSubscription = scanProduct.Credentials[subscriptionKey];
                         }
                     }
                     else
                     {
                         throw new Exception("There was an unknown exception while trying to get the enhanced scan product details.");
                     }
                 }
             }
             catch (Exception ex)
             {
                 // Log the exception, but otherwise don't alert the user to the issue.
                 LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the enhanced scan product details")));
             }
             finally
             {
                 IsLoadingData = false;
             }
         }

         #endregion


         #region Command Methods

         private void Restart()
         {
             // Nothing is restarted here; a Restart message is sent under the
             // "LicenseScannerMessage" key for whatever subscribes to it.
             MessagingCenter.Send(new LicenseScannerMessage(LicenseScannerMessage.CommandTypes.Restart), "LicenseScannerMessage");
         }

         #endregion


         #region Messenger Methods

         public async Task GotScanResult(LicenseScanResult licenseScanResult)
         {
             // A null result also takes this branch, because the null-conditional gives null,
             // which is not equal to Enhanced.
             if (licenseScanResult?.ScanMode != LicenseScanResult.ScanModes.Enhanced)
             {
                 // Return the result to the previous page to complete the process.
                 await NavigationService.PopPage(licenseScanResult);
             }
             else
             {
                 // Create the new page.
                 var scanResultPage = new EnhancedScanResultPage();
                 var scanResultModel = new EnhancedScanResultPageModel();
                 scanResultPage.BindingContext = scanResultModel;
                 // The view and its model are wired by hand, with Init called directly, rather
                 // than through the navigation service.
                 scanResultModel.Init(new EnhancedScanResultPageModel.InitArgs { Result = licenseScanResult });

                 // Display it and remove this page from the backstack.
                 await NavigationService.PushPopUpPage(scanResultPage, false);
                 // The scanner page is removed only after the popup is shown, so it no longer sits
                 // in the navigation stack behind the result.
                 await NavigationService.RemovePage(InstanceID);
             }
         }

         /// <summary>
         /// Unlike GotScanResult, this pops with no result, so the previous page receives nothing
         /// back.
         /// </summary>
         public async Task GoBack()
         {
             // Move back without returning any results.
             await NavigationService.PopPage();
         }

         #endregion
     }
 }
