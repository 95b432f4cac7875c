/*
 * Drives Program.Main end to end by feeding typed lines through a redirected console and comparing
 * the printed lines in order. It also runs the phone item handler directly on two threads. Each
 * Run call gets fresh processors and repositories because Main creates them, so no state carries
 * over from one test to the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PaHandler;
using Xunit;
using BM = BMInterestedItemsBusiness;

namespace BusinessRulesEngineExample.Tests
{
    /// <summary>
    /// Each typed command through Program.Main as a user types it, and adds on two threads; one class, since the console is shared.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Main returns once the reader runs out of lines. Output is split on the platform newline
        /// with empty pieces dropped, so each array element is one printed line.
        /// </summary>
        private static string[] Run(params string[] lines)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(string.Join("\n", lines)));
            Console.SetOut(output);
            Program.Main(new string[0]);
            return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void AddPhones_RefusesASerialAlreadyInTheBasket()
        {
            Assert.Equal(new[] { "11", "11", "You cannot add an item with the same serial twice" },
                Run("addphone 1 111", "addphone 1 222", "addphone 1 111"));
        }

        [Fact]
        public async Task AddPhones_OnTwoThreads_EachCommandChecksItsOwnSerial()
        {
            // Each task builds its own repository and MessageProcessor and never touches Services.
            // The test therefore checks that the second add of the same serial is refused once per
            // basket, leaving 20000 baskets with one phone each in every task.
            Task<int>[] threads = Enumerable.Range(0, 2).Select(t => Task.Factory.StartNew(() =>
            {
                var baskets = new Repository<BM.Basket>(() => new BM.Basket(new MessageProcessor()));
                var handler = new BM.Handlers.ItemHandler(baskets);
                for (int i = 0; i < 20000; i++)
                {
                    handler.Handle(new BM.Commands.AddPhoneItemCommand { ID = i.ToString(), Imei = t + "-" + i });
                    handler.Handle(new BM.Commands.AddPhoneItemCommand { ID = i.ToString(), Imei = t + "-" + i });
                }
                return Enumerable.Range(0, 20000).Sum(i => baskets.GetById(i.ToString()).PhoneItems().Count());
            }, TaskCreationOptions.LongRunning)).ToArray();

            Assert.Equal(new[] { 20000, 20000 }, await Task.WhenAll(threads));
        }

        [Fact]
        public void AddOwner_RefusesAnEmptyNameAndRemovesTheOwnerAgain()
        {
            // With the value missing, the name is "" and is refused. The next save still reports
            // no owner, and after a real name the save succeeds and the repository prints its Info
            // message.
            Assert.Equal(new[] { "11", "The owner of the basket has no name!", "No owner specified", "Basket 1 saved" },
                Run("addphone 1 111", "addowner 1", "save 1", "addowner 1 Ann Smith", "save 1"));
        }

        [Fact]
        public void Save_NeedsItemsAndAnOwner_ThenTheRepositorySaysSaved()
        {
            Assert.Equal(new[] { "The basket is empty No owner specified", "The basket is empty", "11", "11", "Basket 1 saved" },
                Run("save 1", "addowner 1 Ann", "save 1", "addphone 1 111", "addphone 1 222", "save 1"));
        }

        [Fact]
        public void Items_ListsTheBasketsOwnItems()
        {
            // Basket 2's serial 333 does not appear, because each id has its own basket.
            Assert.Equal(new[] { "11", "11", "11", "111 Samsung Galaxy 2", "222 Samsung Galaxy 2" },
                Run("addphone 1 111", "addphone 2 333", "addphone 1 222", "items 1"));
        }

        [Fact]
        public void AddCare_NeedsANamedHolderAndANewSerial_ThenCareItemsListsThem()
        {
            Assert.Equal(new[] { "2", "2", "11", "2", "11", "2", "2", "900 Samsung Galaxy 2", "901 Samsung Galaxy 2" },
                Run("addcare 2 900", "addperson 2", "addcare 2 900", "addperson 2 Bob", "addcare 2 900", "addcare 2 901", "addcare 2 900", "careitems 2"));
        }

        [Fact]
        public void RemoveCare_ReachesItsHandler()
        {
            Assert.Equal(new[] { "4" }, Run("removecare 4"));
        }

        [Fact]
        public void CareModuleCommands_ReachItsHandler()
        {
            Assert.Equal(new[] { "7", "8" }, Run("careadd 7", "careremove 8"));
        }

        [Fact]
        public void UnknownWordOrMissingId_PrintsUsageAndReadsOn()
        {
            // The empty line between "save" and "careadd 7" splits into no parts, so it also
            // prints usage.
            string[] output = Run("bogus 1", "save", "", "careadd 7");
            Assert.Equal(4, output.Length);
            Assert.All(output[..3], line => Assert.StartsWith("usage: ", line));
            Assert.Equal("7", output[3]);
        }
    }
}
