/*
 * Hosts audio recording for a customer video and reports the result back to the edit-video page.
 * InitializeData expects InitArgs. Every exit pops this page with ReturnArgs that carry the same
 * VideoModel, the Audio action type and the IsRetry flag. The exits differ only in whether
 * Canceled is set, Success is set along with the output file path, or neither is set.
 */
using System;
using System.Threading.Tasks;

using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
	public class VideoAudioPageModel : DataAwarePageModel
	{
		public InitArgs InitDataArgs { get; private set; } = null;

		public override Task<bool> InitializeData(object initData)
		{
			InitDataArgs = initData as InitArgs;

			// Any other init data type gives null here and the page pops itself. The later
			// handlers read InitDataArgs without a null check.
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
				ActionType = EditVideoPageModel.PendingAction.ActionTypes.Audio,
				IsRetry = InitDataArgs.IsRetry,
				Canceled = true
			});
		}

		public async Task AudioRecorded(string filePath)
		{
			await NavigationService.PopPage(new EditVideoPageModel.ReturnArgs()
			{
				VideoModel = InitDataArgs.VideoModel,
				OutputFilePath = filePath,
				ActionType = EditVideoPageModel.PendingAction.ActionTypes.Audio,
				IsRetry = InitDataArgs.IsRetry,
				Success = true
			});
		}

		/// <summary>
		/// Neither Canceled nor Success is set here, so a failure stays distinct from the
		/// back-button cancel and from a recorded result.
		/// </summary>
		public async Task AudioFailed()
		{
			await NavigationService.PopPage(new EditVideoPageModel.ReturnArgs()
			{
				VideoModel = InitDataArgs.VideoModel,
				ActionType = EditVideoPageModel.PendingAction.ActionTypes.Audio,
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
