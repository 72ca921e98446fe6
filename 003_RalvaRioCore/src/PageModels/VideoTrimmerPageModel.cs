/*
 * Hosts video trimming for a customer video and hands the outcome back to the edit-video page.
 * InitializeData expects InitArgs and pops the page on anything else. Back, completion and failure
 * each pop with ReturnArgs carrying the original VideoModel, the Trim action type and IsRetry.
 * They are told apart by Canceled, by Success with the trimmed file path, or by neither flag.
 */
using System;
using System.Threading.Tasks;

using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
	public class VideoTrimmerPageModel : DataAwarePageModel
	{
		public InitArgs InitDataArgs { get; private set; } = null;

		public override Task<bool> InitializeData(object initData)
		{
			InitDataArgs = initData as InitArgs;

			// Later handlers dereference InitDataArgs, so they rely on this check having passed.
			if (InitDataArgs == null)
			{
				NavigationService.PopPage();
			}

			return Task.FromResult(true);
		}

		public async override void BackButtonClicked()
		{
			await NavigationService.PopPage(new EditVideoPageModel.ReturnArgs()
			{
				VideoModel = InitDataArgs.VideoModel,
				ActionType = EditVideoPageModel.PendingAction.ActionTypes.Trim,
				IsRetry = InitDataArgs.IsRetry,
				Canceled = true
			});
		}

		public async Task TrimCompleted(string filePath)
		{
			await NavigationService.PopPage(new EditVideoPageModel.ReturnArgs()
			{
				VideoModel = InitDataArgs.VideoModel,
				OutputFilePath = filePath,
				ActionType = EditVideoPageModel.PendingAction.ActionTypes.Trim,
				IsRetry = InitDataArgs.IsRetry,
				Success = true
			});
		}

		/// <summary>
		/// Leaves Canceled and Success unset, which separates a failed trim from a cancel and from
		/// a success.
		/// </summary>
		public async Task TrimFailed()
		{
			await NavigationService.PopPage(new EditVideoPageModel.ReturnArgs()
			{
				VideoModel = InitDataArgs.VideoModel,
				ActionType = EditVideoPageModel.PendingAction.ActionTypes.Trim,
				IsRetry = InitDataArgs.IsRetry
			});
		}

		public class InitArgs
		{
			public RalvaRio.Core.Models.CustomerVideoModel VideoModel { get; set; } = null;
			public bool IsRetry { get; set; } = false;
		}
	}
}
