/*
 * Tests small model helpers. BaseQuery turns its set properties into a URL query string. The
 * dictionary helpers skip empty analytics values and overwrite existing keys. PendingFileAction
 * spots duplicate file actions. PushNotification maps event ids to types. MappingUtils converts
 * distances and speeds. A private file model gives PendingFileAction something to carry.
 */
using System.Collections.Generic;
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Queries;
using Xunit;

namespace RalvaRio.Tests.Util
{
    public class UtilModelsTests
    {
        /// <summary>
        /// Query subclass whose extra properties should appear in the URL next to the base ones.
        /// </summary>
        private class EmployeesQuery : BaseQuery
        {
            public bool IncludePhotos { get; set; }
            public string Search { get; set; }
        }

        [Fact]
        public void BaseQuery_PutsEverySetPropertyInTheUrl()
        {
            // Search holds an ampersand, so it must be escaped in the URL or it would split into
            // two parameters.
            var query = new EmployeesQuery { Endpoint = "Employees", companyId = 4, take = 10, IncludePhotos = true, Search = "a&b" };
            var url = query.BuildUrl();

            Assert.StartsWith("Employees?", url);
            Assert.Contains("companyId=4", url);
            Assert.Contains("take=10", url);
            // Booleans are expected in lower case.
            Assert.Contains("IncludePhotos=true", url);
            Assert.Contains("Search=a%26b", url);
            // skip was never set, so it is left out of the URL completely.
            Assert.DoesNotContain("skip", url);
            // With no endpoint and nothing set, BuildUrl gives an empty string, not a lone "?".
            Assert.Equal("", new StateQuery().BuildUrl());
        }

        [Fact]
        public void AnalyticsProps_LeaveOutEmptyValuesAndReplaceKeys()
        {
            var props = new Dictionary<string, string>();
            // A null value is not added.
            props.AddProp("Query", null);
            props.AddProp("Controller", "Customers");
            // AddRange overwrites the existing Controller key and drops the empty value, so only
            // Controller=Quotes is left.
            props.AddRange(new Dictionary<string, string> { ["Controller"] = "Quotes", ["Empty"] = "" });

            Assert.Equal(new Dictionary<string, string> { ["Controller"] = "Quotes" }, props);
        }

        [Fact]
        public void PendingFileAction_DuplicatesMoveTheSameRemoteFileTheSameWay()
        {
            // Builds an action with an empty response and null for the last argument, so only the
            // type and remote path differ between cases.
            PendingFileAction Action(PendingFileAction.ActionTypes type, string remotePath)
                => new PendingFileAction(type, new FileModel { RemotePath = remotePath }, new FileResponse<IFileModel>(), null);

            var upload = Action(PendingFileAction.ActionTypes.Upload, "videos/1.mp4");
            // Remote paths match regardless of case, but both the action type and the path must
            // agree.
            Assert.True(upload.IsDuplicate(Action(PendingFileAction.ActionTypes.Upload, "VIDEOS/1.mp4")));
            Assert.False(upload.IsDuplicate(Action(PendingFileAction.ActionTypes.Download, "videos/1.mp4")));
            Assert.False(upload.IsDuplicate(Action(PendingFileAction.ActionTypes.Upload, "videos/2.mp4")));
        }

        [Fact]
        public void PushNotification_UnknownEventIdIsInvalid()
        {
            Assert.Equal(PushNotification.NotificationEventTypes.NewLead, new PushNotification { EventTypeId = 1 }.EventType);
            // Any id with no matching event type maps to Invalid.
            Assert.Equal(PushNotification.NotificationEventTypes.Invalid, new PushNotification { EventTypeId = -1 }.EventType);
        }

        [Fact]
        public void DistanceBetween_GivesGreatCircleDistanceInTheUnitAsked()
        {
            // One degree of latitude along a meridian: 111195 m here, and 111195 / 1609.344 gives
            // about 69.09 miles.
            Assert.Equal(111195, MappingUtils.DistanceBetween(0, 0, 1, 0, "m"), 0);
            Assert.Equal(69.09, MappingUtils.DistanceBetween(0, 0, 1, 0, "mi"), 2);
            // 10 m/s × 3600 / 1609.344 ≈ 22.37 mph.
            Assert.Equal(22.37, MappingUtils.MetersPerSecondToMPH(10), 2);
        }

        private class FileModel : IFileModel
        {
            public System.Guid Guid { get; set; }
            public string FileName { get; set; }
            public string LocalPath { get; set; }
            public string RemotePath { get; set; }
            public int FileSize { get; set; }
            public byte[] Data { get; set; }
            public string Base64Data { get; set; }
            /// <summary>
            /// Logs the remote path, which is also the field the duplicate check compares.
            /// </summary>
            public string LogValue => RemotePath;
        }
    }
}
