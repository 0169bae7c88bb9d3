/*
 * Starts the core as a phone would, from a backend base address and an optional storage file that
 * defaults to one in the working directory. Each run records a launch and writes a local
 * environment to storage unless the saved one already has the same base address. After
 * initialisation, presenters fetch the home carousel, then the jackpots through a console view,
 * then the ticket builder's notification, which arrives as a device message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using Initialisation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Presentation;

namespace ConsoleHost
{
    /// <summary>
    /// Plays the phone platform: gives the core a device, starts it, then shows the home screen
    /// (game carousel and jackpots) and asks for the ticket builder's service notification.
    /// Usage: ConsoleHost &lt;backend base address&gt; [storage file]
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var baseUri = args.Length > 0 ? args[0] : "http://127.0.0.1:8891/";
            var storage = new DeviceStorage(args.Length > 1 ? args[1] : "device-storage.json");
            storage.RecordAppLaunch(DateTime.Now);
            var saved = storage.GetSavedEnvironment();
            // The saved text must parse as JSON. A changed base address replaces the whole
            // environment, including the CMS address derived from it.
            if (saved == null || (string)JObject.Parse(saved)["BaseUri"] != baseUri)
            {
                storage.UpdateEnvironment(JsonConvert.SerializeObject(new
                {
                    Name = "LOCAL", BaseUri = baseUri, ApiKey = "TEST_ANDROID_API_KEY", MCloudAcl = "TEST_MCLOUD_ACL", CmsUri = baseUri + "cms"
                }));
            }
            var device = new ConsoleDevice(storage);

            await Context.InitialiseAsync(device);
            Console.WriteLine($"Environment: {storage.GetSavedEnvironment()}");

            Console.WriteLine("Games:");
            foreach (var game in new HomePresenter(Context.UseCases).GetAvailableGames())
            {
                Console.WriteLine($"  {game.GameName} ({game.LogoName})");
            }

            Console.WriteLine("Jackpots:");
            await new JackpotsPresenter(new ConsoleJackpotsView(), Context.UseCases, new HomeJackpotsPresenterAdapter()).GetJackpotsAsync();

            // The fetch is started without being awaited. Counting messages first lets the loop
            // wait up to 20 × 100 ms = 2 s for a new one before the program exits.
            var messages = device.Messages.Count;
            new PurchaseMainSelectionPresenter(Context.UseCases).FetchTicketBuilderServiceNotifications();
            for (var waited = 0; waited < 20 && device.Messages.Count == messages; waited++)
            {
                await Task.Delay(100);
            }
        }
    }

    /// <summary>
    /// Prints each jackpot and the last update time, and each error method prints a single fixed
    /// line.
    /// </summary>
    class ConsoleJackpotsView : IJackpotsView
    {
        public void DisplayJackpots(List<JackpotViewModel> jackpotViewModels)
        {
            foreach (var jackpot in jackpotViewModels)
            {
                Console.WriteLine($"  {jackpot.Game}: {jackpot.Amount} {jackpot.SubDrawText} {jackpot.AdditionalText} on {jackpot.Date}");
            }
        }

        public void DisplayLastUpdatedTime(string date) => Console.WriteLine($"  Last updated: {date}");
        public void ShowGenericErrorScreen() => Console.WriteLine("  Something went wrong.");
        public void ShowConnectionError() => Console.WriteLine("  No connection.");
    }
}
