// Stand-in for Travelport Smartpoint, its SDK and the Galileo host.
namespace Travelport.Smartpoint.Common
{
    using System;

    public abstract class HostPlugin
    {
        public abstract void Execute();
    }

    public class SmartPointPluginAttribute : Attribute
    {
        public string Id, Developer, Company, Description, Version, Build;
    }

    public static class Tracing
    {
        public static void LogInformation(string message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace Travelport.Smartpoint.Helpers.Core
{
    using System;

    using Travelport.Smartpoint.Plugins.AutoReceived;
    using Travelport.TravelData.Factory;

    public class TerminalEventArgs : EventArgs
    {
        public string TerminalEntry;
    }

    public class TerminalCommunication
    {
        public event EventHandler<TerminalEventArgs> OnTerminalPreSend;

        /// <summary>
        /// Unlike Smartpoint, which loads and runs plugins itself, this stub calls the plugin's
        /// Execute once, then passes each console line through SendTerminalEntry until input ends.
        /// </summary>
        public static void Main()
        {
            new Plugin().Execute();
            string entry;
            while ((entry = Console.ReadLine()) != null)
            {
                CoreHelper.Instance.TerminalCommunication.SendTerminalEntry(entry);
            }
        }

        public void SendTerminalEntry(string entry)
        {
            this.OnTerminalPreSend?.Invoke(this, new TerminalEventArgs { TerminalEntry = entry });
            new GalileoFactory().SendTerminalEntry(entry);
        }
    }

    public class CoreHelper
    {
        public static CoreHelper Instance = new CoreHelper();
        public TerminalCommunication TerminalCommunication = new TerminalCommunication();
    }
}

namespace Travelport.TravelData.Factory
{
    using System;

    public class GalileoFactory
    {
        public void SendTerminalEntry(string entry)
        {
            Console.WriteLine(entry);
        }
    }
}

namespace Travelport.Smartpoint.Helpers.Data { }
namespace Travelport.Smartpoint.TerminalHelper.Elements { }
namespace Travelport.TravelData.MsgBroker { }
namespace Travelport.TravelData.Requests { }
namespace Travelport.TravelData.TerminalTypes { }
