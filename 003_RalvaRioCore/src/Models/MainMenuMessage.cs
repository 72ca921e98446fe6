/*
 * Names a message by a constant string and records whether it has been presented.
 */
namespace RalvaRio.Core.Models
{
    public class MainMenuMessage
    {
        public const string MessageName = "MainMenuMessage";
        public bool IsPresented { get; set; }

        public MainMenuMessage()
        {
            
        }
    }
}
