// STAND-IN for the payment terminal: the settings of the gift, EBT and card information commands.
namespace TerminalStandIn
{
    public partial class StandInSettings
    {
        /// <summary>
        /// The balance in cents that the stand-in's card starts with on each of the gift and EBT
        /// types; sales take from it, returns give back.
        /// </summary>
        public long CardBalance { get; set; } = 10000;
    }
}
