
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Kind of an activity (task) as the activity and workflow records carry it.
    /// </summary>
    public enum ActivityTypes
    {
        Unknown = 0,
        Appointment,
        AppraisalAppointment,
        ConfirmAppointment,
        DeliveryAppointment,
        MiscellaneousAppointment,
        ServiceAppointment,
        Note,
        PhoneCall,
        SendEmail,
        SendEmailLetter,
        WebUp
    }
}
