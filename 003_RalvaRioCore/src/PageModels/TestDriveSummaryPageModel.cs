using System;
using RalvaRio.Core.Models;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// One finished test drive of the customer's opportunity (a row of TestDrivesView): the
    /// vehicle and the drive's times, distance and speeds.
    /// </summary>
    public class TestDriveSummaryPageModel : BasePageModel
    {
        private TestDriveSummaryRowModel testDrive;

        public TestDriveSummaryRowModel TestDrive
        {
            get => testDrive;
            set { testDrive = value; RaisePropertyChanged(nameof(TestDrive)); RaisePropertyChanged(nameof(Duration)); }
        }

        /// <summary>How long the drive took; nothing while it has no end.</summary>
        public TimeSpan? Duration => TestDrive?.Summary?.EndTime - TestDrive?.Summary?.StartTime;

        public TestDriveSummaryPageModel() : base("Test Drive")
        {
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            TestDrive = initData as TestDriveSummaryRowModel;
        }
    }
}
