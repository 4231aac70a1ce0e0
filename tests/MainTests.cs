/*
 * The tests run the Main program once under mono with MONO_PATH set to L/bin/Debug. They split its
 * output into steps at blank lines and read the "assembly count:" lines in each step. Each test
 * compares a step's counts with the last count of the step before, so the order of the output
 * decides every result.
 */
using Xunit;

namespace Tests
{
    public class MainTests
    {
        /// <summary>
        /// Static initializers run in textual order, so Run is set before Steps reads it, and the
        /// process starts only once for all tests.
        /// </summary>
        static readonly (int ExitCode, string Output) Run = Mono.Run("Main/bin/Debug/Main.exe", "L/bin/Debug");

        // 按空行分步：0 是开头的计数，1–5 是 A–E，6 是 F，7、8 是 G，9 是 H，10 是 J，11 是 L，12 是 M
        static readonly string[][] Steps = Run.Output.Split("\n\n").Select(s => s.Split('\n', StringSplitOptions.RemoveEmptyEntries)).ToArray();

        /// <summary>
        /// The prefix "assembly count:" is 15 characters, so "assembly count: 7" gives " 7", and
        /// int.Parse accepts the leading space.
        /// </summary>
        static int[] Counts(int step) => Steps[step].Where(l => l.StartsWith("assembly count:")).Select(l => int.Parse(l.Substring(15))).ToArray();

        /// <summary>
        /// Step 1 uses the final count from step 0, the opening count.
        /// </summary>
        static int Before(int step) => Counts(step - 1).Last();

        [Fact]
        public void RunsToTheEnd()
        {
            Assert.Equal(0, Run.ExitCode);
            // Thirteen steps means twelve blank-line separators, covering steps 0 through 12.
            Assert.Equal(13, Steps.Length);
        }

        [Theory]
        [InlineData(1, "A.ClassA")]
        [InlineData(2, "B.ClassB")]
        [InlineData(3, "C.ClassC")]
        [InlineData(4, "D.ClassD")]
        [InlineData(5, "E.ClassE")]
        public void DefaultContextFindsTheAssembly(int step, string type)
        {
            Assert.Equal(type, Steps[step][1]);
            Assert.Equal(new[] { Before(step) + 1 }, Counts(step));
        }

        [Fact]
        public void LoadFileLoadsEachPath()
        {
            // The second count is two above the baseline, so both loads added an assembly.
            Assert.Equal(new[] { Before(6) + 1, Before(6) + 2 }, Counts(6));
        }

        [Fact]
        public void LoadFromLoadsOneIdentityOnce()
        {
            // Both counts stay at baseline + 1, so the second load adds nothing.
            Assert.Equal(new[] { Before(7) + 1, Before(7) + 1 }, Counts(7));
        }

        [Fact]
        public void LoadFromLoadsTheDependencyBesideIt()
        {
            Assert.Equal(new[] { Before(9) + 1, Before(9) + 2 }, Counts(9));
        }

        [Fact]
        public void LoadFromOfALoadedIdentityAddsNone()
        {
            // The count is already baseline + 2 when first printed and stays there.
            Assert.Equal(new[] { Before(10) + 2, Before(10) + 2 }, Counts(10));
        }

        [Fact]
        public void StrongNamedAssemblyIsFoundInItsFolder()
        {
            Assert.Equal(Path.Combine(Mono.Root, "L/bin/Debug/L.dll"), Steps[11][1]);
            Assert.Equal(new[] { Before(11) + 1, Before(11) + 1, Before(11) + 1 }, Counts(11));
        }

        [Fact]
        public void DependenciesOfDependenciesComeFromTheLoadFromContext()
        {
            Assert.Equal(new[] { Before(12) + 1, Before(12) + 1 }, Counts(12));
        }
    }
}
