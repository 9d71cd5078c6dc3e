namespace Travelport.Smartpoint.Plugins.AutoReceived
{
    using System;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using Travelport.Smartpoint.Common;
    using Travelport.Smartpoint.Helpers;
    using Travelport.Smartpoint.Helpers.Core;
    using Travelport.Smartpoint.Helpers.Data;
    using Travelport.Smartpoint.TerminalHelper;
    using Travelport.Smartpoint.TerminalHelper.Elements;
    using Travelport.TravelData.Factory;
    using Travelport.TravelData.MsgBroker;
    using Travelport.TravelData.Requests;
    using Travelport.TravelData.TerminalTypes;

    /// <summary> AutoReceived. <see cref = "HostPlugin" /></summary>
    [SmartPointPlugin(Id = "C4707B25-F174-4CA9-A612-DACD7D1126AA", Developer = "Alex Sample", Company = "Travelport", Description = "Plugin for perform R.AUTO automaticly.", Version = "1.0", Build = "1")]
    public partial class Plugin : HostPlugin
    {
        #region Fields

        /// <summary> DataFactory object. </summary>
        private GalileoFactory factory;

        #endregion

        /// <summary> Called by SmartPoint to start the plugin. Subscribes to the terminal
        /// pre-send event. </summary>
        public override void Execute()
        {
            // Initialice
            Tracing.LogInformation("*Auto Received* Initialized.");
            this.factory = new GalileoFactory();
            // Each call adds another handler, so if Execute ran twice, one matching entry would
            // send R.AUTO twice.
            CoreHelper.Instance.TerminalCommunication.OnTerminalPreSend += new EventHandler<TerminalEventArgs>(this.TerminalCommunication_TerminalPreSend);
        }

        /// <summary> Sends R.AUTO to the host before an entry that ends the booking. </summary>
        private void TerminalCommunication_TerminalPreSend(object sender, TerminalEventArgs e)
        {
            // The pattern is anchored and case-sensitive, so only a whole entry matches: EM5 and
            // EM12 trigger, but EM123, "er" and "ER " with a trailing space do not. A null entry
            // makes IsMatch throw.
            if (this.pattern.IsMatch(e.TerminalEntry))
            {
                // This runs inside the pre-send handler, so R.AUTO is sent before the matched
                // entry itself goes out.
                this.factory.SendTerminalEntry("R.AUTO");
            }
        }

        /// <summary> Terminal commands that trigger the auto received entry. </summary>
        private Regex pattern = new Regex("^(E|ER|ET|QEB|EM|EMALL|ERM|EM[\\d]{1,2}|ERMALL|ELM[\\d]{1,2}|REALL|RESALL|REALLSALL)$");
    }
}
