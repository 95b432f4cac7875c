/*
 * Checks that the two rule engines behave alike. A rule returning null stops the chain, a rule
 * over a list runs once per element, and the collected errors are emptied once they are read.
 */
using BMInterestedItemsBusiness.Rules.Engine;
using PAInterestedItemsBusiness.Rules.Engine;
using BMRules = BMInterestedItemsBusiness.Rules.Engine;
using PARules = PAInterestedItemsBusiness.Rules.Engine;
using Xunit;

namespace BusinessRulesEngineExample.Tests
{
    /// <summary>
    /// The phone side's engine (Init/Bind/Return) and the insured side's (Init/Then/ReturnErrors) side by side.
    /// </summary>
    public class RulesEngineTests
    {
        [Fact]
        public void NullValue_SkipsTheRulesAfterIt()
        {
            // Bind passes a value result on to the next rule, but a null result ends the chain, so
            // the "after" failure is never added.
            var bm = BMRules.ValidationPair.Init<string>(() => new BMRules.ValidationResults())
                .Bind(s => BMRules.ValidationResult.Failure("before"))
                .Bind(s => (string)null)
                .Bind(s => BMRules.ValidationResult.Failure("after"))
                .Return();
            var pa = PARules.ValidationPair.Init<string>()
                .Then(s => PARules.ValidationResult.Failure("before"))
                .Then(s => (string)null)
                .Then(s => PARules.ValidationResult.Failure("after"));

            Assert.Equal(new[] { "before" }, bm("x"));
            Assert.Equal(new[] { "before" }, pa.ReturnErrors("x"));
        }

        [Fact]
        public void ListRule_RunsOncePerElement()
        {
            // "a,,b," splits into "a", "", "b" and "", so the per-element rule fails twice.
            var bm = BMRules.ValidationPair.Init<string>(() => new BMRules.ValidationResults())
                .Bind(s => s.Split(','), part => part == "" ? BMRules.ValidationResult.Failure("empty") : BMRules.ValidationResult.Success)
                .Return();
            var pa = PARules.ValidationPair.Init<string>()
                .Then(s => s.Split(','), part => part == "" ? PARules.ValidationResult.Failure("empty") : PARules.ValidationResult.Success);

            Assert.Equal(new[] { "empty", "empty" }, bm("a,,b,"));
            Assert.Equal(new[] { "empty", "empty" }, pa.ReturnErrors("a,,b,"));
        }

        [Fact]
        public void ReadingTheErrors_DrainsThem()
        {
            var state = new BMRules.ValidationResults();
            // The factory returns the same results object on each call, so it can be inspected
            // after the pipeline runs. The second call still yields "no", yet the object is left
            // empty.
            var bm = BMRules.ValidationPair.Init<string>(() => state)
                .Bind(s => BMRules.ValidationResult.Failure("no"))
                .Return();
            // Calling the pipeline directly yields the result with its State. The first read of
            // TheErrors gives "no" and the second finds it empty.
            var pa = PARules.ValidationPair.Init<string>()
                .Then(s => PARules.ValidationResult.Failure("no"))("x");

            Assert.Equal(new[] { "no" }, bm("x"));
            Assert.Equal(new[] { "no" }, bm("x"));
            Assert.Empty(state.TheErrors);
            Assert.Equal(new[] { "no" }, pa.State.TheErrors);
            Assert.Empty(pa.State.TheErrors);
        }
    }
}
