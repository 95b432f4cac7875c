/*
 * Reads commands from standard input, one per line, turns each into a command object for one of
 * three modules and sends it through the shared command processor. The handlers registered there
 * report back by publishing Validation and Info messages, which are printed to the console. Main
 * first replaces the Services command and message processors, then registers the handlers, and
 * only then starts reading, so every word in the switch reaches a registered handler. The "items"
 * and "careitems" listings read the same repositories the handlers were given, without sending a
 * command.
 */
using System;
using System.Linq;
using BMCommonInterfaces.CommonMessages;
using PaHandler;
using BM = BMInterestedItemsBusiness;
using PA = PAInterestedItemsBusiness;
using Care = PACareBusiness;

namespace BusinessRulesEngineExample
{
    /// <summary>
    /// Starts the processors, registers every handler and runs the commands typed on standard input,
    /// one a line: word id [value].
    /// </summary>
    public class Program
    {
        private const string Usage = "usage: addphone|addowner|save|items|addperson|addcare|removecare|careitems|careadd|careremove ID [SERIAL|NAME]";

        public static void Main(string[] args)
        {
            // Main makes new processors on each call, so each run starts with no handlers
            // registered and registering again does not hit the one-handler-per-command limit. The
            // tests call Main once per test and rely on this.
            Services.Commander = new CommandProcessor();
            Services.Messenger = new MessageProcessor();
            // Validation and Info messages, whether published by handlers or by Repository.Save,
            // are written to standard output one per line, for example "Basket 1 saved".
            Services.Messenger.RegisterHandler<Validation>(x => Console.WriteLine(x.ValidationMessage));
            Services.Messenger.RegisterHandler<Info>(x => Console.WriteLine(x.InfoMessage));

            // Each repository creates a basket with the shared messenger the first time GetById
            // sees an id, and keeps it for later calls with that id.
            var phoneBaskets = new Repository<BM.Basket>(() => new BM.Basket(Services.Messenger));
            var careBaskets = new Repository<PA.Basket>(() => new PA.Basket(Services.Messenger));
            var phoneHandler = new BM.Handlers.ItemHandler(phoneBaskets);
            var careBasketHandler = new PA.Handlers.ItemHandler(careBaskets);
            var careHandler = new Care.Handlers.ItemHandler();

            Services.Commander.RegisterHandler<BM.Commands.AddPhoneItemCommand>(phoneHandler.Handle);
            Services.Commander.RegisterHandler<BM.Commands.AddOwnerCommand>(phoneHandler.Handle);
            Services.Commander.RegisterHandler<BM.Commands.SaveItemCommand>(phoneHandler.Handle);
            // The same handler object gets both its module's commands and that module's ItemAdded
            // messages.
            Services.Messenger.RegisterHandler<BM.Messages.ItemAdded>(phoneHandler.Handle);
            Services.Commander.RegisterHandler<PA.Commands.AddPersonCommand>(careBasketHandler.Handle);
            Services.Commander.RegisterHandler<PA.Commands.AddCareItemCommand>(careBasketHandler.Handle);
            Services.Commander.RegisterHandler<PA.Commands.RemoveCareItemCommand>(careBasketHandler.Handle);
            Services.Messenger.RegisterHandler<PA.Messages.ItemAdded>(careBasketHandler.Handle);
            Services.Commander.RegisterHandler<Care.Commands.AddCareItemCommand>(careHandler.Handle);
            Services.Commander.RegisterHandler<Care.Commands.RemoveCareItemCommand>(careHandler.Handle);
            Services.Messenger.RegisterHandler<Care.Messages.ItemAdded>(careHandler.Handle);

            string line;
            // Reading stops when ReadLine returns null at end of input. A bad line only prints the
            // usage text and does not end the loop.
            while ((line = Console.ReadLine()) != null)
            {
                // The line is split into at most three parts, and the third keeps the rest of the
                // line with its inner spaces, so "addowner 1 Ann Smith" gives the name "Ann
                // Smith". Empty entries are dropped, so an empty line or a line with one word
                // gives fewer than two parts.
                string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                if (words.Length < 2)
                {
                    Console.WriteLine(Usage);
                    continue;
                }
                string id = words[1];
                // A missing value becomes "", so "addowner 1" sends a command with an empty name
                // for the handler's rules to judge.
                string value = words.Length > 2 ? words[2] : "";
                switch (words[0])
                {
                    case "addphone":
                        Services.Commander.Execute(new BM.Commands.AddPhoneItemCommand { ID = id, Imei = value });
                        break;
                    case "addowner":
                        Services.Commander.Execute(new BM.Commands.AddOwnerCommand { ID = id, Name = value });
                        break;
                    case "save":
                        Services.Commander.Execute(new BM.Commands.SaveItemCommand { ID = id });
                        break;
                    case "items":
                        // An id never used before does not fail here: GetById creates and keeps a
                        // new basket for it.
                        BM.Basket basket = phoneBaskets.GetById(id);
                        // Both sequences are typed as the common base so they can be joined; phone
                        // items print before tablet items, each as serial then phone.
                        foreach (BM.BaseProductItem item in basket.PhoneItems().Concat<BM.BaseProductItem>(basket.TabletItems()))
                            Console.WriteLine(item.ImeiNr + " " + item.Phone);
                        break;
                    case "addperson":
                        Services.Commander.Execute(new PA.Commands.AddPersonCommand { ID = id, Name = value });
                        break;
                    case "addcare":
                        Services.Commander.Execute(new PA.Commands.AddCareItemCommand { ID = id, Imei = value });
                        break;
                    case "removecare":
                        Services.Commander.Execute(new PA.Commands.RemoveCareItemCommand { ID = id });
                        break;
                    case "careitems":
                        PA.Basket careBasket = careBaskets.GetById(id);
                        foreach (PA.BaseInsuranceItem item in careBasket.CareItems().Concat<PA.BaseInsuranceItem>(careBasket.SureItems()))
                            Console.WriteLine(item.ImeiNr + " " + item.Phone);
                        break;
                    case "careadd":
                        Services.Commander.Execute(new Care.Commands.AddCareItemCommand { ID = id });
                        break;
                    case "careremove":
                        Services.Commander.Execute(new Care.Commands.RemoveCareItemCommand { ID = id });
                        break;
                    // An unknown word prints the usage text, and reading goes on with the next
                    // line.
                    default:
                        Console.WriteLine(Usage);
                        break;
                }
            }
        }
    }
}
