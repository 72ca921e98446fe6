/*
 * Base for the desklog stats pages: it provides a refresh command that requests new data through
 * MessagingCenter and receives it by callback. Refresh sets IsLoadingData, which disables the
 * command. RefreshCallback passes the received data to the subclass's InitializeData and then
 * clears IsLoadingData, which also resets IsRefreshing and re-enables the command.
 */
using System;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class DesklogStatsNyBasePageModel : DataAwarePageModel
    {
        #region Properties

        public override bool IsCompanyNameVisible => true;

        public override bool IsLoadingData
        {
            get => base.IsLoadingData;
            // Every change re-evaluates RefreshCommand, so the command stays disabled while
            // loading. Turning loading off also ends the refreshing indicator.
            set
            {
                base.IsLoadingData = value;

                if(!value)
                {
                    IsRefreshing = false;
                }
                RefreshCommand.ChangeCanExecute();
            }
        }

        private bool isRefreshing;
        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                isRefreshing = value;
                RaisePropertyChanged();
            }
        }

        #endregion Properties

        #region Commands

        public ExtendedCommand RefreshCommand { get; }

        #endregion Commands

        public DesklogStatsNyBasePageModel()
        {
            RefreshCommand = new ExtendedCommand(Refresh, RefreshCanExecute);
        }

        public override Task<bool> InitializeData(object initData)
        {
            return Task.FromResult(true);
        }

        #region Commands Methods

        protected virtual void Refresh()
        {
            IsLoadingData = true;
            // The message is sent under the key nameof(DesklogStatsNyMessage), so a subscriber
            // must register with that same string to receive it and invoke Callback.
            MessagingCenter.Send(new DesklogStatsNyMessage()
            {
                Command = DesklogStatsNyMessage.CommandTypes.Refresh,
                Callback = RefreshCallback
            }, nameof(DesklogStatsNyMessage));
        }

        protected virtual bool RefreshCanExecute()
        {
            return !IsLoadingData;
        }

        protected virtual async void RefreshCallback(DesklogStatsNyMessage.Data data)
        {
            await InitializeData(data);
            IsLoadingData = false;
        }
        #endregion Commands Methods

    }
}
