/*
 * Shows a book valuation and lets the user add or remove an equipment option. Each change posts
 * the whole book with the option code to the add or remove endpoint and replaces Book with the
 * returned valuation. Both actions do nothing unless the book's Name equals one specific string,
 * and they set that name again on the result so later calls pass the same check. The back button
 * returns the current Book to the previous page.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Models;
using System;
using System.Threading.Tasks;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels
{
    public class EquipmentPageModel : DataAwarePageModel
    {
        #region Interface Implementations
        // IEndpointService
        IEndpointService<BookValuations> addKBBEndpoint;
        IEndpointService<BookValuations> removeKBBEndpoint;
        #endregion

        #region Public Properties
        BookValuations book;
        public BookValuations Book { get { return book; } set { book = value; RaisePropertyChanged(); } }


        #endregion

        #region Constructors
        public EquipmentPageModel() : base()
        {
        }
        #endregion

        #region Inherited Methods
        public override async Task<bool> InitializeData(object initData)
        {
            // Endpoints are created here rather than in the constructor, so AddKBBOption and
            // RemoveKBBOption need InitializeData to have run first.
            addKBBEndpoint = ClientService.AppEndpoint<BookValuations>("KBB/AddOption");
            removeKBBEndpoint = ClientService.AppEndpoint<BookValuations>("KBB/RemoveOption");

            Book = initData as BookValuations;

            return await Task.FromResult(true);
        }
        #endregion

        #region Async Methods
        public async void AddKBBOption(Equipment option)
        {
            // Books with any other name are ignored.
            if (Book.Name != "Kelly Blue Book")
                return;
            IsLoadingData = true;
            Book.SelectedTrim.Selected = true;
            var query = new KBBQuery
            {
                optionID = option.Code
            };

            var response = await addKBBEndpoint.PostOAsync<BookValuations, BookValuations>(Book, query: query);
            // On a null or failed response Book stays as it was, and the loading flag is still
            // cleared.
            if (response != null && !response.RequestFailed)
            {
                Book = response.Result;
                // Set again on the returned book so the next add or remove passes the name check.
                Book.Name = "Kelly Blue Book";

            }

            IsLoadingData = false;
        }

        /// <summary>
        /// Mirrors AddKBBOption, using the remove endpoint.
        /// </summary>
        public async void RemoveKBBOption(Equipment option)
        {

            if (Book.Name != "Kelly Blue Book")
                return;
            IsLoadingData = true;
            Book.SelectedTrim.Selected = true;
            var query = new KBBQuery
            {
                optionID = option.Code
            };

            var response = await removeKBBEndpoint.PostOAsync<BookValuations, BookValuations>(Book, query: query);
            if (response != null && !response.RequestFailed)
            {
                Book = response.Result;
                Book.Name = "Kelly Blue Book";

            }

            IsLoadingData = false;
        }

        public override void BackButtonClicked()
        {
            // Returns the current Book, including any option changes, to the page that opened this
            // one.
            NavigationService.PopPage(Book, true, true);
        }
        #endregion
    }
}
